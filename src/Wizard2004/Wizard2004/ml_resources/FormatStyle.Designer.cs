#pragma warning disable 1591

namespace Wizard2004.ml_resources {
    // Этот класс был автоматически создан системой StronglyTypedResourceBuilder
    // с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FormatStyle {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatStyle() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.FormatStyle", typeof(FormatStyle).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   выполняемых обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Windows.Forms.DockStyle borderOptions_Dock {
            get {
                object obj = ResourceManager.GetObject("borderOptions.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point borderOptions_Location {
            get {
                object obj = ResourceManager.GetObject("borderOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size borderOptions_Size {
            get {
                object obj = ResourceManager.GetObject("borderOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int borderOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("borderOptions.TabIndex", resourceCulture);
                return ((int)(obj));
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
        
        public static global::System.Windows.Forms.DockStyle checkBoxAutoColor_Dock {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoColor.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point checkBoxAutoColor_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoColor.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding checkBoxAutoColor_Padding {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoColor.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size checkBoxAutoColor_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoColor.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int checkBoxAutoColor_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoColor.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string checkBoxAutoColor_Text {
            get {
                return ResourceManager.GetString("checkBoxAutoColor.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle checkBoxAutoPattern_Dock {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoPattern.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point checkBoxAutoPattern_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoPattern.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding checkBoxAutoPattern_Padding {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoPattern.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size checkBoxAutoPattern_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoPattern.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int checkBoxAutoPattern_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoPattern.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string checkBoxAutoPattern_Text {
            get {
                return ResourceManager.GetString("checkBoxAutoPattern.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle colorOptions_Dock {
            get {
                object obj = ResourceManager.GetObject("colorOptions.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point colorOptions_Location {
            get {
                object obj = ResourceManager.GetObject("colorOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding colorOptions_Padding {
            get {
                object obj = ResourceManager.GetObject("colorOptions.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size colorOptions_Size {
            get {
                object obj = ResourceManager.GetObject("colorOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int colorOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("colorOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupBoxPreview_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBoxPreview.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBoxPreview_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxPreview.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding groupBoxPreview_Padding {
            get {
                object obj = ResourceManager.GetObject("groupBoxPreview.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxPreview_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxPreview.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxPreview_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxPreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxPreview_Text {
            get {
                return ResourceManager.GetString("groupBoxPreview.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupC_Dock {
            get {
                object obj = ResourceManager.GetObject("groupC.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupC_Location {
            get {
                object obj = ResourceManager.GetObject("groupC.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding groupC_Padding {
            get {
                object obj = ResourceManager.GetObject("groupC.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupC_Size {
            get {
                object obj = ResourceManager.GetObject("groupC.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupC_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupC.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupC_Text {
            get {
                return ResourceManager.GetString("groupC.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupPatterns_Dock {
            get {
                object obj = ResourceManager.GetObject("groupPatterns.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupPatterns_Location {
            get {
                object obj = ResourceManager.GetObject("groupPatterns.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding groupPatterns_Padding {
            get {
                object obj = ResourceManager.GetObject("groupPatterns.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupPatterns_Size {
            get {
                object obj = ResourceManager.GetObject("groupPatterns.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupPatterns_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupPatterns.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupPatterns_Text {
            get {
                return ResourceManager.GetString("groupPatterns.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle panel1_Dock {
            get {
                object obj = ResourceManager.GetObject("panel1.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point panel1_Location {
            get {
                object obj = ResourceManager.GetObject("panel1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size panel1_Size {
            get {
                object obj = ResourceManager.GetObject("panel1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int panel1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panel1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle panelPreview_Dock {
            get {
                object obj = ResourceManager.GetObject("panelPreview.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point panelPreview_Location {
            get {
                object obj = ResourceManager.GetObject("panelPreview.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size panelPreview_Size {
            get {
                object obj = ResourceManager.GetObject("panelPreview.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int panelPreview_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panelPreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle patternOptions_Dock {
            get {
                object obj = ResourceManager.GetObject("patternOptions.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point patternOptions_Location {
            get {
                object obj = ResourceManager.GetObject("patternOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding patternOptions_Padding {
            get {
                object obj = ResourceManager.GetObject("patternOptions.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size patternOptions_Size {
            get {
                object obj = ResourceManager.GetObject("patternOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int patternOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("patternOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
#pragma warning restore 1591
