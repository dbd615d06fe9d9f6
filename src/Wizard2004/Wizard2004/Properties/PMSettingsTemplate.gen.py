#!/usr/bin/env python3
# Writes PMSettingsTemplate.xml, the preference manager's template (XMLResources.PMSettingsTemplate,
# read by SettingsLoader.LoadPM): the application's key with its AppDefaults and AppStyles
# subtrees holding, at their defaults, the value of each [RegistrySetting] property of
# WritableSettings.cs, each chart line's _Width and _Dashstyle (ChartLines.cs: solid, width 1),
# the margins of bars and bubbles (Name, PercentValue, Enable: the ones ucSettings reads, at the
# default places of Margins.cs), the fit test's render size and the axis-title keys the settings
# write on save.
# Run by hand from this folder: python3 PMSettingsTemplate.gen.py
import os, re
from xml.sax.saxutils import quoteattr

here = os.path.dirname(os.path.abspath(__file__))
src = open(os.path.join(here, '..', 'WritableSettings.cs'), encoding='utf-8').read()
lines = open(os.path.join(here, '..', 'ChartLines.cs'), encoding='utf-8').read()

def encode(name):  # XmlConvert.EncodeName
    out = ''
    for i, c in enumerate(name):
        ok = c.isalpha() or c == '_' or (i > 0 and (c.isdigit() or c in '.-'))
        out += c if ok else '_x%04X_' % ord(c)
    return out

def value(expr):
    expr = expr.strip()
    if expr.startswith('"'):
        return expr[1:-1]
    if expr in ('true', 'false'):
        return expr.capitalize()
    if re.fullmatch(r'-?[\d.]+f?', expr):
        return expr.rstrip('f')
    return expr.split('.')[-1]  # an enum member

tree = {}
def put(path, val):
    node = tree
    parts = path.split('\\')
    for p in parts[:-1]:
        node = node.setdefault(p, {})
    node[parts[-1]] = val

app = 'Software\\Knowledge Management\\Slide Wizard\\'
roots = {'AppStylesRootKey': app + 'AppStyles', 'AppDefaultsRootKey': app + 'AppDefaults'}
for name, root, default in re.findall(r'\[RegistrySetting\(@?"([^"]+)", (\w+), (.+?)\)\]', src):
    put(roots[root] + '\\' + name, value(default))
for prop in re.findall(r'public ChartLineStyle (\w+) \{', lines):
    put(roots['AppDefaultsRootKey'] + '\\ChartLines\\' + prop + '_Width', '1')
    put(roots['AppDefaultsRootKey'] + '\\ChartLines\\' + prop + '_Dashstyle', 'Solid')
margins = [('TopOuter', 0.02), ('TopInner', 0.1), ('BottomInner', 0.8), ('BottomAxisTitle', 0.88), ('BottomOuter', 0.95),
           ('LeftOuter', 0.03), ('LeftInner', 0.08), ('HalfChartLeftInner', 0.12), ('RightInner', 0.8),
           ('RightAxisTitle', 0.9), ('RightOuter', 0.97)]
for name, percent in margins:
    key = roots['AppDefaultsRootKey'] + '\\TaskColumnMargins\\' + name + '\\'
    put(key + 'Name', name)
    put(key + 'PercentValue', str(percent))
    put(key + 'Enable', 'True')
put(roots['AppDefaultsRootKey'] + '\\Fit Test Parameters\\Default\\Point Size Range\\Render Size', '3')
for key in ('MultiSeriesAxisTitle', 'MultiSeriesDataTableAxisTitle'):
    tree['Software']['Knowledge Management']['Slide Wizard']['AppStyles'].setdefault(key, {})

def write(name, node, indent, out):
    values = ''.join(' %s=%s' % (encode(k), quoteattr(v)) for k, v in node.items() if isinstance(v, str))
    keys = [(k, v) for k, v in node.items() if isinstance(v, dict)]
    if not keys:
        out.append('%s<%s%s />' % (indent, encode(name), values))
        return
    out.append('%s<%s%s>' % (indent, encode(name), values))
    for k, v in keys:
        write(k, v, indent + '  ', out)
    out.append('%s</%s>' % (indent, encode(name)))

out = ['<?xml version="1.0" encoding="utf-8"?>']
write('Software', tree['Software'], '', out)
open(os.path.join(here, 'PMSettingsTemplate.xml'), 'w', encoding='utf-8').write('\n'.join(out) + '\n')
