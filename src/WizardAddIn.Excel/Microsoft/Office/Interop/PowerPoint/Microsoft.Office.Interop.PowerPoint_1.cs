/*
 * Declares PowerPoint's presentation collection with only its Count property.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("91493462-5A91-11CF-8700-00AA0060263B"), TypeIdentifier, DefaultMember("Item")]
    public interface Presentations : Microsoft.Office.Interop.PowerPoint.Collection
    {
        /// <summary>
        /// Count is zero when no presentation is open, so check it before reaching into the
        /// collection.
        /// </summary>
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
