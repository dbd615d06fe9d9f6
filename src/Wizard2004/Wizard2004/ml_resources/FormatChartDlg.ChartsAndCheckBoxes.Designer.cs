#pragma warning disable 1591

namespace Wizard2004.ml_resources {
    
    
    public partial class FormatChartDlg {

        public static int buttonRmvGrwLines_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonRmvGrwLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string buttonRmvGrwLines_Text {
            get {
                return ResourceManager.GetString("buttonRmvGrwLines.Text", resourceCulture);
            }
        }

        public static global::System.Drawing.Point cboHighLightPeriods_Location {
            get {
                object obj = ResourceManager.GetObject("cboHighLightPeriods.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size cboHighLightPeriods_Size {
            get {
                object obj = ResourceManager.GetObject("cboHighLightPeriods.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int cboHighLightPeriods_TabIndex {
            get {
                object obj = ResourceManager.GetObject("cboHighLightPeriods.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static bool cboHighLightPeriods_Visible {
            get {
                object obj = ResourceManager.GetObject("cboHighLightPeriods.Visible", resourceCulture);
                return ((bool)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartControlBCLinesPreview_Dock {
            get {
                object obj = ResourceManager.GetObject("chartControlBCLinesPreview.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartControlBCLinesPreview_Location {
            get {
                object obj = ResourceManager.GetObject("chartControlBCLinesPreview.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartControlBCLinesPreview_Size {
            get {
                object obj = ResourceManager.GetObject("chartControlBCLinesPreview.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartControlBCLinesPreview_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartControlBCLinesPreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartControlGrid_Dock {
            get {
                object obj = ResourceManager.GetObject("chartControlGrid.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartControlGrid_Location {
            get {
                object obj = ResourceManager.GetObject("chartControlGrid.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartControlGrid_Size {
            get {
                object obj = ResourceManager.GetObject("chartControlGrid.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartControlGrid_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartControlGrid.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartControlGrwLinesPreview_Dock {
            get {
                object obj = ResourceManager.GetObject("chartControlGrwLinesPreview.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartControlGrwLinesPreview_Location {
            get {
                object obj = ResourceManager.GetObject("chartControlGrwLinesPreview.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartControlGrwLinesPreview_Size {
            get {
                object obj = ResourceManager.GetObject("chartControlGrwLinesPreview.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartControlGrwLinesPreview_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartControlGrwLinesPreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartControlNB_Dock {
            get {
                object obj = ResourceManager.GetObject("chartControlNB.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartControlNB_Location {
            get {
                object obj = ResourceManager.GetObject("chartControlNB.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartControlNB_Size {
            get {
                object obj = ResourceManager.GetObject("chartControlNB.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartControlNB_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartControlNB.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartGeneral_Dock {
            get {
                object obj = ResourceManager.GetObject("chartGeneral.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartGeneral_Location {
            get {
                object obj = ResourceManager.GetObject("chartGeneral.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartGeneral_Size {
            get {
                object obj = ResourceManager.GetObject("chartGeneral.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartGeneral_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartGeneral.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartGShare_Dock {
            get {
                object obj = ResourceManager.GetObject("chartGShare.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartGShare_Location {
            get {
                object obj = ResourceManager.GetObject("chartGShare.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartGShare_Size {
            get {
                object obj = ResourceManager.GetObject("chartGShare.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartGShare_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartGShare.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartHeaders_Dock {
            get {
                object obj = ResourceManager.GetObject("chartHeaders.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartHeaders_Location {
            get {
                object obj = ResourceManager.GetObject("chartHeaders.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartHeaders_Size {
            get {
                object obj = ResourceManager.GetObject("chartHeaders.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartHeaders_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartHeaders.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartPreviewBorder_Dock {
            get {
                object obj = ResourceManager.GetObject("chartPreviewBorder.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartPreviewBorder_Location {
            get {
                object obj = ResourceManager.GetObject("chartPreviewBorder.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartPreviewBorder_Size {
            get {
                object obj = ResourceManager.GetObject("chartPreviewBorder.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartPreviewBorder_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartPreviewBorder.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.DockStyle chartQL_Dock {
            get {
                object obj = ResourceManager.GetObject("chartQL.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }

        public static global::System.Drawing.Point chartQL_Location {
            get {
                object obj = ResourceManager.GetObject("chartQL.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size chartQL_Size {
            get {
                object obj = ResourceManager.GetObject("chartQL.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int chartQL_TabIndex {
            get {
                object obj = ResourceManager.GetObject("chartQL.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxAutoNB_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoNB.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxAutoNB_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoNB.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxAutoNB_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoNB.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxAutoNB_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxAutoNB.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxAutoNB_Text {
            get {
                return ResourceManager.GetString("checkBoxAutoNB.Text", resourceCulture);
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxHorizontalLineVisible_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxHorizontalLineVisible.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxHorizontalLineVisible_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxHorizontalLineVisible.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxHorizontalLineVisible_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxHorizontalLineVisible.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxHorizontalLineVisible_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxHorizontalLineVisible.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxHorizontalLineVisible_Text {
            get {
                return ResourceManager.GetString("checkBoxHorizontalLineVisible.Text", resourceCulture);
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxIntercept_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxIntercept.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxIntercept_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxIntercept.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxIntercept_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxIntercept.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxIntercept_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxIntercept.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxIntercept_Text {
            get {
                return ((string)(ResourceManager.GetObject("checkBoxIntercept.Text", resourceCulture)));
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxObjs_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxObjs.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxObjs_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxObjs.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxObjs_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxObjs.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxObjs_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxObjs.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxObjs_Text {
            get {
                return ResourceManager.GetString("checkBoxObjs.Text", resourceCulture);
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxR2_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxR2.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxR2_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxR2.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxR2_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxR2.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxR2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxR2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxR2_Text {
            get {
                return ResourceManager.GetString("checkBoxR2.Text", resourceCulture);
            }
        }

        public static global::System.Windows.Forms.FlatStyle checkBoxShowBorder_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("checkBoxShowBorder.FlatStyle", resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxShowBorder_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxShowBorder.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxShowBorder_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxShowBorder.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
    }
}

#pragma warning restore 1591
