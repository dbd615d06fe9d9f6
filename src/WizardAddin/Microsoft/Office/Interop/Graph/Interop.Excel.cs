#pragma warning disable 1591

namespace Microsoft.Office.Interop.Graph {
    
    
    /// <summary>
    /// Contains information about the fill formatting applied to a chart or a series in a chart
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0002441C-0000-0000-C000-000000000046")]
    public interface ChartFillFormat {
        
        // Type
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        Microsoft.Office.Core.MsoFillType Type {
            // Because the interface is IDispatch-only, each call goes through Invoke using the
            // DispId. The DispId on the property and on its accessor must both stay equal to the
            // server's id; the member's name and position here play no part in binding.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(108)]
            get;
        }
    }
    
    /// <summary>
    /// DispatchInterface DataSheet
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00024726-0000-0000-C000-000000000046")]
    public interface DataSheet {
        
        // Cells
        [System.Runtime.InteropServices.DispIdAttribute(238)]
        Microsoft.Office.Interop.Graph.Range Cells {
            // The Range comes back marshaled as the declared interface, so callers get a typed
            // Range and can index it directly, as in cells[2, 3] for one cell, with no cast in
            // between.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(238)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// A single data point that exposes only its border and fill. Instances come only from COM, for
    /// example by casting an object returned from another call; that cast queries the object for
    /// this GUID and throws InvalidCastException if it is not supported.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000208F1-0000-0000-C000-000000000046")]
    public interface Point {
        
        // Border
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        Microsoft.Office.Interop.Graph.Border Border {
            // The border object is returned as a typed interface pointer; each read of this
            // property is one Invoke with DispId 128, so keep the result in a local when it is
            // used several times.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(128)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Fill
        [System.Runtime.InteropServices.DispIdAttribute(1663)]
        Microsoft.Office.Interop.Graph.ChartFillFormat Fill {
            // Fill returns the ChartFillFormat declared above, whose only member reads the fill
            // type, so point.Fill.Type costs two Invoke round trips: one here with DispId 1663 and
            // one for Type with DispId 108.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(1663)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// DispatchInterface Points
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000208F2-0000-0000-C000-000000000046")]
    public interface Points : System.Collections.IEnumerable {
        
        // Count
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            // Each read of Count is a separate Invoke, so a loop bound taken once can go stale if
            // points change meanwhile. Enumeration goes through the GetEnumerator below: DispId -4
            // returns the server's IEnumVARIANT, and the custom marshaler wraps it as a managed
            // IEnumerator so foreach works; the new modifier hides the inherited IEnumerable
            // method so this declaration is the one that binds.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(118)]
            get;
        }
        
        // _NewEnum
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// DispatchInterface Range
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("00024727-0000-0000-C000-000000000046")]
    public interface Range : System.Collections.IEnumerable {
        
        // _Default
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("_Default")]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RowIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ColumnIndex] {
            // RowIndex and ColumnIndex are sent as VARIANTs, so range[2, 3] boxes both ints and
            // hands back the cell's content boxed in object. Callers check its runtime type before
            // converting it, and either index can be System.Type.Missing to leave it unspecified.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The assigned value is also sent as a VARIANT, so range[1, 1] = 4.5 arrives as a
            // double and range[1, 1] = "Q1" as a BSTR; the indices marshal exactly as in the
            // getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.OptionalAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
    
    /// <summary>
    /// One plotted series whose axis group and chart type can be read and set. Points is declared
    /// to return IDispatch as object, so its result needs a cast to Point or Points before typed
    /// members can be used, and that cast queries for the target interface's GUID.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000208F0-0000-0000-C000-000000000046")]
    public interface Series {
        
        // AxisGroup
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        Microsoft.Office.Interop.Graph.XlAxisGroup AxisGroup {
            // The value arrives as XlAxisGroup's underlying int: 1 maps to xlPrimary and 2 to
            // xlSecondary, and any other number still comes back as an unnamed enum value rather
            // than failing.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            get;
            // The setter passes the int straight into Invoke with no range check on the managed
            // side, so a value outside XlAxisGroup reaches the server unchanged and any error is
            // raised from there.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            set;
        }
        
        // Points
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Points([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        // ChartType
        [System.Runtime.InteropServices.DispIdAttribute(1400)]
        Microsoft.Office.Interop.Graph.XlChartType ChartType {
            // Uses the same DispId 1400 as Chart.ChartType, but this one is invoked on a series
            // object, not on the chart.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(1400)]
            get;
            // The XlChartType value goes out as its underlying integer; nothing on the managed
            // side checks it against the enum's members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(1400)]
            set;
        }
    }
    
    /// <summary>
    /// DispatchInterface SeriesCollection
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000208EF-0000-0000-C000-000000000046")]
    public interface SeriesCollection : System.Collections.IEnumerable {
        
        // Count
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            // A SeriesCollection is obtained by casting the object from Chart.SeriesCollection
            // called with its Index omitted; once cast, Count and foreach work as they do on
            // Points. Each Count read is one Invoke with DispId 118.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(118)]
            get;
        }
        
        // _NewEnum
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
#pragma warning restore 1591
