using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Local copy of the host's collection of open presentations, keyed to the host's interface
    /// GUID through TypeIdentifier. GUIDs and DispIds must match the host type library exactly,
    /// because calls are dispatched by those ids and not by member name.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493462-5A91-11CF-8700-00AA0060263B")]  
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport]
    public interface Presentations : Collection
    {
        // Summary:
        //     Returns an IEnumerator to support For Each iteration through the collection.
        //     (Inherited from Microsoft.Office.Interop.PowerPoint.Collection.)
        //
        // Returns:
        //     An IEnumerator to support For Each iteration.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType= "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
        //
        // Summary:
        //     Gets the number of immediate child objects of the object. This property is
        //     read-only and returns a long integer. (Inherited from PowerPoint.Collection.)
        //
        // Returns:
        //     The number of immediate child objects of the object.
        [DispId(11)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [return: MarshalAs(UnmanagedType.I4)] get; }
        //
        // Summary:
        //     Opens the specified file and returns a Presentation object.
        //
        // Parameters:
        //   FileName:
        //     Required. String expression that represents the name to be assigned to the
        //     presentation. If the expression includes a path, the path must be in the
        //     DOS or UNC format. If no path is specified, Microsoft PowerPoint uses the
        //     expression as the presentation name and stores the file in the current folder
        //     or the specified default folder. If you omit the ReadOnly argument, Microsoft
        //     PowerPoint opens the presentation as read/write.
        //
        //   ReadOnly:
        //     Optional Tristate. True to open the presentation in read-only mode.
        //
        //   Untitled:
        //     Optional Tristate. If true, the new presentation is open but untitled (it
        //     has no name). This argument is ignored if FileName is supplied (see Remarks
        //     below).
        //
        //   WithWindow:
        //     Optional Tristate. If false, the presentation is open but the window is hidden.
        //
        // Returns:
        //     A Presentation object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Presentation Open([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] MsoTriState ReadOnly = MsoTriState.msoFalse, [In] MsoTriState Untitled = MsoTriState.msoFalse, [In] MsoTriState WithWindow = MsoTriState.msoTrue);
    }; 

    /// <summary>
    /// Collection of placeholders on a slide or layout. Only enumeration is declared here, so
    /// callers walk it with foreach and test each item, not look items up by index.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493476-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface Placeholders : Collection
    {
        Shape this[object Index] { get; }
        // Summary:
        //     Returns an IEnumerator to support For Each iteration through the collection.
        //     (Inherited from Microsoft.Office.Interop.PowerPoint.Collection.)
        //
        // Returns:
        //     An IEnumerator to support For Each iteration.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Gives the placeholder kind of a shape, which is used to tell title, body, chart and other
    /// placeholders apart.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493477-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface PlaceholderFormat
    {
        // Summary:
        //     Gets a PpPlaceholderType value that represents the type of placeholder. Read-only.
        //
        // Returns:
        //     Gets a PpPlaceholderType value that represents the type of placeholder. Read-only.
        [DispId(2003)]
        PpPlaceholderType Type { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2003)] [return: MarshalAs(UnmanagedType.I4)] get; }
    }
    /// <summary>
    /// Values must stay equal to the host's constants, because they cross the COM boundary as plain
    /// 32-bit integers. The value -2 marks a mixed state, meaning a range whose parts differ; it is
    /// read back from the host, not a style chosen on purpose.
    /// </summary>
    [System.Runtime.InteropServices.Guid("28F0103E-1D08-431E-8CDD-5554D008BBC3")]
    public enum PpBaselineAlignment
    {
        /// <summary>
        /// Mixed shows up when the paragraphs or runs in a range disagree.
        /// </summary>
        ppBaselineAlignMixed = -2,
        ppBaselineAlignBaseline = 1,
        ppBaselineAlignTop = 2,
        ppBaselineAlignCenter = 3,
        ppBaselineAlignFarEast50 = 4,
        ppBaselineAlignAuto = 5
    }
    /// <summary>
    /// Line styling for a shape. Every enum property is marshalled as I4, so the enum values given
    /// must match the host's constants.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9149347F-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface LineFormat
    {
        // Summary:
        //     Gets or sets an MsoArrowheadLength constant that represents the length of
        //     the arrowhead at the beginning of the specified line.
        //
        // Returns:
        //     Gets or sets an MsoArrowheadLength constant that represents the length of
        //     the arrowhead at the beginning of the specified line.
        [DispId(101)]
        MsoArrowheadLength BeginArrowheadLength { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(101)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(101)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets an MsoArrowheadStyle constant that represents the style of the
        //     arrowhead at the beginning of the line.
        //
        // Returns:
        //     Gets or sets an MsoArrowheadStyle constant that represents the style of the
        //     arrowhead at the beginning of the line.
        [DispId(102)]
        MsoArrowheadStyle BeginArrowheadStyle { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(102)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(102)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets an MsoArrowheadWidth constant that represents the width of the
        //     arrowhead at the beginning of the line.
        //
        // Returns:
        //     Gets or sets an MsoArrowheadWidth constant that represents the width of the
        //     arrowhead at the beginning of the line.
        [DispId(103)]
        MsoArrowheadWidth BeginArrowheadWidth { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(103)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(103)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the dash style for the specified line or border.
        //
        // Returns:
        //     Gets or sets the dash style for the specified line or border.
        [DispId(104)]
        MsoLineDashStyle DashStyle { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(104)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(104)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the length of the arrowhead at the end of the specified line.
        //     You can set this property to msoArrowheadLong, msoArrowheadLengthMixed, msoArrowheadShort,
        //     or msoArrowheadMedium.
        //
        // Returns:
        //     Gets or sets the length of the arrowhead at the end of the specified line.
        //     You can set this property to msoArrowheadLong, msoArrowheadLengthMixed, msoArrowheadShort,
        //     or msoArrowheadMedium.
        [DispId(105)]
        MsoArrowheadLength EndArrowheadLength { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(105)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(105)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the style of the arrowhead at the end of the line.
        //
        // Returns:
        //     Gets or sets the style of the arrowhead at the end of the line.
        [DispId(106)]
        MsoArrowheadStyle EndArrowheadStyle { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(106)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(106)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the width of the arrowhead at the end of the line.
        //
        // Returns:
        //     Gets or sets the width of the arrowhead at the end of the line.
        [DispId(107)]
        MsoArrowheadWidth EndArrowheadWidth { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(107)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(107)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets the color of the specified line. Read-only ColorFormat object.
        //
        // Returns:
        //     Gets the color of the specified line. Read-only ColorFormat object.
        [DispId(108)]
        ColorFormat ForeColor { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(108)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(108)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        //
        // Summary:
        //     Gets or sets the style of the specified line.
        //
        // Returns:
        //     Gets or sets the style of the specified line.
        [DispId(110)]
        MsoLineStyle Style { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(110)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(110)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the degree of transparency for the specified line. A value from
        //     0.0 (opaque) through 1.0 (clear).
        //
        // Returns:
        //     Gets or sets the degree of transparency for the specified line. A value from
        //     0.0 (opaque) through 1.0 (clear).
        //
        // Exceptions:
        //   System.Runtime.InteropServices.COMException:
        //     value is not between 0.0 (opaque) and 1.0 (clear).
        [DispId(111)]
        float Transparency { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(111)] [return: MarshalAs(UnmanagedType.R4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(111)] [param: In] [param: MarshalAs(UnmanagedType.R4)] set; }
        //
        // Summary:
        //     Gets or sets whether line is visible. True if the line or border is visible.
        //     Read/write Tristate.
        //
        // Returns:
        //     Gets or sets whether line is visible. True if the line or border is visible.
        //     Read/write Tristate.
        [DispId(112)]
        MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(112)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(112)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets or sets the weight, or thickness, of the specified line in points. Read/write
        //     Single.
        //
        // Returns:
        //     Gets or sets the weight, or thickness, of the specified line in points. Read/write
        //     Single.
        [DispId(113)]
        float Weight { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(113)] [return: MarshalAs(UnmanagedType.R4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(113)] [param: In] [param: MarshalAs(UnmanagedType.R4)] set; }
    }    

    /// <summary>
    /// Reaches the OLE object behind an embedded or linked shape, for example an embedded chart
    /// workbook.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493488-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface OLEFormat
    {
        // Summary:
        //     Returns an object reference to the OLE object or linked file that's associated
        //     with the specified shape, depending on whether the shape is linked or embedded.
        //     The Object property returns an object reference declared As Object. If the
        //     OLE object is an Automation server (for example, the Microsoft Excel Chart
        //     object has an associated Chart object), the returned reference is for the
        //     Automation object (for example, the Chart object).
        //
        // Returns:
        //     An object that represents the Object property.
        [DispId(2004)]
        object Object { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        //
        // Summary:
        //     Returns the ProgID of the OLE object associated with the specified shape.
        //     Returns an empty string for linked OLE objects.
        //
        // Returns:
        //     A System.String that represents the ProgID of the OLE object.
        [DispId(2005)]
        string ProgID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2005)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Runs an OLE verb on the embedded object. The Index defaults to 0 when it is left out,
        /// which leaves the choice of verb to the object server; what any other index does depends
        /// on the server behind the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2007)]
        void DoVerb([In, Optional, DefaultParameterValue((Int32)(0))] Int32 Index);
    };
    /// <summary>
    /// Pane collection of a document window. Its indexer is 1-based, so index 0 does not return the
    /// first pane.
    /// </summary>
    [System.Runtime.InteropServices.Guid("914934CB-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface Panes : Collection
    {
        /// <summary>
        /// Enumeration goes through the COM enumerator marshaler, so a foreach over the panes walks
        /// the live collection that the presentation program itself holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        //
        // Summary:
        //     Gets the number of immediate child objects of the object. This property is
        //     read-only and returns a long integer. 
        //
        // Returns:
        //     The number of immediate child objects of the object.
        [DispId(11)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [return: MarshalAs(UnmanagedType.I4)] get; }
        //
        // Parameters:
        //   Index:
        //     Required. Long integer that specifies what pane to return. The pane label
        //     for the first pane is 1.
        [DispId(0)]
        new Pane this[[In, MarshalAs(UnmanagedType.I4)] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    };
    /// <summary>
    /// One pane of a document window. ViewType tells the slide pane apart from outline or notes
    /// panes before it is activated.
    /// </summary>
    [System.Runtime.InteropServices.Guid("914934CC-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface Pane
    {
        /// <summary>
        /// Brings this pane to the front of the document window, so calls that act on the active
        /// pane then target it; with several panes open, the pane picked from Panes decides which
        /// view such later calls work on.
        /// </summary>
        [DispId(2001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        // Summary:
        //     Gets the type of view displayed in the pane. Read-only PpViewType.
        //
        // Returns:
        //     Gets the type of view displayed in the pane. Read-only PpViewType.
        [DispId(2004)]
        PpViewType ViewType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2004)] [return: MarshalAs(UnmanagedType.I4)] get; }

    }

    /// <summary>
    /// Paragraph-level formatting of a text range. When read over a range whose paragraphs differ,
    /// the values may come back as their Mixed (-2) constants.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493496-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface ParagraphFormat
    {
        // Summary:
        //     Gets or sets the alignment for the specified paragraph.
        //
        // Returns:
        //     Gets or sets the alignment for the specified paragraph.
        [DispId(2003)]
        PpParagraphAlignment Alignment { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2003)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2003)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
        //
        // Summary:
        //     Gets the bullet formatting properties for the specified paragraph. The ParagraphFormat
        //     object doesn't expose a Visible property for the Bullet object. To indicate
        //     that a paragraph has no bullet, set the Bullet.Type property to ppBulletNone.
        //     To indicate that a paragraph has an unnumbered bullet, set the Bullet.Type
        //     property to ppBulletUnnumbered. If the Bullet.Type property is set to ppBulletImage,
        //     you can also set the Bullet.Character property to specify the picture character
        //     of the bullet. Read-only BulletFormat object.
        //
        // Returns:
        //     Gets the bullet formatting properties for the specified paragraph. The ParagraphFormat
        //     object doesn't expose a Visible property for the Bullet object. To indicate
        //     that a paragraph has no bullet, set the Bullet.Type property to ppBulletNone.
        //     To indicate that a paragraph has an unnumbered bullet, set the Bullet.Type
        //     property to ppBulletUnnumbered. If the Bullet.Type property is set to ppBulletImage,
        //     you can also set the Bullet.Character property to specify the picture character
        //     of the bullet. Read-only BulletFormat object.
        [DispId(2004)]
        BulletFormat Bullet { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        //
        // Summary:
        //     Gets or sets the baseline alignment for the text of the specified paragraph.
        //     Used only for vertical text. 
        //
        // Returns:
        //     Gets or sets the baseline alignment for the text of the specified paragraph.
        //     Used only for vertical text. 
        [DispId(2011)]
        PpBaselineAlignment BaseLineAlignment { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2011)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2011)] [param: In] [param: MarshalAs(UnmanagedType.I4)] set; }
    }
    /// <summary>
    /// Numeric values are passed straight through to the host as I4 and must not be renumbered.
    /// Mixed (-2) appears only when reading a range with several alignments.
    /// </summary>
    [System.Runtime.InteropServices.Guid("07012DE4-763E-467D-8B87-1E10304332F8")]
    public enum PpParagraphAlignment
    {
        ppAlignmentMixed = -2,
        ppAlignLeft = 1,
        ppAlignCenter = 2,
        ppAlignRight = 3,
        ppAlignJustify = 4,
        ppAlignDistribute = 5,
        ppAlignThaiDistribute = 6,
        ppAlignJustifyLow = 7
    }
    /// <summary>
    /// -2 is returned for ranges that disagree; 0 turns autosizing off.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A8FB07E5-9C29-4F16-9DC4-CA6333719385")]
    public enum PpAutoSize
    {
        ppAutoSizeMixed = -2,
        ppAutoSizeNone = 0,
        ppAutoSizeShapeToFitText = 1
    }
    /// <summary>
    /// Values must match the host constants. Any value from 13 to 16 marks a slide number, header,
    /// footer or date placeholder, and not a content placeholder.
    /// </summary>
    [System.Runtime.InteropServices.Guid("ADEADB7E-F268-4574-90FE-BC0BF4B28B3C")]
    public enum PpPlaceholderType
    {
        /// <summary>
        /// Mixed comes back when a selection holds placeholders of more than one type.
        /// </summary>
        ppPlaceholderMixed = -2,
        ppPlaceholderTitle = 1,
        ppPlaceholderBody = 2,
        ppPlaceholderCenterTitle = 3,
        ppPlaceholderSubtitle = 4,
        ppPlaceholderVerticalTitle = 5,
        ppPlaceholderVerticalBody = 6,
        ppPlaceholderObject = 7,
        ppPlaceholderChart = 8,
        ppPlaceholderBitmap = 9,
        ppPlaceholderMediaClip = 10,
        ppPlaceholderOrgChart = 11,
        ppPlaceholderTable = 12,
        ppPlaceholderSlideNumber = 13,
        ppPlaceholderHeader = 14,
        ppPlaceholderFooter = 15,
        ppPlaceholderDate = 16,
        ppPlaceholderVerticalObject = 17,
        ppPlaceholderPicture = 18
    }

    /// <summary>
    /// Tells what the current window selection holds, so code knows before reading it whether it
    /// holds slides, shapes or text; None (0) means nothing is selected.
    /// </summary>
    [System.Runtime.InteropServices.Guid("68CF3B66-38FC-4CC7-88CA-07C394CC6A4A")]
    public enum PpSelectionType
    {
        ppSelectionNone = 0,
        ppSelectionSlides = 1,
        ppSelectionShapes = 2,
        ppSelectionText = 3
    }

    /// <summary>
    /// Image formats for exporting a shape. The values begin at 0 and must match the host
    /// constants.
    /// </summary>
    [System.Runtime.InteropServices.Guid("8E3D8175-9840-4F3D-9558-ADBCF2339E94")]
    public enum PpShapeFormat
    {
        ppShapeFormatGIF = 0,
        ppShapeFormatJPG = 1,
        ppShapeFormatPNG = 2,
        ppShapeFormatBMP = 3,
        ppShapeFormatWMF = 4,
        ppShapeFormatEMF = 5
    }

    /// <summary>
    /// Bullet kinds. None (0) removes the bullet and Mixed (-2) is only read back.
    /// </summary>
    [System.Runtime.InteropServices.Guid("66B3A5BE-C68B-42E2-8EF9-A5BD49AF516B")]
    public enum PpBulletType
    {
        ppBulletMixed = -2,
        ppBulletNone = 0,
        ppBulletUnnumbered = 1,
        ppBulletNumbered = 2,
        ppBulletPicture = 3
    }

    /// <summary>
    /// Case-change modes. The values start at 1, and no zero member is defined.
    /// </summary>
    [System.Runtime.InteropServices.Guid("57187984-0CFA-4AD7-955A-ADA220110FC2")]
    public enum PpChangeCase
    {
        ppCaseSentence = 1,
        ppCaseLower = 2,
        ppCaseUpper = 3,
        ppCaseTitle = 4,
        ppCaseToggle = 5
    }

    /// <summary>
    /// Export modes decide how the image size relates to the slide, either relative to it, clipped
    /// to it, or scaled.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9C5B7379-CE75-4980-8E9B-D0E957AF4A41")]
    public enum PpExportMode
    {
        ppRelativeToSlide = 1,
        ppClipRelativeToSlide = 2,
        ppScaleToFit = 3,
        ppScaleXY = 4
    }

    /// <summary>
    /// Builds a freeform shape point by point, with AddNodes called in order and ConvertToShape
    /// called last.
    /// </summary>
    [System.Runtime.InteropServices.Guid("91493478-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.ComImport]
    public interface FreeformBuilder
    {
        /// <summary>
        /// Adds one segment to the freeform under construction. X1 and Y1 are always needed; X2,
        /// Y2, X3 and Y3 default to 0 and only mean something for segment kinds that carry control
        /// points. Nodes go into the path in call order, so the order of calls sets the outline of
        /// the shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void AddNodes([In] MsoSegmentType SegmentType, [In] MsoEditingType EditingType, [In] float X1, [In] float Y1, [Optional, DefaultParameterValue(0.0F), In, MarshalAs(UnmanagedType.R4)] float X2, [Optional, DefaultParameterValue(0.0F), In, MarshalAs(UnmanagedType.R4)] float Y2, [Optional, DefaultParameterValue(0.0F), In, MarshalAs(UnmanagedType.R4)] float X3, [Optional, DefaultParameterValue(0.0F), In, MarshalAs(UnmanagedType.R4)]  float Y3);
        /// <summary>
        /// Turns the nodes added so far into a real shape on the slide and returns it. Add every
        /// node before this call, because later edits are made through the returned shape and not
        /// through the builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape ConvertToShape();
    }

    //
    // Summary:
    //     Contains objects that represent shapes on a slide, on a handout or notes page,
    //     or within a group or layout. (Inherited from Microsoft.Office.Interop.PowerPoint.Shapes.)
    [System.Runtime.InteropServices.Guid("9149347B-5A91-11CF-8700-00AA0060263B")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    public interface GroupShapes : IEnumerable
    {
        // Summary:
        //     Returns an IEnumerator to support For Each iteration through the collection.
        //     (Inherited from Microsoft.Office.Interop.PowerPoint.Shapes.)
        //
        // Returns:
        //     An IEnumerator to support For Each iteration.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
