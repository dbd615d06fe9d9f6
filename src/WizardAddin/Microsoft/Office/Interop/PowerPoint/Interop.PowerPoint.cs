#pragma warning disable 1591

namespace Microsoft.Office.Interop.PowerPoint {
    
    
    /// <summary>
    /// FullName and Name are read-only, and Loaded is the only member that can be written.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("91493461-5A91-11CF-8700-00AA0060263B")]
    public interface AddIn {
        
        // FullName
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        string FullName {
            // FullName is returned as a BSTR converted to a managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Name
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        string Name {
            // Name uses the same BSTR conversion as FullName, under DispId 2004.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        // Loaded
        [System.Runtime.InteropServices.DispIdAttribute(2008)]
        Microsoft.Office.Core.MsoTriState Loaded {
            // Loaded comes back as an MsoTriState value carried as its underlying integer.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(2008)]
            get;
            // Writing Loaded sends the MsoTriState integer to the server, which decides whether
            // the change succeeds.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(2008)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Enumeration uses DispId -4: the marshaler wraps the server's IEnumVARIANT as an IEnumerator,
    /// so foreach yields objects that callers cast to AddIn.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("91493460-5A91-11CF-8700-00AA0060263B")]
    public interface AddIns : Microsoft.Office.Interop.PowerPoint.Collection {
        
        // _NewEnum
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The default member, DispId 0, is an indexer that takes an int position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("9149347C-5A91-11CF-8700-00AA0060263B")]
    public interface Adjustments {
        
        // _Default
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        float this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            // The getter returns the value at Index as a float.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
            // The setter writes a float at Index in one COM call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
#pragma warning restore 1591
