namespace SecurityLibrary.ml_resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UpdateLincense {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UpdateLincense() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SecurityLibrary.UpdateLincense", typeof(UpdateLincense).Assembly);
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
        
        public static System.Drawing.Point btnCancel_Location {
            get {
                object obj = ResourceManager.GetObject("btnCancel.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size btnCancel_Size {
            get {
                object obj = ResourceManager.GetObject("btnCancel.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int btnCancel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("btnCancel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string btnCancel_Text {
            get {
                return ResourceManager.GetString("btnCancel.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point btnOK_Location {
            get {
                object obj = ResourceManager.GetObject("btnOK.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size btnOK_Size {
            get {
                object obj = ResourceManager.GetObject("btnOK.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int btnOK_TabIndex {
            get {
                object obj = ResourceManager.GetObject("btnOK.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string btnOK_Text {
            get {
                return ResourceManager.GetString("btnOK.Text", resourceCulture);
            }
        }
        
        public static bool label1_AutoSize {
            get {
                object obj = ResourceManager.GetObject("label1.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }

        public static System.Drawing.Font label1_Font {
            get {
                object obj = ResourceManager.GetObject("label1.Font", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        public static System.Drawing.Point label1_Location {
            get {
                object obj = ResourceManager.GetObject("label1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size label1_Size {
            get {
                object obj = ResourceManager.GetObject("label1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int label1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("label1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string label1_Text {
            get {
                return ResourceManager.GetString("label1.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point pictureLogo_Location {
            get {
                object obj = ResourceManager.GetObject("pictureLogo.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }

        public static System.Windows.Forms.Padding pictureLogo_Margin {
            get {
                object obj = ResourceManager.GetObject("pictureLogo.Margin", resourceCulture);
                return ((System.Windows.Forms.Padding)(obj));
            }
        }

        public static System.Drawing.Size pictureLogo_Size {
            get {
                object obj = ResourceManager.GetObject("pictureLogo.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static System.Windows.Forms.PictureBoxSizeMode pictureLogo_SizeMode {
            get {
                object obj = ResourceManager.GetObject("pictureLogo.SizeMode", resourceCulture);
                return ((System.Windows.Forms.PictureBoxSizeMode)(obj));
            }
        }
        
        public static int pictureLogo_TabIndex {
            get {
                object obj = ResourceManager.GetObject("pictureLogo.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static bool radioActivate_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioActivate.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Font radioActivate_Font {
            get {
                object obj = ResourceManager.GetObject("radioActivate.Font", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        public static System.Drawing.Point radioActivate_Location {
            get {
                object obj = ResourceManager.GetObject("radioActivate.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioActivate_Size {
            get {
                object obj = ResourceManager.GetObject("radioActivate.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioActivate_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioActivate.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioActivate_Text {
            get {
                return ResourceManager.GetString("radioActivate.Text", resourceCulture);
            }
        }
        
        public static bool radioRegistration_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Font radioRegistration_Font {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.Font", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        public static System.Windows.Forms.ImeMode radioRegistration_ImeMode {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.ImeMode", resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point radioRegistration_Location {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioRegistration_Size {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioRegistration_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioRegistration.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioRegistration_Text {
            get {
                return ResourceManager.GetString("radioRegistration.Text", resourceCulture);
            }
        }

        public static System.Windows.Forms.AnchorStyles textBoxSN_Anchor {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }

        public static bool textBoxSN_AutoSize {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }

        public static System.Drawing.Font textBoxSN_Font {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.Font", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        public static System.Drawing.Point textBoxSN_Location {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size textBoxSN_Size {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int textBoxSN_TabIndex {
            get {
                object obj = ResourceManager.GetObject("textBoxSN.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string textBoxSN_Text {
            get {
                return ResourceManager.GetString("textBoxSN.Text", resourceCulture);
            }
        }
    }
}
