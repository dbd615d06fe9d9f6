namespace Wizard2004.ml_resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ColorSelectionCtrl {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ColorSelectionCtrl() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.Controls.ColorSelectionCtrl", typeof(ColorSelectionCtrl).Assembly);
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
        
        public static System.Drawing.Point checkBox2_Location {
            get {
                object obj = ResourceManager.GetObject("checkBox2.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size checkBox2_Size {
            get {
                object obj = ResourceManager.GetObject("checkBox2.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int checkBox2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBox2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string checkBox2_Text {
            get {
                return ResourceManager.GetString("checkBox2.Text", resourceCulture);
            }
        }
        
        public static System.Windows.Forms.DockStyle colorOptionsHeader_Dock {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static bool colorOptionsHeader_Enabled {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.Enabled", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point colorOptionsHeader_Location {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size colorOptionsHeader_Size {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int colorOptionsHeader_TabIndex {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static bool colorOptionsHeader_Visible {
            get {
                object obj = ResourceManager.GetObject("colorOptionsHeader.Visible", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Windows.Forms.DockStyle groupBox2_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static System.Drawing.Point groupBox2_Location {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupBox2_Size {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBox2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBox2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
