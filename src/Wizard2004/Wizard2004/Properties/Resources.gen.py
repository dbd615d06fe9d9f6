#!/usr/bin/env python3
# Writes Resources.resx for the strings of Resources.cs: each entry holds the words its name
# spells ("Trial_Version" -> "Trial Version"). Names the code uses as a format string
# (Resources.format.txt) turn their number words into placeholders ("From_0_To_1" ->
# "From {0} To {1}"). Resources.Text holds names of colours and styles: each is its own name.
# Images (=> I("name")) are one blank transparent 16x16 PNG.
# Run by hand from this folder: python3 Resources.gen.py
import base64, os, re, struct, zlib
from xml.sax.saxutils import escape

here = os.path.dirname(os.path.abspath(__file__))
src = open(os.path.join(here, 'Resources.cs'), encoding='utf-8').read()
formats = set(open(os.path.join(here, 'Resources.format.txt')).read().split())

def spell(name, placeholders):
    words = []
    for t in re.split(r'_+', name):
        if placeholders and re.fullmatch(r'\d', t):
            words.append('{%s}' % t)
        else:
            words += re.findall(r'[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z]+|[A-Z]+|\d+|[^\W\d_]+', t)
    s = ' '.join(words)
    return s[:1].upper() + s[1:]

entries = {}
for key in re.findall(r'=> S\("(\w+)"\)', src):
    entries[key] = key[5:] if key.startswith('Text_') and '_' not in key[5:] else spell(key, key in formats)
entries['Text'] = 'Text'  # read by name: the nested class Text takes the property's place

def png(w=16, h=16):
    raw = b''.join(b'\x00' + b'\x00\x00\x00\x00' * w for _ in range(h))
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw, 9)) + chunk(b'IEND', b''))

images = re.findall(r'=> I\("(\w+)"\)', src)
out = ['<?xml version="1.0" encoding="utf-8"?>', '<root>',
       '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
       '  <resheader name="version"><value>2.0</value></resheader>',
       '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />']
seen = set()
for k in sorted(entries):
    if k.lower() in seen:  # resource names ignore case; such twins read the same entry
        continue
    seen.add(k.lower())
    out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (k, escape(entries[k])))
for k in sorted(images):
    out.append('  <data name="%s" type="System.Drawing.Bitmap, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64"><value>%s</value></data>'
               % (k, base64.b64encode(png()).decode()))
out.append('</root>')
open(os.path.join(here, 'Resources.resx'), 'w', encoding='utf-8').write('\n'.join(out) + '\n')
