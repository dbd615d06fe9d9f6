#!/usr/bin/env python3
# Writes the installed pictures: ChartImage.png, the picture a new chart shape starts from (one
# blank transparent 16x16 PNG), and Symbol/<name>.emf, one blank EMF (a header and an end
# record, 32x32 pixels) for each symbol of the table symbol gallery (the HarveyBall names of
# the PowerPoint add-in's CrossAppAPI.cs, "_" read as a space).
# Run by hand from this folder: python3 Installed.gen.py
import os, re, struct, zlib

here = os.path.dirname(os.path.abspath(__file__))

def png(w=16, h=16):
    raw = b''.join(b'\x00' + b'\x00\x00\x00\x00' * w for _ in range(h))
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw, 9)) + chunk(b'IEND', b''))

def emf(w=32, h=32):
    # EMR_HEADER: bounds (pixels), frame (0.01 mm, at 1024 pixels for 320 mm), ' EMF', version,
    # file size, record count, handles, description, palette, reference device (pixels, mm).
    header = struct.pack('<II4i4iIIIIHHIII2i2i', 1, 88, 0, 0, w - 1, h - 1, 0, 0, w * 3125 // 100, h * 3125 // 100,
                         0x464D4520, 0x10000, 88 + 20, 2, 1, 0, 0, 0, 0, 1024, 768, 320, 240)
    return header + struct.pack('<IIIII', 14, 20, 0, 16, 20)  # EMR_EOF

open(os.path.join(here, 'ChartImage.png'), 'wb').write(png())
src = open(os.path.join(here, '..', 'WizardAddin', 'WizardAddin', 'CrossAppAPI.cs'), encoding='utf-8').read()
names = re.findall(r'(\w+) = \d+', re.search(r'enum HarveyBall \{([^}]*)\}', src).group(1))
os.makedirs(os.path.join(here, 'Symbol'), exist_ok=True)
for name in names:
    open(os.path.join(here, 'Symbol', name.replace('_', ' ') + '.emf'), 'wb').write(emf())
