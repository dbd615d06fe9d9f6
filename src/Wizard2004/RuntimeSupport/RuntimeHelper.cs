/*
 * Holds empty hooks: the instance constructor forwards to InitializeInstance, which does nothing,
 * and the static constructor and EnsureLoaded are empty as well.
 */
namespace RuntimeSupport {
    using System.Runtime.CompilerServices;
    using System.Reflection.Emit;
using System.Xml.Serialization;

    internal partial class RuntimeHelper {
        private static bool flag;

        /// <summary>
        /// Calling EnsureLoaded runs the static constructor first, because a class with an explicit
        /// static constructor is initialized before its first static member is used; NoInlining
        /// keeps the call in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureLoaded() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeHelper() {
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeHelper() {
        }

        /// <summary>
        /// The per-instance start-up call; an instance needs nothing prepared.
        /// </summary>
        private static void InitializeInstance(RuntimeHelper instance) {
        }
    }
}
