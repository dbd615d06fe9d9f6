namespace Wizard2004.ml_resources {
    /// <summary>
    ///   指定された型を強く使う、リソースのルックアップなどを行うためのリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルド直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TimeLineStyleCtrl {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TimeLineStyleCtrl() {
        }
        
        /// <summary>
        ///   このクラスで使われているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalneVia.Charting.TimeLineStyleCtrl", typeof(TimeLineStyleCtrl).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        public static global::System.Windows.Forms.DockStyle chkBoxAutocolor_Dock {
            get {
                object obj = ResourceManager.GetObject("chkBoxAutocolor.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point chkBoxAutocolor_Location {
            get {
                object obj = ResourceManager.GetObject("chkBoxAutocolor.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding chkBoxAutocolor_Padding {
            get {
                object obj = ResourceManager.GetObject("chkBoxAutocolor.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size chkBoxAutocolor_Size {
            get {
                object obj = ResourceManager.GetObject("chkBoxAutocolor.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int chkBoxAutocolor_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chkBoxAutocolor.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string chkBoxAutocolor_Text {
            get {
                return ResourceManager.GetString("chkBoxAutocolor.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle colorOptions1_Dock {
            get {
                object obj = ResourceManager.GetObject("colorOptions1.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point colorOptions1_Location {
            get {
                object obj = ResourceManager.GetObject("colorOptions1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size colorOptions1_Size {
            get {
                object obj = ResourceManager.GetObject("colorOptions1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int colorOptions1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("colorOptions1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point endMarkerStyleOptions_Location {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("endMarkerStyleOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size endMarkerStyleOptions_Size {
            get {
                object obj = ResourceManager.GetObject("endMarkerStyleOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int endMarkerStyleOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("endMarkerStyleOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupBox1_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBox1.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBox1_Location {
            get {
                object obj = ResourceManager.GetObject("groupBox1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBox1_Size {
            get {
                object obj = ResourceManager.GetObject("groupBox1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBox1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBox1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBox1_Text {
            get {
                return ResourceManager.GetString("groupBox1.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupBox2_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBox2_Location {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBox2_Size {
            get {
                object obj = ResourceManager.GetObject("groupBox2.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBox2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBox2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBox2_Text {
            get {
                return ResourceManager.GetString("groupBox2.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBox3_Location {
            get {
                object obj = ResourceManager.GetObject("groupBox3.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBox3_Size {
            get {
                object obj = ResourceManager.GetObject("groupBox3.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBox3_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBox3.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBox3_Text {
            get {
                return ResourceManager.GetString("groupBox3.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point Line_Location {
            get {
                object obj = ResourceManager.GetObject("Line.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size Line_Size {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("Line.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int Line_TabIndex {
            get {
                object obj = ResourceManager.GetObject("Line.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string Line_Text {
            get {
                return ResourceManager.GetString("Line.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point lineStyleOptions_Location {
            get {
                object obj = ResourceManager.GetObject("lineStyleOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size lineStyleOptions_Size {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("lineStyleOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int lineStyleOptions_TabIndex {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("lineStyleOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle PreviewBox_Dock {
            get {
                object obj = ResourceManager.GetObject("PreviewBox.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point PreviewBox_Location {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("PreviewBox.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding PreviewBox_Padding {
            get {
                object obj = ResourceManager.GetObject("PreviewBox.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size PreviewBox_Size {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("PreviewBox.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int PreviewBox_TabIndex {
            get {
                object obj = ResourceManager.GetObject("PreviewBox.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string PreviewBox_Text {
            get {
                return ResourceManager.GetString("PreviewBox.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle previewPanel_Dock {
            get {
                object obj = ResourceManager.GetObject("previewPanel.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point previewPanel_Location {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("previewPanel.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size previewPanel_Size {
            get {
                object obj = ResourceManager.GetObject("previewPanel.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int previewPanel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("previewPanel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle startMarkerStyleOptions_Dock {
            get {
                object obj = ResourceManager.GetObject("startMarkerStyleOptions.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point startMarkerStyleOptions_Location {
            get {
                object obj = ResourceManager.GetObject("startMarkerStyleOptions.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size startMarkerStyleOptions_Size {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("startMarkerStyleOptions.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int startMarkerStyleOptions_TabIndex {
            get {
                object obj = ResourceManager.GetObject("startMarkerStyleOptions.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static int tableLayoutPanel1_ColumnCount {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.ColumnCount", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle tableLayoutPanel1_Dock {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Windows.Forms.TableLayoutSettings tableLayoutPanel1_LayoutSettings {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.LayoutSettings", resourceCulture);
                return ((global::System.Windows.Forms.TableLayoutSettings)(obj));
            }
        }
        
        public static global::System.Drawing.Point tableLayoutPanel1_Location {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static int tableLayoutPanel1_RowCount {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.RowCount", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Size tableLayoutPanel1_Size {
            get {
                object obj = ResourceManager.GetObject("tableLayoutPanel1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int tableLayoutPanel1_TabIndex {
            get {
                object obj = ((global::System.Resources.ResourceManager)(TimeLineStyleCtrl.ResourceManager)).GetObject("tableLayoutPanel1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
