#!/usr/bin/env python3
# Writes WizardResourceManager.resx: one entry for each readable key the code passes to
# WizardResourceManager.String (literal keys and WizardResourceGlobals names), holding the words
# the key spells ("AboutDialogCaption" -> "About Dialog Caption"). Hidden keys (numbers,
# scrambled names) get no entry. Run by hand from this folder: python3 WizardResourceManager.gen.py
import os, re
from xml.sax.saxutils import escape

root = os.path.abspath(os.path.join(os.path.dirname(__file__), '..', '..', '..'))
keys = set()
for part in sorted(os.listdir(root)):
    if not re.match(r'0\d\d_', part):
        continue
    for dp, dn, fn in os.walk(os.path.join(root, part)):
        for f in fn:
            if f.endswith('.cs'):
                s = open(os.path.join(dp, f), encoding='utf-8', errors='replace').read()
                keys.update(re.findall(r'WizardResourceManager\.String\s*\(\s*@?"([^"\\]+)"', s))
                keys.update(re.findall(r'WizardResourceManager\.String\s*\(\s*WizardResourceGlobals\.(\w+)', s))

def hidden(k):
    if re.search(r'[/+=:]', k) or re.fullmatch(r'\d+', k):
        return True
    return any(len(t) >= 10 and re.search(r'\d', t) and not re.fullmatch(r'\d*[A-Za-z]+\d*', t)
               for t in re.split(r'[._ ]', k))

def spell(k):
    words = []
    for t in re.split(r'[._\s]+', k):
        words += re.findall(r'[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z]+|[A-Z]+|\d+', t)
    s = ' '.join(words)
    return s[:1].upper() + s[1:]

out = ['<?xml version="1.0" encoding="utf-8"?>', '<root>',
       '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
       '  <resheader name="version"><value>2.0</value></resheader>',
       '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
for k in sorted(keys):
    if not hidden(k):
        out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (escape(k, {'"': '&quot;'}), escape(spell(k))))
out.append('</root>')
open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'WizardResourceManager.resx'), 'w', encoding='utf-8').write('\n'.join(out) + '\n')
