#pragma warning disable 1591

namespace Microsoft.Office.Interop.Graph {
    
    
    /// <summary>
    /// DispatchInterface Chart
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("000208FB-0000-0000-C000-000000000046")]
    public interface Chart {
        
        // Application
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Microsoft.Office.Interop.Graph.Application Application {
            // Application is returned as a typed interface pointer, so chart.Application needs no
            // cast; like every member here, it binds by DispId through IDispatch.Invoke.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(148)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        // Axes
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Axes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AxisGroup);
        
        // HasAxis
        [System.Runtime.CompilerServices.IndexerNameAttribute("HasAxis")]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2] {
            // The HasAxis indexer reads through DispId 52 with two optional VARIANT indices, which
            // C# writes as chart[index1, index2]. An enum boxed into either index travels as its
            // integer code; for example XlAxisType.xlValue goes out as 2. The result comes back as
            // object, so callers convert it before using it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // On assignment, the new value is sent as a further VARIANT alongside the two indices;
            // pass System.Type.Missing for an index to leave it unspecified.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.OptionalAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        // HasLegend
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        bool HasLegend {
            // HasLegend is declared as bool, so the server's boolean VARIANT is converted for the
            // getter and back again for the setter, with no boxing by the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            get;
            // Setting HasLegend is a single Invoke with DispId 53. Nothing is cached on the
            // managed side, so the next read asks the server again.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            set;
        }
        
        // SeriesCollection
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SeriesCollection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        // ChartType
        [System.Runtime.InteropServices.DispIdAttribute(1400)]
        Microsoft.Office.Interop.Graph.XlChartType ChartType {
            // Invoked on the chart object; Series.ChartType shares DispId 1400 but is invoked on a
            // series object instead.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(1400)]
            get;
            // The XlChartType value is sent as its underlying integer, with no managed-side check
            // against the enum's members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(1400)]
            set;
        }
    }
    
    /// <summary>
    /// Specifies the axis group (primary or secondary)
    /// </summary>
    public enum XlAxisGroup {
        
        // Value 1
        xlPrimary = 1,
        
        // Value 2
        xlSecondary = 2,
    }
    
    /// <summary>
    /// Specifies axis type
    /// </summary>
    public enum XlAxisType {
        
        // Value 1
        xlCategory = 1,
        
        // Value 3
        xlSeriesAxis = 3,
        
        // Value 2
        xlValue = 2,
    }
    
    /// <summary>
    /// Specifies whether an axis uses a linear or a logarithmic scale
    /// </summary>
    public enum XlScaleType {
        
        // Value -4132
        xlScaleLinear = -4132,
        
        // Value -4133
        xlScaleLogarithmic = -4133,
    }
    
    /// <summary>
    /// Specifies where tick-mark labels appear on an axis
    /// </summary>
    public enum XlTickLabelPosition {
        
        // Value -4127
        xlTickLabelPositionHigh = -4127,
        
        // Value -4134
        xlTickLabelPositionLow = -4134,
        
        // Value 4
        xlTickLabelPositionNextToAxis = 4,
        
        // Value -4142
        xlTickLabelPositionNone = -4142,
    }
    
    /// <summary>
    /// Specifies the position of tick marks on a chart axis
    /// </summary>
    public enum XlTickMark {
        
        // Value 4
        xlTickMarkCross = 4,
        
        // Value 2
        xlTickMarkInside = 2,
        
        // Value -4142
        xlTickMarkNone = -4142,
        
        // Value 3
        xlTickMarkOutside = 3,
    }
}
#pragma warning restore 1591
