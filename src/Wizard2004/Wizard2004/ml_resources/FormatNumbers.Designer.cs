namespace Wizard2004.ml_resources {
    using System.Windows.Forms;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FormatNumbers {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatNumbers() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.FormatNumbers", typeof(FormatNumbers).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Anchor", resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonCancel_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonCancel_Location {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonCancel_Size {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonCancel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonCancel_Text {
            get {
                return ResourceManager.GetString("buttonCancel.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonOK_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Anchor", resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonOK_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonOK.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonOK_Location {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonOK_Size {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonOK_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonOK.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonOK_Text {
            get {
                return ResourceManager.GetString("buttonOK.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonOptions_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonOptions.Anchor", resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonOptions_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonOptions.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonOptions_Location {
            get {
                object obj = ResourceManager.GetObject("buttonOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonOptions_Size {
            get {
                object obj = ResourceManager.GetObject("buttonOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonOptions_Text {
            get {
                return ResourceManager.GetString("buttonOptions.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBoxNF_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxNF.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxNF_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxNF.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxNF_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxNF.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxNF_Text {
            get {
                return ResourceManager.GetString("groupBoxNF.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBoxType_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxType.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxType_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxType.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxType_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxType.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxType_Text {
            get {
                return ResourceManager.GetString("groupBoxType.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point listBoxTypes_Location {
            get {
                object obj = ResourceManager.GetObject("listBoxTypes.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size listBoxTypes_Size {
            get {
                object obj = ResourceManager.GetObject("listBoxTypes.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int listBoxTypes_TabIndex {
            get {
                object obj = ResourceManager.GetObject("listBoxTypes.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point numberFormatEditor_Location {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size numberFormatEditor_Size {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int numberFormatEditor_TabIndex {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
