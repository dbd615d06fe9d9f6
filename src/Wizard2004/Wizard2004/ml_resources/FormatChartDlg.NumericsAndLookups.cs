/*
 * Exposes typed layout resources (Point, Size and int values) as static properties of this partial
 * class. Each getter builds a resource key by passing its own fixed integer to TP7Ar1B5Wvj. It
 * then hands that key, the shared ResourceManager and resourceCulture to GetResourceObject and
 * unboxes the returned object to the property's type. GetResourceObject and GetResourceString take
 * plain object arguments and cast them back to ResourceManager, string and CultureInfo before
 * calling the library lookup, so every getter shown goes through one manager and one culture
 * field.
 */
namespace Wizard2004.ml_resources {
    
    
    public partial class FormatChartDlg {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size upDownVerticalValue_Size {
            // NoInlining stops the JIT from folding this getter into its callers, so every read is
            // a real call into the resource lookup; each accessor and helper in this part carries
            // the same attribute.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The integer passed to TP7Ar1B5Wvj is what selects this property's resource key.
                // Each property here uses a different argument, so copying a getter without
                // changing it would return another entry's value.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417576), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                // Unboxing requires the stored object to be exactly a Size. A missing key yields
                // null and throws NullReferenceException here, while an entry of another type
                // throws InvalidCastException.
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        public static int upDownVerticalValue_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Same lookup pattern as the Size getter above, differing only in the integer used
                // to form the key and the target type.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417628), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                // Unboxing to int succeeds only for a boxed Int32; a resource stored as a long or
                // as a string throws InvalidCastException rather than converting.
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point wizNumericCompValue_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If this key were swapped with a Size property's key, the Point unbox below would
                // throw, because the resource's runtime type would not match.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417688), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                // Point is a value type, so a null result from a missing entry cannot be unboxed
                // and throws instead of returning a default position.
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size wizNumericCompValue_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Size lookups all funnel through the same GetResourceObject helper, so a change
                // to the manager or culture affects these and the Point and int getters alike.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417748), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        public static int wizNumericCompValue_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The int getters differ from the Point and Size getters only in the cast applied
                // to the shared helper's result.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417800), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point wizNumericGrowthValue_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Key argument and target type must stay paired: this argument must name a
                // resource whose runtime type is Point.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417860), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size wizNumericGrowthValue_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417924), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        public static int wizNumericGrowthValue_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Reads with resourceCulture, so the value comes from that culture's resource set
                // or, failing that, from the library's fallback chain.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417980), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point wizNumericShareValue_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Reads through the same shared ResourceManager as every other getter here, with
                // this property's own key argument.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(418044), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size wizNumericShareValue_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(418106), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        public static int wizNumericShareValue_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Like the other int getters, this returns the raw stored number without range
                // checks.
                object obj = global::Wizard2004.ml_resources.FormatChartDlg.GetResourceObject(global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(418160), global::Wizard2004.ml_resources.FormatChartDlg.resourceCulture);
                return ((int)(obj));
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue() {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse() {
            return false;
        }
        
        /// <summary>
        /// Untyped wrapper around ResourceManager.GetObject: the getters pass the manager, key and
        /// culture as object, and the casts inside restore the real types.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name, object culture) {
            // A null culture makes ResourceManager use the current UI culture. A key not found
            // along the fallback chain returns null, and the typed getters then fail when unboxing
            // it. A null name makes GetObject throw ArgumentNullException, and a non-string name
            // fails the string cast.
            return ((global::System.Resources.ResourceManager)(manager)).GetObject(((string)(name)), ((global::System.Globalization.CultureInfo)(culture)));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceManager() {
            // Returns the same manager instance the getters use, typed as object so it can be
            // passed straight to GetResourceObject or GetResourceString.
            return global::Wizard2004.ml_resources.FormatChartDlg.ResourceManager;
        }
        
        /// <summary>
        /// Same casting scheme as GetResourceObject, but routed to GetString for text entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object manager, object name, object culture) {
            // Unlike GetObject, GetString throws InvalidOperationException when the entry exists
            // but is not a string. A missing key still returns null.
            return ((global::System.Resources.ResourceManager)(manager)).GetString(((string)(name)), ((global::System.Globalization.CultureInfo)(culture)));
        }
    }
}
