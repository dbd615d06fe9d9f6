namespace Wizard2004.ml_resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class NumberFormatEditorDlg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NumberFormatEditorDlg() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.NumberFormatEditorDlg", typeof(NumberFormatEditorDlg).Assembly);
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
        
        public static bool chbUseDefault_AutoSize {
            get {
                object obj = ResourceManager.GetObject("chbUseDefault.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Point chbUseDefault_Location {
            get {
                object obj = ResourceManager.GetObject("chbUseDefault.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size chbUseDefault_Size {
            get {
                object obj = ResourceManager.GetObject("chbUseDefault.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int chbUseDefault_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chbUseDefault.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string chbUseDefault_Text {
            get {
                return ResourceManager.GetString("chbUseDefault.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point numberFormatEditor1_Location {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size numberFormatEditor1_Size {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int numberFormatEditor1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("numberFormatEditor1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
