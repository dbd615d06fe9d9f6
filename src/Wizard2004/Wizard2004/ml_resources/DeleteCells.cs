/*
 * Serves one dialog's layout values and captions from embedded resources. The first read of
 * ResourceManager creates a manager from the name returned by TP7Ar1B5Wvj(199606) and this class's
 * assembly, then caches it in a static field. Each property gets its resource key from TP7Ar1B5Wvj
 * with a fixed number, looks it up under the shared Culture value, and casts the result to the
 * control property's type. Some properties reach the manager directly, some through
 * GetResourceObject and some through GetResourceManager. All three paths end in the same cached
 * manager and the same GetObject call.
 */
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Wizard2004.ml_resources;

namespace Wizard2004.ml_resources {
  /// <summary>
  /// Holds only static members. Callers read values straight off the type, and every lookup shares
  /// the cached manager and culture below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  public class DeleteCells {
    /// <summary>
    /// Stays null until the first ResourceManager read. After that, every property reuses this one
    /// instance.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Stays null unless Culture is set. A null culture makes ResourceManager resolve against the
    /// thread's CurrentUICulture at each lookup, so a null value follows the UI culture as it
    /// changes.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// Internal, so only code in this assembly can create an instance. No member needs an instance,
    /// because all lookups are static.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeleteCells() {
      R7gtWuP3Rlx079rC5nt.flYGP8PZs9WGfn1WaP3.IxcvdBXzsxxru();
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The manager is created lazily on first use. No lock is taken, so two threads reading at
        // the same moment may each build a manager, and the later assignment is the one kept.
        if (object.ReferenceEquals(DeleteCells.resourceMan, null)) {
          // Binding to this type's assembly means lookups search that assembly's embedded
          // resources, plus any satellite assemblies for the requested culture.
          global::System.Resources.ResourceManager res = new global::System.Resources.ResourceManager(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199606), typeof(global::Wizard2004.ml_resources.DeleteCells).Assembly);
          DeleteCells.resourceMan = res;
        }

        return DeleteCells.resourceMan;
      }
    }

    /// <summary>
    /// The value is static, so setting it changes the culture for every later read of every
    /// property in the process. It does not change values that callers have already read.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return resourceCulture;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        resourceCulture = value;
      }
    }

    /// <summary>
    /// GetObject returns null when the key is missing. Unboxing null to AnchorStyles then throws
    /// NullReferenceException, so a missing layout entry fails here rather than falling back to a
    /// default.
    /// </summary>
    public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199704), resourceCulture);
        return (global::System.Windows.Forms.AnchorStyles)(obj);
      }
    }

    public static global::System.Windows.Forms.FlatStyle buttonCancel_FlatStyle {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199746), resourceCulture);
        return (global::System.Windows.Forms.FlatStyle)(obj);
      }
    }

    public static global::System.Drawing.Point buttonCancel_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199794), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    /// <summary>
    /// Goes through GetResourceObject instead of calling GetObject directly. The result is
    /// identical: the same manager, key type and culture reach the same call.
    /// </summary>
    public static global::System.Drawing.Size buttonCancel_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199840), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    /// <summary>
    /// The stored value must be a boxed int exactly. A boxed long or string, for example, throws
    /// InvalidCastException on this unboxing.
    /// </summary>
    public static int buttonCancel_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199878), resourceCulture);
        return ((int)(obj));
      }
    }

    /// <summary>
    /// Text values use GetString, which returns null for a missing key instead of throwing. It
    /// throws InvalidOperationException if the entry exists but is not a string.
    /// </summary>
    public static string buttonCancel_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199924), resourceCulture);
      }
    }

    /// <summary>
    /// GetResourceManager returns the cached manager typed as object, so it is cast back before
    /// use. Reading it still triggers lazy creation on first access.
    /// </summary>
    public static global::System.Windows.Forms.AnchorStyles buttonOK_Anchor {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199962), resourceCulture);
        return ((global::System.Windows.Forms.AnchorStyles)(obj));
      }
    }

    public static global::System.Windows.Forms.FlatStyle buttonOK_FlatStyle {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Another call through GetResourceObject. FlatStyle is an enum, so the boxed value must be
        // of that enum type or its underlying int for the unboxing to succeed.
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(199996), resourceCulture);
        return ((global::System.Windows.Forms.FlatStyle)(obj));
      }
    }

    public static global::System.Drawing.Point buttonOK_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200036), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size buttonOK_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200074), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int buttonOK_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200104), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string buttonOK_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200142), resourceCulture);
      }
    }

    /// <summary>
    /// A bool unboxing needs a boxed bool. A stored string such as "True" would throw
    /// InvalidCastException instead of being parsed.
    /// </summary>
    public static bool label1_AutoSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200172), resourceCulture);
        return ((bool)(obj));
      }
    }

    public static global::System.Drawing.Point label1_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200206), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    /// <summary>
    /// Size and Point are value types, so a missing entry fails on unboxing here as well, as
    /// described for the anchor values.
    /// </summary>
    public static global::System.Drawing.Size label1_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200240), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int label1_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200266), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string label1_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200300), resourceCulture);
      }
    }

    /// <summary>
    /// panel1 has location, size and tab index entries but no AutoSize or Text entry in this class.
    /// </summary>
    public static global::System.Drawing.Point panel1_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200326), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size panel1_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Reaches the manager through GetResourceManager and a cast, which ends in the same
        // GetObject call as the direct path.
        object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200360), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int panel1_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200386), resourceCulture);
        return ((int)(obj));
      }
    }

    /// <summary>
    /// These radio-button entries follow the same layout as label1: AutoSize, Location, Size,
    /// TabIndex and Text, each under its own key.
    /// </summary>
    public static bool rbEntireColumn_AutoSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200420), resourceCulture);
        return ((bool)(obj));
      }
    }

    public static global::System.Drawing.Point rbEntireColumn_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Routed through GetResourceObject. The Point unboxing rules are the same as for the
        // direct calls above.
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200470), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size rbEntireColumn_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200520), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int rbEntireColumn_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200562), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string rbEntireColumn_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200612), resourceCulture);
      }
    }

    /// <summary>
    /// A missing or non-bool entry fails as described for label1_AutoSize.
    /// </summary>
    public static bool rbEntireRow_AutoSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200654), resourceCulture);
        return ((bool)(obj));
      }
    }

    public static global::System.Drawing.Point rbEntireRow_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200698), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size rbEntireRow_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200742), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int rbEntireRow_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200778), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string rbEntireRow_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // A string read through GetResourceManager. It behaves like the other Text properties:
        // null when missing, InvalidOperationException when the entry is not a string.
        return ((global::System.Resources.ResourceManager)(GetResourceManager())).GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200822), resourceCulture);
      }
    }

    public static bool rbShiftCellsLeft_AutoSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200858), resourceCulture);
        return ((bool)(obj));
      }
    }

    public static global::System.Drawing.Point rbShiftCellsLeft_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Uses the GetResourceManager path. Only the route to the cached manager differs from
        // rbEntireRow_Location.
        object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200912), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size rbShiftCellsLeft_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(200966), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int rbShiftCellsLeft_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The int unboxing happens after GetResourceObject returns, so a type mismatch surfaces in
        // this getter, not in the helper.
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201012), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string rbShiftCellsLeft_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201066), resourceCulture);
      }
    }

    public static bool rbShiftCellsUp_AutoSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201112), resourceCulture);
        return ((bool)(obj));
      }
    }

    public static global::System.Drawing.Point rbShiftCellsUp_Location {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201162), resourceCulture);
        return ((global::System.Drawing.Point)(obj));
      }
    }

    public static global::System.Drawing.Size rbShiftCellsUp_Size {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Same helper path as rbEntireColumn_Size. Each property evaluates its key afresh on every
        // read, because nothing caches the looked-up values.
        object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201212), resourceCulture);
        return ((global::System.Drawing.Size)(obj));
      }
    }

    public static int rbShiftCellsUp_TabIndex {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The value is looked up again on every read, so changing Culture between two reads can
        // give different tab indices.
        object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201254), resourceCulture);
        return ((int)(obj));
      }
    }

    public static string rbShiftCellsUp_Text {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(201304), resourceCulture);
      }
    }

    /// <summary>
    /// Takes untyped arguments and casts each one. The manager must be a ResourceManager, the name
    /// a string, and the culture a CultureInfo or null, or an InvalidCastException is thrown. A
    /// null manager causes a NullReferenceException on the GetObject call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object manager, object name, object culture) {
      return ((global::System.Resources.ResourceManager)(manager)).GetObject(((string)(name)), ((global::System.Globalization.CultureInfo)(culture)));
    }

    /// <summary>
    /// Returns the same instance as the ResourceManager property, only typed as object. Calling it
    /// creates the manager if no property has been read yet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceManager() {
      return ResourceManager;
    }
  }
}
