namespace Wizard2004.ml_resources {
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [CompilerGeneratedAttribute()]
    public class InsertCells {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
        [MethodImpl(MethodImplOptions.NoInlining)]
internal InsertCells() {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Wizard2004.ml_resources.InsertCells", typeof(InsertCells).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Windows.Forms.FlatStyle buttonCancel_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point buttonCancel_Location {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size buttonCancel_Size {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int buttonCancel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string buttonCancel_Text {
            get {
                return ResourceManager.GetString("buttonCancel.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Windows.Forms.AnchorStyles buttonOK_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Windows.Forms.FlatStyle buttonOK_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonOK.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point buttonOK_Location {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size buttonOK_Size {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int buttonOK_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonOK.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string buttonOK_Text {
            get {
                return ResourceManager.GetString("buttonOK.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static bool label1_AutoSize {
            get {
                object obj = ResourceManager.GetObject("label1.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point label1_Location {
            get {
                object obj = ResourceManager.GetObject("label1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size label1_Size {
            get {
                object obj = ResourceManager.GetObject("label1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int label1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("label1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string label1_Text {
            get {
                return ResourceManager.GetString("label1.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point panel1_Location {
            get {
                object obj = ResourceManager.GetObject("panel1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size panel1_Size {
            get {
                object obj = ResourceManager.GetObject("panel1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int panel1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panel1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static bool rbEntireColumn_AutoSize {
            get {
                object obj = ResourceManager.GetObject("rbEntireColumn.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point rbEntireColumn_Location {
            get {
                object obj = ResourceManager.GetObject("rbEntireColumn.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size rbEntireColumn_Size {
            get {
                object obj = ResourceManager.GetObject("rbEntireColumn.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int rbEntireColumn_TabIndex {
            get {
                object obj = ResourceManager.GetObject("rbEntireColumn.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string rbEntireColumn_Text {
            get {
                return ResourceManager.GetString("rbEntireColumn.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static bool rbEntireRow_AutoSize {
            get {
                object obj = ResourceManager.GetObject("rbEntireRow.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point rbEntireRow_Location {
            get {
                object obj = ResourceManager.GetObject("rbEntireRow.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size rbEntireRow_Size {
            get {
                object obj = ResourceManager.GetObject("rbEntireRow.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int rbEntireRow_TabIndex {
            get {
                object obj = ResourceManager.GetObject("rbEntireRow.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string rbEntireRow_Text {
            get {
                return ResourceManager.GetString("rbEntireRow.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static bool rbShiftCellsDown_AutoSize {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsDown.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point rbShiftCellsDown_Location {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsDown.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size rbShiftCellsDown_Size {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsDown.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int rbShiftCellsDown_TabIndex {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsDown.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string rbShiftCellsDown_Text {
            get {
                return ResourceManager.GetString("rbShiftCellsDown.Text", resourceCulture);
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static bool rbShiftCellsRight_AutoSize {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsRight.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Point rbShiftCellsRight_Location {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsRight.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static System.Drawing.Size rbShiftCellsRight_Size {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsRight.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static int rbShiftCellsRight_TabIndex {
            get {
                object obj = ResourceManager.GetObject("rbShiftCellsRight.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        [DebuggerNonUserCodeAttribute()]
        [CompilerGeneratedAttribute()]
public static string rbShiftCellsRight_Text {
            get {
                return ResourceManager.GetString("rbShiftCellsRight.Text", resourceCulture);
            }
        }
    }
}
