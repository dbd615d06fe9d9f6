/*
 * Declares managed views of COM interfaces for table rows, ruler levels, the selection, shadows,
 * shapes and shape ranges, so the add-in can drive a running PowerPoint object model. Each
 * interface is marked ComImport with a fixed IID, and each member carries a DispId and an
 * InternalCall body, so the runtime forwards calls to the underlying COM object instead of running
 * managed code. Callers move between the interfaces by navigation: a Selection yields a
 * ShapeRange, whose indexer and enumerator yield Shape objects, and a Shape leads on to its table,
 * text frame, formatting and tags. Results marked UnmanagedType.Interface come back as further COM
 * wrappers, and strings cross the boundary as BSTRs.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.PowerPoint {

    /// <summary>
    /// The Guid is the interface ID the runtime asks for through QueryInterface when a COM object
    /// is cast to Row, so a changed value makes that cast fail. Members of a ComImport interface
    /// map to native slots in declaration order, so inserting or reordering members here changes
    /// which slot each call reaches.
    /// </summary>
    [ComImport, Guid("914934C7-5A91-11CF-8700-00AA0060263B")]
    public interface Row
    {
        /// <summary>
        /// Returns another COM wrapper; the Interface marshaling means the caller gets a CellRange
        /// reference and not a raw pointer.
        /// </summary>
        [DispId(2003)]
        CellRange Cells
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)]
        void Delete();

        /// <summary>
        /// The getter and setter share DispId 2006; IDispatch tells them apart by invoke kind
        /// (property get versus property put), so both must keep the same id.
        /// </summary>
        [DispId(2006)]
        float Height
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Count and the indexer are redeclared with new, hiding the same-named members inherited from
    /// Collection. A call through a Rows reference therefore uses DispIds 11 and 0 and gets a typed
    /// Row back instead of the base collection's item type.
    /// </summary>
    [ComImport, Guid("914934C6-5A91-11CF-8700-00AA0060263B")]
    public interface Rows : Collection
    {
        [DispId(11)]
        new int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            get;
        }

        /// <summary>
        /// DispId 0 is the COM default member, which is how the indexer is bound to the
        /// collection's item lookup; the index travels as a plain int.
        /// </summary>
        [DispId(0)]
        new Row this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Because BeforeRow is Optional with DefaultParameterValue(-1), a C# call such as
        /// rows.Add() sends -1 to the COM side; any other value is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row Add([In, Optional, DefaultParameterValue(-1)] int BeforeRow);
    }

    /// <summary>
    /// Reached from elsewhere only as a container: Levels returns the RulerLevels collection, whose
    /// items expose LeftMargin.
    /// </summary>
    [ComImport, Guid("91493490-5A91-11CF-8700-00AA0060263B")]
    public interface Ruler
    {
        [DispId(2004)]
        RulerLevels Levels
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport, Guid("91493492-5A91-11CF-8700-00AA0060263B")]
    public interface RulerLevel
    {
        [DispId(2004)]
        float LeftMargin
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2004)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Redeclares the default indexer with new so items come back as RulerLevel instead of the
    /// Collection base's item type.
    /// </summary>
    [ComImport, Guid("91493491-5A91-11CF-8700-00AA0060263B")]
    public interface RulerLevels : Collection
    {
        [DispId(0)]
        new RulerLevel this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Type reports the current selection kind as a PpSelectionType, which callers can check before
    /// reading SlideRange, ShapeRange or TextRange.
    /// </summary>
    [ComImport, Guid("91493454-5A91-11CF-8700-00AA0060263B")]
    public interface Selection
    {
        [DispId(2006), MethodImpl(MethodImplOptions.InternalCall)]
        void Unselect();

        [DispId(2007)]
        PpSelectionType Type
        {
            [DispId(2007), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2008)]
        SlideRange SlideRange
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2008)]
            get;
        }

        [DispId(2009)]
        ShapeRange ShapeRange
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2009)]
            get;
        }

        [DispId(2010)]
        TextRange TextRange
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2010)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Visible is a MsoTriState, not a bool, so callers compare against the named enum members
    /// instead of testing truthiness.
    /// </summary>
    [ComImport, Guid("91493480-5A91-11CF-8700-00AA0060263B")]
    public interface ShadowFormat
    {
        [DispId(106)]
        Microsoft.Office.Core.MsoTriState Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// The member set covers geometry as float Left, Top, Width, Height and Rotation, appearance
    /// through sub-objects such as Fill, Line, Shadow and ThreeD, and clipboard and selection
    /// actions.
    /// </summary>
    [ComImport, Guid("91493479-5A91-11CF-8700-00AA0060263B")]
    public interface Shape
    {
        /// <summary>
        /// Returned as a bare IDispatch object, so callers must cast it to whichever interface they
        /// expect for the containing object.
        /// </summary>
        [DispId(1)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Apply();

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void Flip([In] Microsoft.Office.Core.MsoFlipCmd FlipCmd);

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void PickUp();

        /// <summary>
        /// When fScale is omitted, msoScaleFromTopLeft is sent; Factor is applied according to
        /// RelativeToOriginalSize.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleHeight([In] float Factor, [In] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, [Optional, In, DefaultParameterValue(Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft)]Microsoft.Office.Core.MsoScaleFrom fScale);

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleWidth([In] float Factor, [In] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, [Optional, DefaultParameterValue(Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft), In]Microsoft.Office.Core.MsoScaleFrom fScale);

        /// <summary>
        /// Returns a ShapeRange of the former group members rather than a single Shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeRange Ungroup();

        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void ZOrder([In] Microsoft.Office.Core.MsoZOrderCmd ZOrderCmd);

        [DispId(100)]
        Adjustments Adjustments
        {
            [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(101)]
        Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
        {
            [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(102)]
        Microsoft.Office.Core.MsoBlackWhiteMode BlackWhiteMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
            get;
            [DispId(102), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(107)]
        FillFormat Fill
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(108)]
        GroupShapes GroupItems
        {
            [DispId(108), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(109)]
        float Height
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(109)]
            get;
            [DispId(109), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only here; a flip can only be changed through the Flip method with a MsoFlipCmd.
        /// </summary>
        [DispId(110)]
        Microsoft.Office.Core.MsoTriState HorizontalFlip
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
            get;
        }

        [DispId(111)]
        float Left
        {
            [DispId(111), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
            [param: In]
            set;
        }

        [DispId(112)]
        LineFormat Line
        {
            [DispId(112), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(113)]
        Microsoft.Office.Core.MsoTriState LockAspectRatio
        {
            [DispId(113), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(113)]
            [param: In]
            set;
        }

        /// <summary>
        /// BStr marshaling applies in both directions: the getter returns a managed string built
        /// from a BSTR and the setter converts the value into one.
        /// </summary>
        [DispId(115)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(115)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(115)]
            set;
        }

        [DispId(117)]
        float Rotation
        {
            [DispId(117), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(117), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(119)]
        ShadowFormat Shadow
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(119)]
            get;
        }

        [DispId(121)]
        TextFrame TextFrame
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
            get;
        }

        [DispId(122)]
        ThreeDFormat ThreeD
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(122), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(123)]
        float Top
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only; the shape kind is reported as a MsoShapeType and cannot be assigned through
        /// this interface.
        /// </summary>
        [DispId(124)]
        Microsoft.Office.Core.MsoShapeType Type
        {
            [DispId(124), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(125)]
        Microsoft.Office.Core.MsoTriState VerticalFlip
        {
            [DispId(125), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(127)]
        Microsoft.Office.Core.MsoTriState Visible
        {
            [DispId(127), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
            [param: In]
            set;
        }

        [DispId(128)]
        float Width
        {
            [DispId(128), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(128), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only position in the stacking order; it changes only through ZOrder with a
        /// MsoZOrderCmd.
        /// </summary>
        [DispId(129)]
        int ZOrderPosition
        {
            [DispId(129), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2003)]
        OLEFormat OLEFormat
        {
            [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2005)]
        PlaceholderFormat PlaceholderFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2008)]
        Tags Tags
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2008)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2009), MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();

        [DispId(2010), MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();

        /// <summary>
        /// Omitting Replace sends msoTrue; passing another MsoTriState value is forwarded as given.
        /// </summary>
        [DispId(2011), MethodImpl(MethodImplOptions.InternalCall)]
        void Select([Optional, DefaultParameterValue(Microsoft.Office.Core.MsoTriState.msoTrue), In] Microsoft.Office.Core.MsoTriState Replace);

        /// <summary>
        /// Returns the copy as a ShapeRange, not as a Shape, so callers index it to reach the new
        /// shape.
        /// </summary>
        [DispId(2012), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeRange Duplicate();

        [DispId(2014)]
        Microsoft.Office.Core.MsoTriState HasTextFrame
        {
            [DispId(2014), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(131)]
        string AlternativeText
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(131), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(131)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// Callers can test HasTable before reading Table, since both are separate dispatch calls
        /// with their own ids.
        /// </summary>
        [DispId(2016)]
        Microsoft.Office.Core.MsoTriState HasTable
        {
            [DispId(2016), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2017)]
        Table Table
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PathName crosses as a BSTR and Filter picks the PpShapeFormat; omitted arguments send 0
        /// for ScaleWidth and ScaleHeight and ppRelativeToSlide for ExportMode.
        /// </summary>
        [DispId(2018), MethodImpl(MethodImplOptions.InternalCall)]
        void Export([MarshalAs(UnmanagedType.BStr), In] string PathName, [In] PpShapeFormat Filter, [Optional, DefaultParameterValue(0), In] int ScaleWidth, [In, Optional, DefaultParameterValue(0)] int ScaleHeight, [Optional, DefaultParameterValue(PpExportMode.ppRelativeToSlide), In] PpExportMode ExportMode);

        [DispId(139)]
        int Id
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(139)]
            get;
        }

        [DispId(152)]
        Microsoft.Office.Core.SoftEdgeFormat SoftEdge
        {
            [DispId(152), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(153)]
        Microsoft.Office.Core.GlowFormat Glow
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(153)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(154)]
        Microsoft.Office.Core.ReflectionFormat Reflection
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(154)]
            get;
        }
    }

    /// <summary>
    /// Implements IEnumerable so a ShapeRange can be used in foreach. The runtime builds the
    /// managed IEnumerator from the object's COM enumerator.
    /// </summary>
    [ComImport, Guid("9149347A-5A91-11CF-8700-00AA0060263B")]
    public interface ShapeRange : System.Collections.IEnumerable
    {
        /// <summary>
        /// The index is marshaled as a VARIANT (UnmanagedType.Struct), so any boxed value is passed
        /// through and the COM side decides which index kinds it accepts.
        /// </summary>
        [DispId(0)]
        Shape this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id; EnumeratorToEnumVariantMarshaler
        /// converts the returned IEnumVARIANT into the IEnumerator that foreach consumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Count uses DispId 9 here, while Rows uses 11; each interface keeps its own ids, so they
        /// cannot be copied between declarations.
        /// </summary>
        [DispId(9)]
        int Count
        {
            [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Groups the range's shapes on the COM side and returns the resulting group as one Shape
        /// wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2016), MethodImpl(MethodImplOptions.InternalCall)]
        Shape Group();
    }
}
