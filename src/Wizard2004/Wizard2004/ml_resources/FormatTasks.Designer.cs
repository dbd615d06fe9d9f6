namespace Wizard2004.ml_resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class FormatTasks {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatTasks() {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Wizard2004.FormatTasks", typeof(FormatTasks).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static System.Drawing.Point btnShadeAll_Location {
            get {
                object obj = ResourceManager.GetObject("btnShadeAll.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size btnShadeAll_Size {
            get {
                object obj = ResourceManager.GetObject("btnShadeAll.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int btnShadeAll_TabIndex {
            get {
                object obj = ResourceManager.GetObject("btnShadeAll.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string btnShadeAll_Text {
            get {
                return ResourceManager.GetString("btnShadeAll.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point btnShadeNone_Location {
            get {
                object obj = ResourceManager.GetObject("btnShadeNone.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size btnShadeNone_Size {
            get {
                object obj = ResourceManager.GetObject("btnShadeNone.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int btnShadeNone_TabIndex {
            get {
                object obj = ResourceManager.GetObject("btnShadeNone.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string btnShadeNone_Text {
            get {
                return ResourceManager.GetString("btnShadeNone.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point button1_Location {
            get {
                object obj = ResourceManager.GetObject("button1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size button1_Size {
            get {
                object obj = ResourceManager.GetObject("button1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int button1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("button1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string button1_Text {
            get {
                return ResourceManager.GetString("button1.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point button5_Location {
            get {
                object obj = ResourceManager.GetObject("button5.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size button5_Size {
            get {
                object obj = ResourceManager.GetObject("button5.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int button5_TabIndex {
            get {
                object obj = ResourceManager.GetObject("button5.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string button5_Text {
            get {
                return ResourceManager.GetString("button5.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point button6_Location {
            get {
                object obj = ResourceManager.GetObject("button6.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size button6_Size {
            get {
                object obj = ResourceManager.GetObject("button6.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int button6_TabIndex {
            get {
                object obj = ResourceManager.GetObject("button6.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string button6_Text {
            get {
                return ResourceManager.GetString("button6.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point button7_Location {
            get {
                object obj = ResourceManager.GetObject("button7.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size button7_Size {
            get {
                object obj = ResourceManager.GetObject("button7.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int button7_TabIndex {
            get {
                object obj = ResourceManager.GetObject("button7.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string button7_Text {
            get {
                return ResourceManager.GetString("button7.Text", resourceCulture);
            }
        }
        public static System.Windows.Forms.AnchorStyles groupBoxVisible_Anchor {
            get {
                object obj = ResourceManager.GetObject("groupBoxVisible.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        public static System.Drawing.Point groupBoxVisible_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxVisible.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size groupBoxVisible_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxVisible.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int groupBoxVisible_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxVisible.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string groupBoxVisible_Text {
            get {
                return ResourceManager.GetString("groupBoxVisible.Text", resourceCulture);
            }
        }
        public static System.Windows.Forms.AnchorStyles label1_Anchor {
            get {
                object obj = ResourceManager.GetObject("label1.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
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
        public static System.Drawing.ContentAlignment label1_TextAlign {
            get {
                object obj = ResourceManager.GetObject("label1.TextAlign", resourceCulture);
                return ((System.Drawing.ContentAlignment)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle lstMilestones_Dock {
            get {
                object obj = ResourceManager.GetObject("lstMilestones.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point lstMilestones_Location {
            get {
                object obj = ResourceManager.GetObject("lstMilestones.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size lstMilestones_Size {
            get {
                object obj = ResourceManager.GetObject("lstMilestones.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int lstMilestones_TabIndex {
            get {
                object obj = ResourceManager.GetObject("lstMilestones.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle lstTasks_Dock {
            get {
                object obj = ResourceManager.GetObject("lstTasks.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point lstTasks_Location {
            get {
                object obj = ResourceManager.GetObject("lstTasks.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size lstTasks_Size {
            get {
                object obj = ResourceManager.GetObject("lstTasks.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int lstTasks_TabIndex {
            get {
                object obj = ResourceManager.GetObject("lstTasks.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle lstTimeLines_Dock {
            get {
                object obj = ResourceManager.GetObject("lstTimeLines.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point lstTimeLines_Location {
            get {
                object obj = ResourceManager.GetObject("lstTimeLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size lstTimeLines_Size {
            get {
                object obj = ResourceManager.GetObject("lstTimeLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int lstTimeLines_TabIndex {
            get {
                object obj = ResourceManager.GetObject("lstTimeLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle markerStyleCtrl1_Dock {
            get {
                object obj = ResourceManager.GetObject("markerStyleCtrl1.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point markerStyleCtrl1_Location {
            get {
                object obj = ResourceManager.GetObject("markerStyleCtrl1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size markerStyleCtrl1_Size {
            get {
                object obj = ResourceManager.GetObject("markerStyleCtrl1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int markerStyleCtrl1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("markerStyleCtrl1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle panel1_Dock {
            get {
                object obj = ResourceManager.GetObject("panel1.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point panel1_Location {
            get {
                object obj = ResourceManager.GetObject("panel1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size panel1_Size {
            get {
                object obj = ResourceManager.GetObject("panel1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int panel1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panel1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Windows.Forms.DockStyle panel2_Dock {
            get {
                object obj = ResourceManager.GetObject("panel2.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        public static System.Drawing.Point panel2_Location {
            get {
                object obj = ResourceManager.GetObject("panel2.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size panel2_Size {
            get {
                object obj = ResourceManager.GetObject("panel2.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int panel2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panel2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static System.Drawing.Size tabControl_Size {
            get {
                object obj = ResourceManager.GetObject("tabControl.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static System.Drawing.Point tabPageMilestones_Location {
            get {
                object obj = ResourceManager.GetObject("tabPageMilestones.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size tabPageMilestones_Size {
            get {
                object obj = ResourceManager.GetObject("tabPageMilestones.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int tabPageMilestones_TabIndex {
            get {
                object obj = ResourceManager.GetObject("tabPageMilestones.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string tabPageMilestones_Text {
            get {
                return ResourceManager.GetString("tabPageMilestones.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point tabPageTasks_Location {
            get {
                object obj = ResourceManager.GetObject("tabPageTasks.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size tabPageTasks_Size {
            get {
                object obj = ResourceManager.GetObject("tabPageTasks.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int tabPageTasks_TabIndex {
            get {
                object obj = ResourceManager.GetObject("tabPageTasks.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string tabPageTasks_Text {
            get {
                return ResourceManager.GetString("tabPageTasks.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point tabPageTimeSegments_Location {
            get {
                object obj = ResourceManager.GetObject("tabPageTimeSegments.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size tabPageTimeSegments_Size {
            get {
                object obj = ResourceManager.GetObject("tabPageTimeSegments.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int tabPageTimeSegments_TabIndex {
            get {
                object obj = ResourceManager.GetObject("tabPageTimeSegments.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        public static string tabPageTimeSegments_Text {
            get {
                return ResourceManager.GetString("tabPageTimeSegments.Text", resourceCulture);
            }
        }
        public static System.Drawing.Point timeLineStyleCtrl1_Location {
            get {
                object obj = ResourceManager.GetObject("timeLineStyleCtrl1.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        public static System.Drawing.Size timeLineStyleCtrl1_Size {
            get {
                object obj = ResourceManager.GetObject("timeLineStyleCtrl1.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        public static int timeLineStyleCtrl1_TabIndex {
            get {
                object obj = ResourceManager.GetObject("timeLineStyleCtrl1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
    }
}
