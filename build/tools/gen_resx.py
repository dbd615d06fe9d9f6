#!/usr/bin/env python3
"""Writes the .resx files of the forms, user controls and resource classes the build/ projects compile,
and the EmbeddedResource list of each project. Run by hand from the repository root after the designers change:

    python3 build/tools/gen_resx.py

What goes in (the plainest working form; no original texts are known):
- a ComponentResourceManager class: every GetObject("key") cast to a value type gets the type's neutral value;
  images a blank transparent PNG, image lists that many blank images; controls placed one under the other in their
  parent, but a sheet's grid of cells docked to fill and its formula bar on top, keyed by the placeholder where the
  code hides the key; the Text/Caption of a control whose name reads as words gets those words. Keys the code hides
  (obfuscated names, or placeholders the string helpers give, "h" and a number) get no text.
- a strongly-typed resource class (ResourceManager("Base", ...)): strings whose names read as words hold the words;
  images and icons are blank placeholders.
The core's Properties/Resources.resx and WizardResourceManager.resx have their own generators; they are only listed.
"""
import base64, collections, glob, json, os, re, struct, subprocess, sys, zlib
from xml.sax.saxutils import escape

ROOT = os.path.abspath(os.path.join(os.path.dirname(__file__), '..', '..'))
PROJECTS = ['Wizard2004', 'TalneVia_SG', 'TalneVia_DX', 'WizardAddin.PowerPoint', 'WizardAddIn.Excel']
# Resources written elsewhere: only embedded here (file -> manifest name).
OWN = {'Wizard2004': [('src/Wizard2004/Wizard2004/Properties/Resources.resx', 'Wizard2004.Resources'),
                      ('src/Wizard2004/Wizard2004/WizardResourceManager.resx', 'Wizard2004.WizardResourceManager')]}
# Strings the code uses as an identifier (the Excel add-in names linked ranges zzMG_Chart1, zzMG_Chart2 ...): the key itself.
AS_KEY = {'zzMG_Chart'}
SKIP_BASES = {'Wizard2004.Resources', 'Wizard2004.WizardResourceManager', 'Wizard2004.Properties.XMLResources'}

# ---------------------------------------------------------------- blank images
def png(w=16, h=16):
    raw = b''.join(b'\x00' + b'\x00\x00\x00\x00' * w for _ in range(h))
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw, 9)) + chunk(b'IEND', b''))


def ico(w=16, h=16):
    xor, andm = b'\x00' * (w * h * 4), b'\xff' * (((w + 31) // 32 * 4) * h)
    img = struct.pack('<IiiHHIIiiII', 40, w, h * 2, 1, 32, 0, len(xor) + len(andm), 0, 0, 0, 0) + xor + andm
    return struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', w, h, 0, 0, 1, 32, len(img), 22) + img


def bmp(w, h, bits):
    stride = (w * bits + 31) // 32 * 4
    px = (b'\x00' if bits == 32 else b'\xff') * (stride * h)
    pal = b'' if bits == 32 else b'\x00\x00\x00\x00\xff\xff\xff\x00'
    head = struct.pack('<IiiHHIIiiII', 40, w, h, 1, bits, 0, len(px), 0, 0, len(pal) // 4, 0)
    return b'BM' + struct.pack('<IHHI', 14 + 40 + len(pal), 0, 0, 54 + len(pal)) + head + pal + px


def imagelist(n, cx=16, cy=16):
    """An ImageListStreamer (BinaryFormatter record of its 'Data' bytes) holding n blank images."""
    cols, rows = 4, max(1, (n + 3) // 4)
    body = (struct.pack('<HHHHHHHIH4h', 0x4C49, 0x101, n, n, cols, cx, cy, 0xFFFFFFFF, 0x0021, -1, -1, -1, -1)
            + bmp(cx * cols, cy * rows, 32) + bmp(cx * cols, cy * rows, 1))
    rle, i = bytearray(), 0
    while i < len(body):
        j = i
        while j < len(body) and j - i < 255 and body[j] == body[i]:
            j += 1
        rle += bytes((j - i, body[i]))
        i = j
    data = b'MSFt' + bytes(rle)
    return bf_object('ImageListStreamer', 'Data', b'\x07\x02', b'\x0f' + struct.pack('<ii', 3, len(data)) + b'\x02' + data)


def bfstr(t):
    b, n, out = t.encode(), len(t.encode()), bytearray()
    while True:
        out.append((n & 0x7f) | (0x80 if n > 0x7f else 0))
        n >>= 7
        if not n:
            return bytes(out) + b


def bf_object(cls, member, typeinfo, value):
    """A BinaryFormatter record of one System.Windows.Forms object with one member."""
    s = bfstr
    return (b'\x00' + struct.pack('<iiii', 1, -1, 1, 0)
            + b'\x0c' + struct.pack('<i', 2) + s('System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089')
            + b'\x05' + struct.pack('<i', 1) + s('System.Windows.Forms.' + cls) + struct.pack('<i', 1)
            + s(member) + typeinfo + struct.pack('<i', 2) + value + b'\x0b')


def treenode():
    """A TreeNode with no text (BinaryFormatter record)."""
    return bf_object('TreeNode', 'Text', b'\x01', b'\x06' + struct.pack('<i', 3) + bfstr(''))


def table_settings(cols, rows):
    """A table's layout settings (BinaryFormatter record of their XML form): that many auto-sized columns and rows."""
    xml = ('<?xml version="1.0" encoding="utf-16"?><TableLayoutSettings><Controls /><Columns Styles="%s" /><Rows Styles="%s" />'
           '</TableLayoutSettings>' % (','.join(['AutoSize,0'] * cols), ','.join(['AutoSize,0'] * rows)))
    return bf_object('TableLayoutSettings', 'SerializedString', b'\x01', b'\x06' + struct.pack('<i', 3) + bfstr(xml))


B64PNG = base64.b64encode(png()).decode()
B64ICO = base64.b64encode(ico()).decode()

# ---------------------------------------------------------------- value types
WF, SD, DX = 'System.Windows.Forms', 'System.Drawing', 'DevExpress'
TYPES = {  # simple name -> (full type name, assembly alias, neutral text)
    'int': ('System.Int32', 'mscorlib', '0'), 'Int32': ('System.Int32', 'mscorlib', '0'),
    'bool': ('System.Boolean', 'mscorlib', 'False'), 'Boolean': ('System.Boolean', 'mscorlib', 'False'),
    'char': ('System.Char', 'mscorlib', ''), 'float': ('System.Single', 'mscorlib', '0'),
    'double': ('System.Double', 'mscorlib', '0'), 'decimal': ('System.Decimal', 'mscorlib', '0'),
    'Color': ('System.Drawing.Color', SD, ''), 'Point': ('System.Drawing.Point', SD, '0, 0'),
    'Size': ('System.Drawing.Size', SD, '0, 0'), 'SizeF': ('System.Drawing.SizeF', SD, '0, 0'),
    'FontStyle': ('System.Drawing.FontStyle', SD, 'Regular'),
    'LinearGradientMode': ('System.Drawing.Drawing2D.LinearGradientMode', SD, 'Horizontal'),
    'Padding': ('System.Windows.Forms.Padding', WF, '0, 0, 0, 0'),
    'AnchorStyles': ('System.Windows.Forms.AnchorStyles', WF, 'Top, Left'),
    'DockStyle': ('System.Windows.Forms.DockStyle', WF, 'None'),
    'ImeMode': ('System.Windows.Forms.ImeMode', WF, 'NoControl'),
    'ImageLayout': ('System.Windows.Forms.ImageLayout', WF, 'None'),
    'ErrorIconAlignment': ('System.Windows.Forms.ErrorIconAlignment', WF, 'MiddleRight'),
    'RightToLeft': ('System.Windows.Forms.RightToLeft', WF, 'No'),
    'ContentAlignment': ('System.Drawing.ContentAlignment', SD, 'TopLeft'),
    'PictureBoxSizeMode': ('System.Windows.Forms.PictureBoxSizeMode', WF, 'Normal'),
    'LinkArea': ('System.Windows.Forms.LinkArea', WF, '0, 0'),
}
# Whole-value defaults where "neutral" means the part is there and usable (an editor button that is enabled and shown).
ARG_DEFAULTS = {('EditorButton', 3): 'True', ('EditorButton', 4): 'True', ('EditorButton', 2): '-1',
                ('LookUpColumnInfo', 5): 'True'}
STUB_ENUMS = {}


def load_stub_enums():
    for f in glob.glob(os.path.join(ROOT, 'stubs', '**', '*.cs'), recursive=True):
        t = open(f, encoding='utf-8-sig', errors='replace').read()
        ns = re.search(r'namespace\s+([\w.]+)', t)
        for m in re.finditer(r'\benum\s+(\w+)\s*(?::\s*\w+\s*)?\{([^}]*)\}', t):
            members = [x.split('=')[0].strip() for x in re.sub(r'\[[^\]]*\]|//[^\n]*', '', m.group(2)).split(',') if x.strip()]
            if members and ns:
                STUB_ENUMS.setdefault(m.group(1), (ns.group(1) + '.' + m.group(1), members[0]))


def value_entry(tname):
    """(type attribute, text) for a cast to tname, or None when it is no value type we know."""
    simple = tname.split('.')[-1]
    if simple in TYPES:
        full, asm, text = TYPES[simple]
        return '%s, %s' % (full, asm), text
    if simple in STUB_ENUMS:
        full, first = STUB_ENUMS[simple]
        return '%s, %s' % (full, DX), first
    return None

# ---------------------------------------------------------------- names
VOCAB = collections.Counter()


def camel(n):
    return re.findall(r'[A-Z]+(?![a-z])|[A-Z]?[a-z]+|\d+', n)


def build_vocab():
    seen = set()
    for f in glob.glob(os.path.join(ROOT, 'src', '**', '*.cs'), recursive=True):
        for ident in set(re.findall(r'[A-Za-z_][A-Za-z0-9_]*', open(f, encoding='utf-8', errors='replace').read())):
            if ident not in seen:
                seen.add(ident)
                for p in camel(ident):
                    VOCAB[p.lower()] += 1


def hidden(n):
    """Obfuscator-made names (ten random letters and digits) and the placeholders the string helpers return ("h" and a number)."""
    if re.fullmatch(r'h?\d+', n):
        return True
    if not re.fullmatch(r'[A-Za-z][A-Za-z0-9]{9}', n):
        return False
    parts = camel(n)
    if len(re.findall(r'\d+', n[:-1])) >= 2:
        return True
    rare = [p for p in parts if not p.isdigit() and len(p) >= 2 and VOCAB[p.lower()] < 8]
    singles = sum(1 for p in parts if len(p) == 1)
    return bool(rare) and (len(rare) >= 2 or singles >= 1 or bool(re.search(r'\d[A-Za-z]', n)))


PREFIXES = ('simpleButton', 'checkEdit', 'labelControl', 'groupControl', 'radioButton', 'checkBox', 'button', 'label',
            'groupBox', 'tabPage', 'xtraTabPage', 'btn', 'lbl', 'lc', 'chk', 'ce', 'cb', 'rb', 'gb', 'grp', 'gc', 'ux',
            'uc', 'tab', 'tp', 'bbi', 'bci', 'bsi', 'bar', 'mnu', 'menu', 'tsmi', 'tsb', 'cmd', 'radio', 'check', 'group',
            'chb', 'ckb', 'ch', 'rbtn', 'txt', 'cmb', 'rg', 'rcmb', 'ricmb', 'num', 'pnl', 'tb', 'textBox', 'comboBox')


def words(name):
    """The words a control's name spells (btnApply -> Apply, labelFontSize -> Font Size); None if it spells none."""
    if hidden(name) or not re.fullmatch(r'[A-Za-z][A-Za-z0-9_]*', name):
        return None
    n = name
    for p in sorted(PREFIXES, key=len, reverse=True):
        if n.startswith(p) and len(n) > len(p) and (n[len(p)].isupper() or n[len(p)] == '_'):
            n = n[len(p):]
            break
    n = n.strip('_')
    parts = [p for p in camel(n.replace('_', ' ')) if not p.isdigit()]
    if not parts or (len(parts) == 1 and parts[0].lower() in {p.lower() for p in PREFIXES} | {'box', 'edit', 'control', 'page'}):
        return None
    return ' '.join(p[:1].upper() + p[1:] for p in parts)

# ---------------------------------------------------------------- layout
TEXT_TYPES = {'Label': 'Text', 'LabelControl': 'Text', 'Button': 'Text', 'SimpleButton': 'Text', 'CheckBox': 'Text',
              'RadioButton': 'Text', 'GroupBox': 'Text', 'GroupControl': 'Text', 'TabPage': 'Text', 'XtraTabPage': 'Text',
              'CheckButton': 'Text', 'DropDownButton': 'Text', 'LinkLabel': 'Text', 'ToolStripMenuItem': 'Text',
              'ToolStripButton': 'Text', 'ToolStripLabel': 'Text', 'ToolStripStatusLabel': 'Text',
              'BarButtonItem': 'Caption', 'BarCheckItem': 'Caption', 'BarSubItem': 'Caption', 'BarStaticItem': 'Caption',
              'BarEditItem': 'Caption', 'NavBarGroup': 'Caption', 'NavBarItem': 'Caption', 'RibbonPageGroup': 'Text',
              'RibbonPage': 'Text', 'GridColumn': 'Caption', 'ColumnHeader': 'Text'}
CONTAINERS = {'Panel', 'PanelControl', 'PanelControlEx', 'GroupBox', 'GroupControl', 'XtraScrollableControl',
              'XtraScrollableControlEx', 'FlowLayoutPanel', 'TableLayoutPanel', 'TabControl', 'XtraTabControl', 'TabPage',
              'XtraTabPage', 'SplitContainer', 'SplitContainerControl', 'PopupContainerControl', 'UserControl',
              'XtraUserControl', 'SplitterPanel', 'SplitGroupPanel'}
PAGES = {'TabPage', 'XtraTabPage'}
FLOWS = {'FlowLayoutPanel', 'TableLayoutPanel'}
DOCKED = {'ToolStrip', 'MenuStrip', 'StatusStrip', 'BarDockControl', 'StandaloneBarDockControl', 'RibbonControl',
          'RibbonStatusBar', 'Splitter', 'SplitterControl'}
SHEETS = {'WorkbookView', 'SpreadsheetControl'}  # grids of cells
BIG = {'MemoEdit', 'RichTextBox', 'ListBox', 'ListBoxControl', 'CheckedListBox', 'CheckedListBoxControl', 'TreeView',
       'ListView', 'DataGridView', 'GridControl', 'TreeList', 'PictureBox', 'PictureEdit', 'RadioGroup', 'WebBrowser',
       'ChartControl', 'DialogChartPreview', 'ImageListBoxControl', 'PropertyGrid'}


def leaf_size(kind, text):
    tl = len(text or '')
    if kind in ('Label', 'LabelControl', 'LinkLabel'):
        return max(40, tl * 7 + 8), 17
    if kind in ('Button', 'SimpleButton', 'CheckButton', 'DropDownButton'):
        return max(90, tl * 7 + 20), 23
    if kind in ('CheckBox', 'CheckEdit', 'RadioButton'):
        return max(60, tl * 7 + 28), 20
    if kind in ('TrackBar', 'TrackBarControl'):
        return 150, 45
    if kind in BIG:
        return 200, 100
    if re.search(r'(Edit|EditEx|Box|ComboBox|UpDown|Picker|Select|TextBox)$', kind):
        return 150, 21
    return None

# ---------------------------------------------------------------- scanning
Cls = collections.namedtuple('Cls', 'project full name file')


def compiled(project):
    out = subprocess.run(['dotnet', 'msbuild', 'build/%s/%s.csproj' % (project, project), '-getItem:Compile',
                          '-p:NoProjectRefs=true', '-p:ArtifactsRoot=/tmp/gen-resx-art'], cwd=ROOT,
                         capture_output=True, text=True, check=True).stdout
    return [i['FullPath'] for i in json.loads(out)['Items']['Compile'] if os.path.exists(i['FullPath'])]


def read(f):
    return open(f, encoding='utf-8-sig', errors='replace').read()


def namespace_at(text, pos):
    ns = None
    for m in re.finditer(r'^\s*namespace\s+([\w.]+)', text, re.M):
        if m.start() < pos:
            ns = m.group(1)
    return ns


def call_arg(text, pos):
    """For a call at pos inside 'new T(a, b, ...)', (T, argument index); else (None, None)."""
    depth, i, commas = 0, pos - 1, 0
    while i > 0 and pos - i < 4000:
        c = text[i]
        if c == ')':
            depth += 1
        elif c == '(':
            if depth == 0:
                m = re.search(r'new\s+([\w.]+)\s*$', text[max(0, i - 200):i])
                return (m.group(1).split('.')[-1], commas) if m else (None, None)
            depth -= 1
        elif c == ',' and depth == 0:
            commas += 1
        elif c in ';{}' and depth == 0:
            return None, None
        i -= 1
    return None, None


class Entries:
    def __init__(self):
        self.d, self.order = collections.OrderedDict(), {}

    def add(self, key, typ, text, mime=None):
        if key not in self.d:
            self.d[key] = (typ, text, mime)


def cast_before(text, pos):
    m = re.search(r'\(\s*([\w.]+)\s*\)\s*\(?\s*$', text[max(0, pos - 150):pos])
    return m.group(1) if m else None


KEY = r'\s*(?:"([^"]*)"|([\w.]+\s*\(\s*(\d+)\s*\)))'
KEYCALL = r'\s*\(' + KEY


def scan_manager(text, var, ent, imagelists):
    """Entries a designer's resource manager variable asks for with GetObject/GetString."""
    for m in re.finditer(r'\b%s\.(GetObject|GetString)%s' % (re.escape(var), KEYCALL), text):
        key = m.group(2) if m.group(2) is not None else 'h' + m.group(4)
        if key is None:
            continue
        if m.group(1) == 'GetString':
            continue  # texts: see texts()
        cast = cast_before(text, m.start())
        simple = (cast or '').split('.')[-1]
        if simple == 'ImageListStreamer':
            lst = re.findall(r'(?<![\w.])(?:this\.)?(\w+)\.ImageStream\s*=', text[max(0, m.start() - 200):m.start()])
            n = imagelists.get(lst[-1] if lst else key.split('.')[0], 0)
            ent.add(key, None, base64.b64encode(imagelist(max(n, 1))).decode(), 'application/x-microsoft.net.object.binary.base64')
        elif simple == 'ImageCollectionStreamer':
            lst = re.findall(r'(?<![\w.])(?:this\.)?(\w+)\.ImageStream\s*=', text[max(0, m.start() - 200):m.start()])
            n = imagelists.get(lst[-1] if lst else key.split('.')[0], 0)
            ent.add(key, 'DevExpress.Utils.ImageCollectionStreamer, DevExpress', str(max(n, 1)))
        elif simple in ('Image', 'Bitmap'):
            ent.add(key, 'System.Drawing.Bitmap, System.Drawing', B64PNG, 'application/x-microsoft.net.object.bytearray.base64')
        elif simple == 'Icon':
            ent.add(key, 'System.Drawing.Icon, System.Drawing', B64ICO, 'application/x-microsoft.net.object.bytearray.base64')
        elif simple == 'Font':
            ent.add(key, 'System.Drawing.Font, System.Drawing', 'Microsoft Sans Serif, 8.25pt')
        elif simple == 'TreeNode':
            ent.add(key, None, base64.b64encode(treenode()).decode(), 'application/x-microsoft.net.object.binary.base64')
        elif cast:
            v = value_entry(cast)
            if v:
                t, txt = v
                ctor, idx = call_arg(text, m.start())
                txt = ARG_DEFAULTS.get((ctor, idx), txt)
                if key.endswith(('.Visible', '.Enabled')) and simple in ('bool', 'Boolean'):
                    txt = 'True'
                ent.add(key, t, txt)


def declared_types(text):
    types = {}
    for m in re.finditer(r'(?<![\w.])(?:this\.)?(\w+)\s*=\s*new\s+([\w.]+)\s*\(', text):
        types.setdefault(m.group(1), m.group(2).split('.')[-1])
    for m in re.finditer(r'^\s*(?:private|protected|internal|public)\s+(?:readonly\s+)?([\w.]+)\s+(\w+)\s*;', text, re.M):
        types.setdefault(m.group(2), m.group(1).split('.')[-1])
    return types


def designer_class(c, files, sizes):
    """Entries of one designer class: its casts, image lists, texts and a stacked layout."""
    ent = Entries()
    text = '\n'.join(read(f) for f, _ in files)
    types = declared_types(text)
    imagelists = collections.Counter()
    for m in re.finditer(r'(?<![\w.])(?:this\.)?(\w+)\.Images\.SetKeyName\(\s*(0x[0-9a-fA-F]+|\d+)', text):
        imagelists[m.group(1)] = max(imagelists[m.group(1)], int(m.group(2), 16 if m.group(2).startswith('0x') else 10) + 1)
    applied, placeholders = collections.OrderedDict(), collections.OrderedDict()  # readable keys; keys the code hides
    for f, var in files:
        t = read(f)
        scan_manager(t, var, ent, imagelists)
        for m in re.finditer(r'\b%s\.ApplyResources\s*\(\s*(this(?:\.\w+)*|\w+)\s*,%s\s*\)' % (re.escape(var), KEY), t):
            if m.group(2) is not None:
                applied.setdefault(m.group(2), m.group(1))
            else:
                placeholders.setdefault('h' + m.group(4), m.group(1))
    # explicit property sets in code win over resources
    explicit = set(re.findall(r'(?<![\w.])(?:this\.)?(\w+)\.(Location|Size|ClientSize|Dock|Text)\s*=', text))
    explicit |= {('$this', p) for p in re.findall(r'^\s*this\.(Location|Size|ClientSize|Text)\s*=', text, re.M)}
    # parent -> children in designer order
    children = collections.OrderedDict()
    def args(s):
        s = s[s.index('{') + 1:s.rindex('}')] if '{' in s and '}' in s else s
        return [a.strip()[5:] if a.strip().startswith('this.') else a.strip() for a in s.split(',')]

    for m in re.finditer(r'(?<![\w.])(?:(?:this\.)?(\w+)\.)?(Controls|TabPages)\.(?:Add|AddRange)\s*\(([^;]*)\)\s*;', text):
        parent = m.group(1) if m.group(1) and m.group(1) != 'this' else '$this'
        for ch in args(m.group(3)):
            if re.fullmatch(r'[A-Za-z_]\w*', ch):
                children.setdefault(parent, [])
                if ch not in children[parent]:
                    children[parent].append(ch)
    # containers the code fills at run time (the controls it adds there are no fields): docked to fill their parent
    hosts = {p for p, ks in children.items() if types.get(p, '') in CONTAINERS and not any(k in types for k in ks)}
    # table cells: Controls.Add(control, column, row) and the spans set on the table
    cells, spans = collections.defaultdict(dict), {}
    for m in re.finditer(r'(?:this\.)?(\w+)\.Controls\.Add\(\s*(?:this\.)?(\w+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)', text):
        cells[m.group(1)][m.group(2)] = (int(m.group(3)), int(m.group(4)))
    for m in re.finditer(r'(?:this\.)?\w+\.Set(Column|Row)Span\(\s*(?:this\.)?(\w+)\s*,\s*(\d+)\s*\)', text):
        spans[(m.group(2), m.group(1))] = int(m.group(3))
    is_form = bool(re.search(r'class\s+%s\s*:\s*[\w.]*(Form|XtraForm|RibbonForm|WizardFormatDialog)\b' % re.escape(c.name), text))

    def label(name):
        kind = types.get(name, '')
        return words(name) if kind in TEXT_TYPES or kind in ('CheckEdit',) else None

    done = {}

    def size_of(name, depth=0):
        if name in done:
            return done[name]
        kind = types.get(name, '')
        kids = [k for k in children.get(name, []) if types.get(k, '') not in DOCKED]
        sz = None
        if kids and depth < 20:
            ws, hs = [], []
            for k in kids:
                s = size_of(k, depth + 1)
                ws.append(s[0] if s else 150)
                hs.append(s[1] if s else 60)
            if cells.get(name):
                # a table: its columns as wide and its rows as high as their widest and highest cells
                cw, rh = collections.Counter(), collections.Counter()
                for k, w, h in zip(kids, ws, hs):
                    col, row = cells[name].get(k, (0, 0))
                    cw[col] = max(cw[col], w // spans.get((k, 'Column'), 1) + 6)
                    rh[row] = max(rh[row], h // spans.get((k, 'Row'), 1) + 6)
                sz = (sum(cw.values()) + 8, sum(rh.values()) + 8)
            elif kind in ('TabControl', 'XtraTabControl'):
                sz = (max(ws), max(hs) + 28)
            else:
                top = 20 if kind in ('GroupBox', 'GroupControl') else 4
                sz = (max(ws) + 16, top + sum(h + 4 for h in hs) + 4)
        elif kind in TEXT_TYPES or kind:
            sz = leaf_size(kind, label(name))
            if sz is None and kind in sizes:
                sz = sizes[kind]
        done[name] = sz
        return sz

    def formula_bar(name):
        """A formula bar, or the container holding one (beside the name box)."""
        held = re.findall(r'(?<![\w.])(?:this\.)?%s(?:\.\w+)*\.Controls\.Add\(\s*(?:this\.)?(\w+)' % re.escape(name), text)
        return any('FormulaBar' in types.get(n, '') for n in [name] + held)

    def place(parent):
        kind = types.get(parent, '')
        y = 20 if kind in ('GroupBox', 'GroupControl') else 4
        for k in children.get(parent, []):
            kk = types.get(k, '')
            s = size_of(k)
            key = next((n for n, tgt in applied.items() if tgt in ('this.' + k, k)), None)
            any_key = key or next((n for n, tgt in placeholders.items() if tgt in ('this.' + k, k)), None)
            if any_key and (kk in SHEETS or formula_bar(k)) and (k, 'Dock') not in explicit:
                # a sheet's grid of cells fills the room its bars leave; its formula bar is a line on top
                ent.add(any_key + '.Dock', 'System.Windows.Forms.DockStyle, System.Windows.Forms', 'Fill' if kk in SHEETS else 'Top')
                if kk not in SHEETS:
                    ent.add(any_key + '.Size', 'System.Drawing.Size, System.Drawing', '%d, 21' % (s[0] if s else 150))
            elif key:
                if k in hosts and (k, 'Dock') not in explicit:
                    ent.add(key + '.Dock', 'System.Windows.Forms.DockStyle, System.Windows.Forms', 'Fill')
                elif kk not in DOCKED and kk not in PAGES:
                    if kind not in FLOWS and (k, 'Location') not in explicit:
                        ent.add(key + '.Location', 'System.Drawing.Point, System.Drawing', '%d, %d' % (0 if kind in PAGES and False else 4, y))
                    if s and (k, 'Size') not in explicit and (k, 'Dock') not in explicit:
                        ent.add(key + '.Size', 'System.Drawing.Size, System.Drawing', '%d, %d' % s)
            y += (s[1] if s else 60) + 4
            place(k)

    place('$this')
    for table, at in cells.items():
        key = next((n for n, tgt in applied.items() if tgt in ('this.' + table, table)), None)
        if key:  # without these a cell beyond the first column or row has no place to go
            cols = max(c + spans.get((k, 'Column'), 1) for k, (c, r) in at.items())
            rows = max(r + spans.get((k, 'Row'), 1) for k, (c, r) in at.items())
            ent.add(key + '.ColumnCount', 'System.Int32, mscorlib', str(cols))
            ent.add(key + '.RowCount', 'System.Int32, mscorlib', str(rows))
            if re.search(r'\b%s\.(ColumnStyles|RowStyles)\[' % re.escape(table), text):  # the code reads their styles
                ent.add(key + '.LayoutSettings', None, base64.b64encode(table_settings(cols, rows)).decode(),
                        'application/x-microsoft.net.object.binary.base64')
    for name, target in applied.items():
        ctl = target[5:] if target.startswith('this.') else target
        base = ctl.split('.')[0]
        kind = types.get(base, '')
        if target == 'this' and name == '$this':
            top = size_of('$this')
            if top and not is_form and ('$this', 'Size') not in explicit:
                ent.add('$this.Size', 'System.Drawing.Size, System.Drawing', '%d, %d' % top)
            if top and is_form and ('$this', 'ClientSize') not in explicit:
                ent.add('$this.ClientSize', 'System.Drawing.Size, System.Drawing', '%d, %d' % (max(top[0], 200), max(top[1], 60)))
            if is_form and ('$this', 'Text') not in explicit and words(c.name):
                ent.add('$this.Text', None, words(c.name))
            continue
        if ctl.endswith('.Properties') and kind == 'CheckEdit' and label(base):
            ent.add(name + '.Caption', None, label(base))
        elif ctl == base and kind in TEXT_TYPES and label(base) and (base, 'Text') not in explicit:
            ent.add(name + '.' + TEXT_TYPES[kind], None, label(base))
    for m in re.finditer(r'\b\w+\.GetString\s*\(\s*"([^"]*)\.(Text|Caption)"\s*\)', text):
        n = m.group(1).split('.')[0]
        if label(n):
            ent.add(m.group(1) + '.' + m.group(2), None, label(n))
    top = size_of('$this')
    return ent, top


def typed_class(text, ent):
    """Entries of a strongly-typed resource class: its properties' GetString/GetObject keys. Keys of a form's
    properties ("control.Property") get a text only for a readable control's Text/Caption; value types their
    neutral value, the controls' Location/Size one under the other."""
    for m in re.finditer(r'ResourceManager\.(GetString|GetObject|GetStream)' + KEYCALL, text):
        key = m.group(2) if m.group(2) is not None else 'h' + m.group(4)
        if key is None:
            continue
        ctl, _, prop = key.rpartition('.') if '.' in key and m.group(2) is not None else ('', '', key)
        prop_ = re.findall(r'\b(?:static\s+)?(?:global::)?([\w.]+)\s+(\w+)\s*\{', text[max(0, m.start() - 600):m.start()])
        ptype = (prop_[-1][0] if prop_ else '').split('.')[-1]
        cast = (cast_before(text, m.start()) or '').split('.')[-1]
        after = re.search(r'return\s+\(\(?\s*(?:global::)?([\w.]+)\s*\)', text[m.end():m.end() + 200])
        kind = cast or (after.group(1).split('.')[-1] if after else '') or ptype
        if m.group(1) == 'GetString' or kind in ('String', 'string'):
            if m.group(2) is None or hidden(key):
                continue
            if ctl:
                w = words(ctl.split('.')[0]) if prop in ('Text', 'Caption') else None
            else:
                w = key if key in AS_KEY else key.replace('_', ' ').strip()
            if w:
                ent.add(key, None, w)
        elif kind in ('Bitmap', 'Image'):
            ent.add(key, 'System.Drawing.Bitmap, System.Drawing', B64PNG, 'application/x-microsoft.net.object.bytearray.base64')
        elif kind == 'Icon':
            ent.add(key, 'System.Drawing.Icon, System.Drawing', B64ICO, 'application/x-microsoft.net.object.bytearray.base64')
        elif kind == 'Font':
            ent.add(key, 'System.Drawing.Font, System.Drawing', 'Microsoft Sans Serif, 8.25pt')
        elif kind:
            v = value_entry(kind)
            if v:
                txt = v[1]
                if ctl and prop in ('Location', 'Size'):  # the form's controls one under the other
                    i = ent.order.setdefault(ctl, len(ent.order))
                    txt = '12, %d' % (12 + 32 * i) if prop == 'Location' else '360, 24'
                elif prop in ('Visible', 'Enabled') and kind in ('bool', 'Boolean'):
                    txt = 'True'
                ent.add(key, v[0], txt)


HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<!-- Written by build/tools/gen_resx.py. -->
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="mscorlib" name="mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
  <assembly alias="DevExpress" name="DevExpress" />
'''


def write_resx(path, ent):
    if os.path.exists(path) and 'gen_resx.py' not in open(path).read(300):
        return  # written by hand elsewhere: embedded as it is
    lines = [HEAD]
    for key, (typ, text, mime) in ent.d.items():
        attrs = ' name="%s"' % escape(key, {'"': '&quot;'})
        if typ:
            attrs += ' type="%s"' % typ
        if mime:
            attrs += ' mimetype="%s"' % mime
        if not typ and not mime:
            attrs += ' xml:space="preserve"'
        lines.append('  <data%s><value>%s</value></data>\n' % (attrs, escape(text)))
    lines.append('</root>\n')
    with open(path, 'w', newline='\n') as f:
        f.write(''.join(lines))


BEGIN, END = '<!-- gen_resx.py: begin -->', '<!-- gen_resx.py: end -->'


def write_items(project, items):
    p = os.path.join(ROOT, 'build', project, project + '.csproj')
    t = open(p).read()
    block = '  %s\n  <!-- Each class\'s resources under the name its ResourceManager asks for. -->\n  <ItemGroup>\n%s  </ItemGroup>\n  %s\n' % (BEGIN, ''.join(
        '    <EmbeddedResource Include="$(SrcRoot)/%s" ManifestResourceName="%s" LogicalName="%s.resources" />\n' % (f, n, n)
        for f, n in sorted(items)), END)
    if BEGIN in t:
        t = re.sub(r'  %s.*?%s\n' % (re.escape(BEGIN), re.escape(END)), lambda m: block, t, flags=re.S)
    else:
        t = t.replace('</Project>', block + '</Project>')
    open(p, 'w').write(t)


def main():
    load_stub_enums()
    build_vocab()
    CRM = re.compile(r'(\w+)\s*=\s*new\s+(?:System\.ComponentModel\.)?ComponentResourceManager\s*\(\s*typeof\s*\(\s*(?:global::)?([\w.]+)\s*\)\s*\)')
    RM = re.compile(r'new\s+(?:global::)?(?:System\.Resources\.)?ResourceManager\s*\(\s*(?:"([\w.]+)"|[\w.]+\s*\(\s*(\d+)\s*\))\s*,')
    plan = {}
    for project in PROJECTS:
        designers, typed, sources = collections.OrderedDict(), collections.OrderedDict(), sorted(compiled(project))
        for f in sources:
            t = read(f)
            for m in CRM.finditer(t):
                name = m.group(2).split('.')[-1]
                full = (namespace_at(t, m.start()) or '') + '.' + name
                designers.setdefault(full, []).append((f, m.group(1)))
            for m in RM.finditer(t):
                base = m.group(1) or 'h' + m.group(2)  # a hidden base name is the placeholder the string helper returns
                if base not in SKIP_BASES:
                    typed.setdefault(base, []).append(f)
        plan[project] = (designers, typed, sources)
    # sizes of the program's own user controls, for the parents that hold them
    sizes = {}
    for project, (designers, typed, sources) in plan.items():
        for full, files in designers.items():
            _, top = designer_class(Cls(project, full, full.split('.')[-1], files[0][0]), files, {})
            if top:
                sizes[full.split('.')[-1]] = top
    total = 0
    for project, (designers, typed, sources) in plan.items():
        items, used = [], set()
        for full, files in designers.items():
            name = full.split('.')[-1]
            ent, _ = designer_class(Cls(project, full, name, files[0][0]), files, sizes)
            for f in typed.pop(full, []):
                typed_class(read(f), ent)
            d = os.path.dirname(files[0][0])
            own = [f for f, _ in files if os.path.basename(f) == name + '.cs']
            if own:
                d = os.path.dirname(own[0])
            path = os.path.join(d, name + '.resx')
            if path in used:
                path = os.path.join(d, full + '.resx')
            used.add(path)
            write_resx(path, ent)
            items.append((os.path.relpath(path, ROOT), full))
        for base, files in typed.items():
            ent = Entries()
            t0 = read(files[0])
            cls = re.search(r'^\s*(?:[a-z]+\s+)*class\s+(\w+)', t0, re.M)
            tail = (namespace_at(t0, cls.start()) or '').split('.')[-1] + '.' + cls.group(1) if cls else base
            for f in sources:  # controls in the order the form that reads these resources sets them up
                if f not in files and tail in read(f):
                    for c in re.findall(r'\b(\w+)_Location\b', read(f)):
                        ent.order.setdefault(c, len(ent.order))
            for f in files:
                typed_class(read(f), ent)
            d = os.path.dirname(files[0])
            path = os.path.join(d, base.split('.')[-1] + '.resx')
            if path in used:
                path = os.path.join(d, base + '.resx')
            used.add(path)
            write_resx(path, ent)
            items.append((os.path.relpath(path, ROOT), base))
        items += OWN.get(project, [])
        write_items(project, items)
        total += len(items)
        print('%s: %d resources' % (project, len(items)))
    print('%d in all' % total)


if __name__ == '__main__':
    main()
