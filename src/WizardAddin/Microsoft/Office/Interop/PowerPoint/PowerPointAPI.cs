/*
 * Declares managed views of PowerPoint's COM object model so the add-in can read and change fills,
 * colors, fonts, bullets, table cells, windows and designs, and can handle application events.
 * Each interface is a ComImport type identified by its Guid, and the runtime supplies every member
 * body, so each call leaves managed code and reaches the COM object behind a runtime callable
 * wrapper. Interfaces hand out one another: FillFormat returns ColorFormat and BulletFormat
 * returns Font, so callers walk from an object down to its formatting. The delegates at the end
 * fix the signatures that application event handlers must match.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Office.Core;

    /// <summary>
    /// Fill settings. With no InterfaceType attribute the interface is treated as dual, and
    /// early-bound calls use vtable slots assigned in declaration order, so moving, adding or
    /// removing a member shifts which COM method every later member reaches.
    /// </summary>
    [ComImport, Guid("9149347E-5A91-11CF-8700-00AA0060263B")]
    public interface FillFormat
    {
        /// <summary>
        /// DispId is the dispatch number used for late-bound IDispatch calls; the accessors repeat
        /// the property's number so that reads and writes reach the same member.
        /// </summary>
        [DispId(100)]
        ColorFormat BackColor
        {
            // MarshalAs Interface makes the returned COM pointer arrive as a ColorFormat wrapper
            // rather than as a plain object.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(100)]
            get;
            // In marks the argument as sent to PowerPoint only, with nothing marshaled back to the
            // caller.
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(100)]
            set;
        }

        [DispId(0x65)]
        ColorFormat ForeColor
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x65)]
            get;
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x65)]
            set;
        }

        /// <summary>
        /// Office gives fill transparency as a fraction from 0.0, fully opaque, to 1.0, fully
        /// clear; 0.25 lets a quarter of what lies beneath show through.
        /// </summary>
        [DispId(0x6f)]
        float Transparency
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6f)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6f)]
            [param: In]
            set;
        }

        /// <summary>
        /// No setter here; calling Solid, Patterned, UserPicture or UserTextured below changes the
        /// fill kind this reports.
        /// </summary>
        [DispId(0x70)]
        MsoFillType Type
        {
            [DispId(0x70)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// MsoTriState is the Office three-state enum, so compare against its members instead of
        /// treating the value as a bool.
        /// </summary>
        [DispId(0x71)]
        MsoTriState Visible
        {
            [DispId(0x71)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x71)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Offset of the texture image inside the fill, used together with TextureAlignment and
        /// TextureTile below.
        /// </summary>
        [DispId(0x74)]
        float TextureOffsetY
        {
            [DispId(0x74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x75)]
        MsoTextureAlignment TextureAlignment
        {
            [DispId(0x75)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x75)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(120)]
        MsoTriState TextureTile
        {
            [DispId(120)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(120)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Switches the fill to the given pattern, which is drawn with the ForeColor and BackColor
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void Patterned([In] MsoPatternType Pattern);
        /// <summary>
        /// Switches the fill to a single uniform color taken from ForeColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        void Solid();
        /// <summary>
        /// The path is sent as a BSTR and opened by PowerPoint, so a bad path shows up as a
        /// COMException raised from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x11)]
        void UserPicture([In, MarshalAs(UnmanagedType.BStr)] string PictureFile);
        /// <summary>
        /// Like UserPicture, but the image is used as a texture, so the texture properties above
        /// apply to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x12)]
        void UserTextured([In, MarshalAs(UnmanagedType.BStr)] string TextureFile);
    }

    /// <summary>
    /// Extends Collection, so in the vtable its own members come after those of Collection.
    /// </summary>
    [ComImport, Guid("914934C4-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface Columns : Collection
    {
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Leaving out BeforeColumn sends -1; pass a column position to insert the new column
        /// before that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d3)]
        Column Add([Optional, In, DefaultParameterValue(-1)] int BeforeColumn);
    }

    [ComImport, Guid("914934C8-5A91-11CF-8700-00AA0060263B")]
    public interface CellRange : Collection
    {
        /// <summary>
        /// DispId 0 is the COM default-value member, so late-bound code that indexes the range
        /// directly reaches this indexer; positions follow the one-based numbering of Office
        /// collections.
        /// </summary>
        [DispId(0)]
        Cell this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// DispId -4 is the standard enumerator member; the custom marshaler wraps the IEnumVARIANT
        /// that PowerPoint returns as an IEnumerator, which is what lets foreach walk the cells.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("914934C9-5A91-11CF-8700-00AA0060263B")]
    public interface Cell
    {
        /// <summary>
        /// Returns the shape that holds the cell's contents, so text and fill of a cell are reached
        /// through that shape.
        /// </summary>
        [DispId(0x7d3)]
        Shape Shape { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x7d3)] get; }
        /// <summary>
        /// Getter only: reports whether this cell is part of the current table selection.
        /// </summary>
        [DispId(0x7d8)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x7d8)] get; }
    }

    /// <summary>
    /// Visible carries DispId 0 and is named by DefaultMember, so a late-bound read of the bullet
    /// format object itself yields Visible.
    /// </summary>
    [Guid("91493497-5A91-11CF-8700-00AA0060263B"), ComImport, DefaultMember("Visible")]
    public interface BulletFormat
    {
        [DispId(0)]
        MsoTriState Visible { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Bullet size as a multiple of the text size: 1.0 matches the text and 1.5 makes the
        /// bullet half again as large.
        /// </summary>
        [DispId(0x7d4)]
        float RelativeSize { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// When on, the bullet takes the paragraph's own font instead of the settings in Font
        /// below.
        /// </summary>
        [DispId(0x7d6)]
        MsoTriState UseTextFont { [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x7d7)]
        Font Font { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Style only takes effect when Type selects numbered bullets.
        /// </summary>
        [DispId(0x7d8)]
        PpBulletType Type { [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x7d9)]
        PpNumberedBulletStyle Style { [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Changes the bullet to the image in the given file, read by PowerPoint from that path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x7db)]
        void Picture([MarshalAs(UnmanagedType.BStr), In] string Picture);
    }

    [ComImport, Guid("91493452-5A91-11CF-8700-00AA0060263B"), DefaultMember("RGB")]
    public interface ColorFormat
    {
        /// <summary>
        /// RGB packs a color as a Windows COLORREF with red in the low byte, then green, then blue;
        /// red 255, green 128, blue 0 gives 255 + 128*256 = 33023 (0x0080FF), and reading back
        /// 33023 &amp; 0xFF gives red 255 while (33023 &gt;&gt; 8) &amp; 0xFF gives green 128.
        /// </summary>
        [DispId(0)]
        int RGB { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Reports how the color is currently defined, such as by RGB value or by scheme or theme,
        /// which tells which of the neighboring properties reflects it.
        /// </summary>
        [DispId(0x65)]
        MsoColorType Type { [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// A scheme color follows the slide's color scheme, so it changes when the scheme changes
        /// instead of staying fixed.
        /// </summary>
        [DispId(0x7d3)]
        PpColorSchemeIndex SchemeColor { [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68)]
        MsoThemeColorIndex ObjectThemeColor { [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }

    [Guid("914934D7-5A91-11CF-8700-00AA0060263B"), ComImport]
    public interface Design
    {
        /// <summary>
        /// Returns the master slide that belongs to this design.
        /// </summary>
        [DispId(0x7d3)]
        Master SlideMaster { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    [Guid("91493455-5A91-11CF-8700-00AA0060263B"), ComImport]
    public interface DocumentWindows : Collection
    {
        /// <summary>
        /// One-based index over the open document windows, exposed as the default member through
        /// DispId 0.
        /// </summary>
        [DispId(0)]
        DocumentWindow this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("91493495-5A91-11CF-8700-00AA0060263B"), ComImport]
    public interface Font
    {
        /// <summary>
        /// No setter: change the color through the returned ColorFormat, for example by setting its
        /// RGB.
        /// </summary>
        [DispId(0x7d3)]
        ColorFormat Color { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x7d3)] get; }
        /// <summary>
        /// Over text with mixed formatting these tri-state values can read as mixed rather than
        /// true or false.
        /// </summary>
        [DispId(0x7d4)]
        MsoTriState Bold { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x7d5)]
        MsoTriState Italic { [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x7d8)]
        MsoTriState Underline { [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Positive values raise the text as superscript and negative values lower it as subscript.
        /// </summary>
        [DispId(0x7db)]
        float BaselineOffset { [DispId(0x7db), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7db), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Font size in points.
        /// </summary>
        [DispId(0x7de)]
        float Size { [DispId(0x7de), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7de), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Name covers Latin text, while NameFarEast and NameComplexScript set the fonts for East
        /// Asian and complex-script text.
        /// </summary>
        [DispId(0x7df)]
        string Name { [DispId(0x7df), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7df), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x7e0)]
        string NameFarEast { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x7e0)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x7e0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x7e4)]
        string NameComplexScript { [DispId(0x7e4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7e4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    }

    /// <summary>
    /// Signature for handlers of the event that follows a presentation opening; Pres is the
    /// presentation just opened.
    /// </summary>
    public delegate void EApplication_AfterPresentationOpenEventHandler([MarshalAs(UnmanagedType.Interface), In] Presentation Pres);

    /// <summary>
    /// Cancel travels both ways by reference, so a handler that sets it to true stops the save.
    /// </summary>
    public delegate void EApplication_PresentationBeforeSaveEventHandler([MarshalAs(UnmanagedType.Interface), In] Presentation Pres, [Out, In] ref bool Cancel);
    public delegate void EApplication_PresentationCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Presentation Pres);
    public delegate void EApplication_PresentationPrintEventHandler([MarshalAs(UnmanagedType.Interface), In] Presentation Pres);

    public delegate void EApplication_SlideSelectionChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] SlideRange SldRange);
    /// <summary>
    /// Both the presentation and its window are passed, so a handler can tell which window of which
    /// presentation became active.
    /// </summary>
    public delegate void EApplication_WindowActivateEventHandler([MarshalAs(UnmanagedType.Interface), In] Presentation Pres, [In, MarshalAs(UnmanagedType.Interface)] DocumentWindow Wn);
    /// <summary>
    /// Sel describes the new selection in the window where it changed.
    /// </summary>
    public delegate void EApplication_WindowSelectionChangeEventHandler([MarshalAs(UnmanagedType.Interface), In] Selection Sel);
}
