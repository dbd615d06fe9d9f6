/*
 * Declares the Office tools smart-tag collection, which can be enumerated and disposed and has
 * batch-initialisation brackets.
 */
namespace Microsoft.Office.Tools
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, Guid("30a90086-8c89-4e19-8299-47765d808408"), TypeIdentifier, DefaultMember("Item")]
    public interface SmartTagCollection : IEnumerable, IDisposable
    {
        /// <summary>
        /// Call BeginInit before EndInit.
        /// </summary>
        void BeginInit();
        void EndInit();
    }
}
