/*
 * Mirrors the Win32 LOGFONT structure field for field in sequential order, so that Font.ToLogFont
 * can fill an instance and its face name can be read back.
 */
using System.Runtime.InteropServices;


namespace Wizard2004
{
    // Defines a managed structure corresponding to the unmanaged structure LOGFONT
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal class LogFont
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        /// <summary>
        /// Matches LOGFONT's fixed 32-character face-name buffer, terminator included.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }
}
