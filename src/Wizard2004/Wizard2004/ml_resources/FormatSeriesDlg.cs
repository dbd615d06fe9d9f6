using System.Drawing;

namespace Wizard2004.ml_resources {
    using System.Windows.Forms;
    
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.CodeDom.Compiler;
    
    [DebuggerNonUserCodeAttribute()]
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class FormatSeriesDlg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatSeriesDlg() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.FormatSeriesDlg", typeof(FormatSeriesDlg).Assembly);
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

        public static Point borderOptions_Location => 
                                (
               ((Point)(ResourceManager.GetObject("borderOptions_Location", resourceCulture)))
           );

        public static Size borderOptions_Size => 
                                (
               ((Size)(ResourceManager.GetObject("borderOptions_Size", resourceCulture)))
           );

        public static int borderOptions_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("borderOptions_TabIndex", resourceCulture)))
           );

        public static Point chartPreview2Y_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreview2Y_Location", resourceCulture)))
           );

        public static Size chartPreview2Y_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreview2Y_Size", resourceCulture)))
           );

        public static int chartPreview2Y_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreview2Y_TabIndex", resourceCulture)))
           );

        public static string chartPreview2Y_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreview2Y_Text", resourceCulture)))
           );

        public static Point chartPreviewCompLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewCompLines_Location", resourceCulture)))
           );

        public static Size chartPreviewCompLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewCompLines_Size", resourceCulture)))
           );

        public static int chartPreviewCompLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewCompLines_TabIndex", resourceCulture)))
           );

        public static string chartPreviewCompLines_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewCompLines_Text", resourceCulture)))
           );

        public static Point chartPreviewHighlight_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewHighlight_Location", resourceCulture)))
           );

        public static Size chartPreviewHighlight_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewHighlight_Size", resourceCulture)))
           );

        public static int chartPreviewHighlight_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewHighlight_TabIndex", resourceCulture)))
           );

        public static string chartPreviewHighlight_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewHighlight_Text", resourceCulture)))
           );

        public static Point chartPreviewLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewLine_Location", resourceCulture)))
           );

        public static Size chartPreviewLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewLine_Size", resourceCulture)))
           );

        public static int chartPreviewLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewLine_TabIndex", resourceCulture)))
           );

        public static string chartPreviewLine_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewLine_Text", resourceCulture)))
           );

        public static Point chartPreviewNetLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewNetLines_Location", resourceCulture)))
           );

        public static Size chartPreviewNetLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewNetLines_Size", resourceCulture)))
           );

        public static int chartPreviewNetLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewNetLines_TabIndex", resourceCulture)))
           );

        public static string chartPreviewNetLines_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewNetLines_Text", resourceCulture)))
           );

        public static Point chartPreviewNormativeBand_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewNormativeBand_Location", resourceCulture)))
           );

        public static Size chartPreviewNormativeBand_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewNormativeBand_Size", resourceCulture)))
           );

        public static int chartPreviewNormativeBand_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewNormativeBand_TabIndex", resourceCulture)))
           );

        public static string chartPreviewNormativeBand_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewNormativeBand_Text", resourceCulture)))
           );

        public static Point chartPreviewOutlier_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewOutlier_Location", resourceCulture)))
           );

        public static Size chartPreviewOutlier_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewOutlier_Size", resourceCulture)))
           );

        public static int chartPreviewOutlier_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewOutlier_TabIndex", resourceCulture)))
           );

        public static string chartPreviewOutlier_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewOutlier_Text", resourceCulture)))
           );

        public static Point chartPreviewSort_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewSort_Location", resourceCulture)))
           );

        public static Size chartPreviewSort_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewSort_Size", resourceCulture)))
           );

        public static int chartPreviewSort_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewSort_TabIndex", resourceCulture)))
           );

        public static string chartPreviewSort_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewSort_Text", resourceCulture)))
           );

        public static Point chartPreviewVisible_Location => 
                                (
               ((Point)(ResourceManager.GetObject("chartPreviewVisible_Location", resourceCulture)))
           );

        public static Size chartPreviewVisible_Size => 
                                (
               ((Size)(ResourceManager.GetObject("chartPreviewVisible_Size", resourceCulture)))
           );

        public static int chartPreviewVisible_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("chartPreviewVisible_TabIndex", resourceCulture)))
           );

        public static string chartPreviewVisible_Text => 
                                (
               ((string)(ResourceManager.GetString("chartPreviewVisible_Text", resourceCulture)))
           );

        public static DockStyle checkBoxAutoColor_Dock => 
                                (
               ((DockStyle)(ResourceManager.GetObject("checkBoxAutoColor_Dock", resourceCulture)))
           );

        public static FlatStyle checkBoxAutoColor_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxAutoColor_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxAutoColor_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxAutoColor_Location", resourceCulture)))
           );

        public static Size checkBoxAutoColor_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxAutoColor_Size", resourceCulture)))
           );

        public static int checkBoxAutoColor_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxAutoColor_TabIndex", resourceCulture)))
           );

        public static string checkBoxAutoColor_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxAutoColor_Text", resourceCulture)))
           );

        public static FlatStyle checkBoxAutoColorRL_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxAutoColorRL_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxAutoColorRL_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxAutoColorRL_Location", resourceCulture)))
           );

        public static Size checkBoxAutoColorRL_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxAutoColorRL_Size", resourceCulture)))
           );

        public static int checkBoxAutoColorRL_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxAutoColorRL_TabIndex", resourceCulture)))
           );

        public static string checkBoxAutoColorRL_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxAutoColorRL_Text", resourceCulture)))
           );

        public static DockStyle checkBoxAutoPattern_Dock => 
                                (
               ((DockStyle)(ResourceManager.GetObject("checkBoxAutoPattern_Dock", resourceCulture)))
           );

        public static FlatStyle checkBoxAutoPattern_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxAutoPattern_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxAutoPattern_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxAutoPattern_Location", resourceCulture)))
           );

        public static Size checkBoxAutoPattern_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxAutoPattern_Size", resourceCulture)))
           );

        public static int checkBoxAutoPattern_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxAutoPattern_TabIndex", resourceCulture)))
           );

        public static string checkBoxAutoPattern_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxAutoPattern_Text", resourceCulture)))
           );

        public static FlatStyle checkBoxComparisonLines_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxComparisonLines_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxComparisonLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxComparisonLines_Location", resourceCulture)))
           );

        public static Size checkBoxComparisonLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxComparisonLines_Size", resourceCulture)))
           );

        public static int checkBoxComparisonLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxComparisonLines_TabIndex", resourceCulture)))
           );

        public static string checkBoxComparisonLines_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxComparisonLines_Text", resourceCulture)))
           );

        public static FlatStyle checkBoxDataRowsOrderIsReverse_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxDataRowsOrderIsReverse_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxDataRowsOrderIsReverse_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxDataRowsOrderIsReverse_Location", resourceCulture)))
           );

        public static Size checkBoxDataRowsOrderIsReverse_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxDataRowsOrderIsReverse_Size", resourceCulture)))
           );

        public static int checkBoxDataRowsOrderIsReverse_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxDataRowsOrderIsReverse_TabIndex", resourceCulture)))
           );

        public static string checkBoxDataRowsOrderIsReverse_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxDataRowsOrderIsReverse_Text", resourceCulture)))
           );

        public static FlatStyle checkBoxDataTableSpaceEvenly_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxDataTableSpaceEvenly_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxDataTableSpaceEvenly_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxDataTableSpaceEvenly_Location", resourceCulture)))
           );

        public static Size checkBoxDataTableSpaceEvenly_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxDataTableSpaceEvenly_Size", resourceCulture)))
           );

        public static int checkBoxDataTableSpaceEvenly_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxDataTableSpaceEvenly_TabIndex", resourceCulture)))
           );

        public static FlatStyle checkBoxIncludeNetValues_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("checkBoxIncludeNetValues_FlatStyle", resourceCulture)))
           );

        public static Point checkBoxIncludeNetValues_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkBoxIncludeNetValues_Location", resourceCulture)))
           );

        public static Size checkBoxIncludeNetValues_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkBoxIncludeNetValues_Size", resourceCulture)))
           );

        public static int checkBoxIncludeNetValues_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkBoxIncludeNetValues_TabIndex", resourceCulture)))
           );

        public static string checkBoxIncludeNetValues_Text => 
                                (
               ((string)(ResourceManager.GetString("checkBoxIncludeNetValues_Text", resourceCulture)))
           );

        public static Point checkedListAxis_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListAxis_Location", resourceCulture)))
           );

        public static Size checkedListAxis_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListAxis_Size", resourceCulture)))
           );

        public static int checkedListAxis_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListAxis_TabIndex", resourceCulture)))
           );

        public static Point checkedListBoxDSLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListBoxDSLines_Location", resourceCulture)))
           );

        public static Size checkedListBoxDSLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListBoxDSLines_Size", resourceCulture)))
           );

        public static int checkedListBoxDSLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListBoxDSLines_TabIndex", resourceCulture)))
           );

        public static Point checkedListBoxNormativeBand_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListBoxNormativeBand_Location", resourceCulture)))
           );

        public static Size checkedListBoxNormativeBand_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListBoxNormativeBand_Size", resourceCulture)))
           );

        public static int checkedListBoxNormativeBand_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListBoxNormativeBand_TabIndex", resourceCulture)))
           );

        public static Point checkedListBoxOutliers_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListBoxOutliers_Location", resourceCulture)))
           );

        public static Size checkedListBoxOutliers_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListBoxOutliers_Size", resourceCulture)))
           );

        public static int checkedListBoxOutliers_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListBoxOutliers_TabIndex", resourceCulture)))
           );

        public static Point checkedListBoxRLLabels_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListBoxRLLabels_Location", resourceCulture)))
           );

        public static Size checkedListBoxRLLabels_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListBoxRLLabels_Size", resourceCulture)))
           );

        public static int checkedListBoxRLLabels_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListBoxRLLabels_TabIndex", resourceCulture)))
           );

        public static Point checkedListHighlight_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListHighlight_Location", resourceCulture)))
           );

        public static Size checkedListHighlight_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListHighlight_Size", resourceCulture)))
           );

        public static int checkedListHighlight_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListHighlight_TabIndex", resourceCulture)))
           );

        public static Point checkedListShowAsLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListShowAsLine_Location", resourceCulture)))
           );

        public static Size checkedListShowAsLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListShowAsLine_Size", resourceCulture)))
           );

        public static int checkedListShowAsLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListShowAsLine_TabIndex", resourceCulture)))
           );

        public static Point checkedListShowRegression_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListShowRegression_Location", resourceCulture)))
           );

        public static Size checkedListShowRegression_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListShowRegression_Size", resourceCulture)))
           );

        public static int checkedListShowRegression_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListShowRegression_TabIndex", resourceCulture)))
           );

        public static Point checkedListShowSeriesAsNetLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("checkedListShowSeriesAsNetLine_Location", resourceCulture)))
           );

        public static Size checkedListShowSeriesAsNetLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("checkedListShowSeriesAsNetLine_Size", resourceCulture)))
           );

        public static int checkedListShowSeriesAsNetLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("checkedListShowSeriesAsNetLine_TabIndex", resourceCulture)))
           );

        public static DockStyle colorOptions_Dock => 
                                (
               ((DockStyle)(ResourceManager.GetObject("colorOptions_Dock", resourceCulture)))
           );

        public static Point colorOptions_Location => 
                                (
               ((Point)(ResourceManager.GetObject("colorOptions_Location", resourceCulture)))
           );

        public static Size colorOptions_Size => 
                                (
               ((Size)(ResourceManager.GetObject("colorOptions_Size", resourceCulture)))
           );

        public static int colorOptions_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("colorOptions_TabIndex", resourceCulture)))
           );

        public static DockStyle colorOptionsRL_Dock => 
                                (
               ((DockStyle)(ResourceManager.GetObject("colorOptionsRL_Dock", resourceCulture)))
           );

        public static Point colorOptionsRL_Location => 
                                (
               ((Point)(ResourceManager.GetObject("colorOptionsRL_Location", resourceCulture)))
           );

        public static Size colorOptionsRL_Size => 
                                (
               ((Size)(ResourceManager.GetObject("colorOptionsRL_Size", resourceCulture)))
           );

        public static int colorOptionsRL_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("colorOptionsRL_TabIndex", resourceCulture)))
           );

        public static Point groupBox2YAxis_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBox2YAxis_Location", resourceCulture)))
           );

        public static Size groupBox2YAxis_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBox2YAxis_Size", resourceCulture)))
           );

        public static int groupBox2YAxis_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBox2YAxis_TabIndex", resourceCulture)))
           );

        public static string groupBox2YAxis_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBox2YAxis_Text", resourceCulture)))
           );

        public static Point groupBox3_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBox3_Location", resourceCulture)))
           );

        public static Size groupBox3_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBox3_Size", resourceCulture)))
           );

        public static int groupBox3_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBox3_TabIndex", resourceCulture)))
           );

        public static string groupBox3_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBox3_Text", resourceCulture)))
           );

        public static Point groupBox4_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBox4_Location", resourceCulture)))
           );

        public static Size groupBox4_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBox4_Size", resourceCulture)))
           );

        public static int groupBox4_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBox4_TabIndex", resourceCulture)))
           );

        public static string groupBox4_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBox4_Text", resourceCulture)))
           );

        public static Point groupBoxBorderList_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxBorderList_Location", resourceCulture)))
           );

        public static Size groupBoxBorderList_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxBorderList_Size", resourceCulture)))
           );

        public static int groupBoxBorderList_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxBorderList_TabIndex", resourceCulture)))
           );

        public static string groupBoxBorderList_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxBorderList_Text", resourceCulture)))
           );

        public static Point groupBoxCnnOrder_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxCnnOrder_Location", resourceCulture)))
           );

        public static Size groupBoxCnnOrder_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxCnnOrder_Size", resourceCulture)))
           );

        public static int groupBoxCnnOrder_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxCnnOrder_TabIndex", resourceCulture)))
           );

        public static string groupBoxCnnOrder_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxCnnOrder_Text", resourceCulture)))
           );

        public static Point groupBoxDSLineStyle_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxDSLineStyle_Location", resourceCulture)))
           );

        public static Size groupBoxDSLineStyle_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxDSLineStyle_Size", resourceCulture)))
           );

        public static int groupBoxDSLineStyle_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxDSLineStyle_TabIndex", resourceCulture)))
           );

        public static string groupBoxDSLineStyle_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxDSLineStyle_Text", resourceCulture)))
           );

        public static Point groupBoxLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxLines_Location", resourceCulture)))
           );

        public static Size groupBoxLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxLines_Size", resourceCulture)))
           );

        public static int groupBoxLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxLines_TabIndex", resourceCulture)))
           );

        public static string groupBoxLines_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxLines_Text", resourceCulture)))
           );

        public static Point groupBoxLineStyle_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxLineStyle_Location", resourceCulture)))
           );

        public static Padding groupBoxLineStyle_Padding => 
                                (
               ((Padding)(ResourceManager.GetObject("groupBoxLineStyle_Padding", resourceCulture)))
           );

        public static Size groupBoxLineStyle_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxLineStyle_Size", resourceCulture)))
           );

        public static int groupBoxLineStyle_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxLineStyle_TabIndex", resourceCulture)))
           );

        public static string groupBoxLineStyle_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxLineStyle_Text", resourceCulture)))
           );

        public static Point groupBoxMarker_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxMarker_Location", resourceCulture)))
           );

        public static Padding groupBoxMarker_Padding => 
                                (
               ((Padding)(ResourceManager.GetObject("groupBoxMarker_Padding", resourceCulture)))
           );

        public static Size groupBoxMarker_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxMarker_Size", resourceCulture)))
           );

        public static int groupBoxMarker_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxMarker_TabIndex", resourceCulture)))
           );

        public static string groupBoxMarker_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxMarker_Text", resourceCulture)))
           );

        public static Point groupBoxOutlier_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxOutlier_Location", resourceCulture)))
           );

        public static Size groupBoxOutlier_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxOutlier_Size", resourceCulture)))
           );

        public static int groupBoxOutlier_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxOutlier_TabIndex", resourceCulture)))
           );

        public static string groupBoxOutlier_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxOutlier_Text", resourceCulture)))
           );

        public static Point groupBoxRegression_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxRegression_Location", resourceCulture)))
           );

        public static Size groupBoxRegression_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxRegression_Size", resourceCulture)))
           );

        public static int groupBoxRegression_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxRegression_TabIndex", resourceCulture)))
           );

        public static string groupBoxRegression_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxRegression_Text", resourceCulture)))
           );

        public static Point groupBoxRLColor_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxRLColor_Location", resourceCulture)))
           );

        public static Size groupBoxRLColor_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxRLColor_Size", resourceCulture)))
           );

        public static int groupBoxRLColor_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxRLColor_TabIndex", resourceCulture)))
           );

        public static string groupBoxRLColor_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxRLColor_Text", resourceCulture)))
           );

        public static Point groupBoxRLLabels_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxRLLabels_Location", resourceCulture)))
           );

        public static Size groupBoxRLLabels_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxRLLabels_Size", resourceCulture)))
           );

        public static int groupBoxRLLabels_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxRLLabels_TabIndex", resourceCulture)))
           );

        public static string groupBoxRLLabels_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxRLLabels_Text", resourceCulture)))
           );

        public static Point groupBoxRLLineStyle_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxRLLineStyle_Location", resourceCulture)))
           );

        public static Size groupBoxRLLineStyle_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxRLLineStyle_Size", resourceCulture)))
           );

        public static int groupBoxRLLineStyle_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxRLLineStyle_TabIndex", resourceCulture)))
           );

        public static string groupBoxRLLineStyle_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxRLLineStyle_Text", resourceCulture)))
           );

        public static Point groupBoxShowLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupBoxShowLine_Location", resourceCulture)))
           );

        public static Size groupBoxShowLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupBoxShowLine_Size", resourceCulture)))
           );

        public static int groupBoxShowLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupBoxShowLine_TabIndex", resourceCulture)))
           );

        public static string groupBoxShowLine_Text => 
                                (
               ((string)(ResourceManager.GetString("groupBoxShowLine_Text", resourceCulture)))
           );

        public static Point groupC_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupC_Location", resourceCulture)))
           );

        public static Padding groupC_Padding => 
                                (
               ((Padding)(ResourceManager.GetObject("groupC_Padding", resourceCulture)))
           );

        public static Size groupC_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupC_Size", resourceCulture)))
           );

        public static int groupC_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupC_TabIndex", resourceCulture)))
           );

        public static string groupC_Text => 
                                (
               ((string)(ResourceManager.GetString("groupC_Text", resourceCulture)))
           );

        public static Point groupColors_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupColors_Location", resourceCulture)))
           );

        public static Size groupColors_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupColors_Size", resourceCulture)))
           );

        public static int groupColors_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupColors_TabIndex", resourceCulture)))
           );

        public static string groupColors_Text => 
                                (
               ((string)(ResourceManager.GetString("groupColors_Text", resourceCulture)))
           );

        public static Point groupHighlightSeries_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupHighlightSeries_Location", resourceCulture)))
           );

        public static Size groupHighlightSeries_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupHighlightSeries_Size", resourceCulture)))
           );

        public static int groupHighlightSeries_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupHighlightSeries_TabIndex", resourceCulture)))
           );

        public static string groupHighlightSeries_Text => 
                                (
               ((string)(ResourceManager.GetString("groupHighlightSeries_Text", resourceCulture)))
           );

        public static Point groupPatterns_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupPatterns_Location", resourceCulture)))
           );

        public static Padding groupPatterns_Padding => 
                                (
               ((Padding)(ResourceManager.GetObject("groupPatterns_Padding", resourceCulture)))
           );

        public static Size groupPatterns_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupPatterns_Size", resourceCulture)))
           );

        public static int groupPatterns_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupPatterns_TabIndex", resourceCulture)))
           );

        public static string groupPatterns_Text => 
                                (
               ((string)(ResourceManager.GetString("groupPatterns_Text", resourceCulture)))
           );

        public static Point groupSortType_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupSortType_Location", resourceCulture)))
           );

        public static Size groupSortType_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupSortType_Size", resourceCulture)))
           );

        public static int groupSortType_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupSortType_TabIndex", resourceCulture)))
           );

        public static string groupSortType_Text => 
                                (
               ((string)(ResourceManager.GetString("groupSortType_Text", resourceCulture)))
           );

        public static Point groupVisible_Location => 
                                (
               ((Point)(ResourceManager.GetObject("groupVisible_Location", resourceCulture)))
           );

        public static Padding groupVisible_Padding => 
                                (
               ((Padding)(ResourceManager.GetObject("groupVisible_Padding", resourceCulture)))
           );

        public static Size groupVisible_Size => 
                                (
               ((Size)(ResourceManager.GetObject("groupVisible_Size", resourceCulture)))
           );

        public static int groupVisible_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("groupVisible_TabIndex", resourceCulture)))
           );

        public static string groupVisible_Text => 
                                (
               ((string)(ResourceManager.GetString("groupVisible_Text", resourceCulture)))
           );

        public static Point label1_Location => 
                                (
               ((Point)(ResourceManager.GetObject("label1_Location", resourceCulture)))
           );

        public static Size label1_Size => 
                                (
               ((Size)(ResourceManager.GetObject("label1_Size", resourceCulture)))
           );

        public static int label1_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("label1_TabIndex", resourceCulture)))
           );

        public static string label1_Text => 
                                (
               ((string)(ResourceManager.GetString("label1_Text", resourceCulture)))
           );

        public static Point labelNote_Location => 
                                (
               ((Point)(ResourceManager.GetObject("labelNote_Location", resourceCulture)))
           );

        public static Size labelNote_Size => 
                                (
               ((Size)(ResourceManager.GetObject("labelNote_Size", resourceCulture)))
           );

        public static int labelNote_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("labelNote_TabIndex", resourceCulture)))
           );

        public static string labelNote_Text => 
                                (
               ((string)(ResourceManager.GetString("labelNote_Text", resourceCulture)))
           );

        public static Point lineStyleOptDataSets_Location => 
                                (
               ((Point)(ResourceManager.GetObject("lineStyleOptDataSets_Location", resourceCulture)))
           );

        public static Size lineStyleOptDataSets_Size => 
                                (
               ((Size)(ResourceManager.GetObject("lineStyleOptDataSets_Size", resourceCulture)))
           );

        public static int lineStyleOptDataSets_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("lineStyleOptDataSets_TabIndex", resourceCulture)))
           );

        public static Point lineStyleOptions_Location => 
                                (
               ((Point)(ResourceManager.GetObject("lineStyleOptions_Location", resourceCulture)))
           );

        public static Size lineStyleOptions_Size => 
                                (
               ((Size)(ResourceManager.GetObject("lineStyleOptions_Size", resourceCulture)))
           );

        public static int lineStyleOptions_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("lineStyleOptions_TabIndex", resourceCulture)))
           );

        public static Point lineStyleOptsRL_Location => 
                                (
               ((Point)(ResourceManager.GetObject("lineStyleOptsRL_Location", resourceCulture)))
           );

        public static Size lineStyleOptsRL_Size => 
                                (
               ((Size)(ResourceManager.GetObject("lineStyleOptsRL_Size", resourceCulture)))
           );

        public static int lineStyleOptsRL_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("lineStyleOptsRL_TabIndex", resourceCulture)))
           );

        public static Point listBoxBordersSeries_Location => 
                                (
               ((Point)(ResourceManager.GetObject("listBoxBordersSeries_Location", resourceCulture)))
           );

        public static Size listBoxBordersSeries_Size => 
                                (
               ((Size)(ResourceManager.GetObject("listBoxBordersSeries_Size", resourceCulture)))
           );

        public static int listBoxBordersSeries_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("listBoxBordersSeries_TabIndex", resourceCulture)))
           );

        public static Point markerStyleOptions_Location => 
                                (
               ((Point)(ResourceManager.GetObject("markerStyleOptions_Location", resourceCulture)))
           );

        public static Size markerStyleOptions_Size => 
                                (
               ((Size)(ResourceManager.GetObject("markerStyleOptions_Size", resourceCulture)))
           );

        public static int markerStyleOptions_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("markerStyleOptions_TabIndex", resourceCulture)))
           );

        public static Point otherSeriesCtrl_Location => 
                                (
               ((Point)(ResourceManager.GetObject("otherSeriesCtrl_Location", resourceCulture)))
           );

        public static Size otherSeriesCtrl_Size => 
                                (
               ((Size)(ResourceManager.GetObject("otherSeriesCtrl_Size", resourceCulture)))
           );

        public static int otherSeriesCtrl_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("otherSeriesCtrl_TabIndex", resourceCulture)))
           );

        public static Point patternOptions_Location => 
                                (
               ((Point)(ResourceManager.GetObject("patternOptions_Location", resourceCulture)))
           );

        public static Size patternOptions_Size => 
                                (
               ((Size)(ResourceManager.GetObject("patternOptions_Size", resourceCulture)))
           );

        public static int patternOptions_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("patternOptions_TabIndex", resourceCulture)))
           );

        public static FlatStyle radioBttnLeftToRight_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("radioBttnLeftToRight_FlatStyle", resourceCulture)))
           );

        public static Point radioBttnLeftToRight_Location => 
                                (
               ((Point)(ResourceManager.GetObject("radioBttnLeftToRight_Location", resourceCulture)))
           );

        public static Size radioBttnLeftToRight_Size => 
                                (
               ((Size)(ResourceManager.GetObject("radioBttnLeftToRight_Size", resourceCulture)))
           );

        public static int radioBttnLeftToRight_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("radioBttnLeftToRight_TabIndex", resourceCulture)))
           );

        public static string radioBttnLeftToRight_Text => 
                                (
               ((string)(ResourceManager.GetString("radioBttnLeftToRight_Text", resourceCulture)))
           );

        public static FlatStyle radioBttnSheetOrder_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("radioBttnSheetOrder_FlatStyle", resourceCulture)))
           );

        public static Point radioBttnSheetOrder_Location => 
                                (
               ((Point)(ResourceManager.GetObject("radioBttnSheetOrder_Location", resourceCulture)))
           );

        public static Size radioBttnSheetOrder_Size => 
                                (
               ((Size)(ResourceManager.GetObject("radioBttnSheetOrder_Size", resourceCulture)))
           );

        public static int radioBttnSheetOrder_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("radioBttnSheetOrder_TabIndex", resourceCulture)))
           );

        public static string radioBttnSheetOrder_Text => 
                                (
               ((string)(ResourceManager.GetString("radioBttnSheetOrder_Text", resourceCulture)))
           );

        public static FlatStyle radioSortAscend_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("radioSortAscend_FlatStyle", resourceCulture)))
           );

        public static Point radioSortAscend_Location => 
                                (
               ((Point)(ResourceManager.GetObject("radioSortAscend_Location", resourceCulture)))
           );

        public static Size radioSortAscend_Size => 
                                (
               ((Size)(ResourceManager.GetObject("radioSortAscend_Size", resourceCulture)))
           );

        public static int radioSortAscend_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("radioSortAscend_TabIndex", resourceCulture)))
           );

        public static string radioSortAscend_Text => 
                                (
               ((string)(ResourceManager.GetString("radioSortAscend_Text", resourceCulture)))
           );

        public static FlatStyle radioSortDscend_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("radioSortDscend_FlatStyle", resourceCulture)))
           );

        public static Point radioSortDscend_Location => 
                                (
               ((Point)(ResourceManager.GetObject("radioSortDscend_Location", resourceCulture)))
           );

        public static Size radioSortDscend_Size => 
                                (
               ((Size)(ResourceManager.GetObject("radioSortDscend_Size", resourceCulture)))
           );

        public static int radioSortDscend_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("radioSortDscend_TabIndex", resourceCulture)))
           );

        public static string radioSortDscend_Text => 
                                (
               ((string)(ResourceManager.GetString("radioSortDscend_Text", resourceCulture)))
           );

        public static FlatStyle radioSortNone_FlatStyle => 
                                (
               ((FlatStyle)(ResourceManager.GetObject("radioSortNone_FlatStyle", resourceCulture)))
           );

        public static Point radioSortNone_Location => 
                                (
               ((Point)(ResourceManager.GetObject("radioSortNone_Location", resourceCulture)))
           );

        public static Size radioSortNone_Size => 
                                (
               ((Size)(ResourceManager.GetObject("radioSortNone_Size", resourceCulture)))
           );

        public static int radioSortNone_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("radioSortNone_TabIndex", resourceCulture)))
           );

        public static string radioSortNone_Text => 
                                (
               ((string)(ResourceManager.GetString("radioSortNone_Text", resourceCulture)))
           );

        public static Point styleGridPatterns_Location => 
                                (
               ((Point)(ResourceManager.GetObject("styleGridPatterns_Location", resourceCulture)))
           );

        public static Size styleGridPatterns_Size => 
                                (
               ((Size)(ResourceManager.GetObject("styleGridPatterns_Size", resourceCulture)))
           );

        public static int styleGridPatterns_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("styleGridPatterns_TabIndex", resourceCulture)))
           );

        public static Point tabAxis_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabAxis_Location", resourceCulture)))
           );

        public static Size tabAxis_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabAxis_Size", resourceCulture)))
           );

        public static int tabAxis_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabAxis_TabIndex", resourceCulture)))
           );

        public static string tabAxis_Text => 
                                (
               ((string)(ResourceManager.GetString("tabAxis_Text", resourceCulture)))
           );

        public static Point tabBorder_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabBorder_Location", resourceCulture)))
           );

        public static Size tabBorder_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabBorder_Size", resourceCulture)))
           );

        public static int tabBorder_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabBorder_TabIndex", resourceCulture)))
           );

        public static string tabBorder_Text => 
                                (
               ((string)(ResourceManager.GetString("tabBorder_Text", resourceCulture)))
           );

        public static Point tabComparison_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabComparison_Location", resourceCulture)))
           );

        public static Size tabComparison_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabComparison_Size", resourceCulture)))
           );

        public static int tabComparison_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabComparison_TabIndex", resourceCulture)))
           );

        public static string tabComparison_Text => 
                                (
               ((string)(ResourceManager.GetString("tabComparison_Text", resourceCulture)))
           );

        public static Size tabControl_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabControl_Size", resourceCulture)))
           );

        public static Point tabDataSetLines_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabDataSetLines_Location", resourceCulture)))
           );

        public static Size tabDataSetLines_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabDataSetLines_Size", resourceCulture)))
           );

        public static int tabDataSetLines_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabDataSetLines_TabIndex", resourceCulture)))
           );

        public static string tabDataSetLines_Text => 
                                (
               ((string)(ResourceManager.GetString("tabDataSetLines_Text", resourceCulture)))
           );

        public static Point tabDataSetsRegression_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabDataSetsRegression_Location", resourceCulture)))
           );

        public static Size tabDataSetsRegression_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabDataSetsRegression_Size", resourceCulture)))
           );

        public static int tabDataSetsRegression_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabDataSetsRegression_TabIndex", resourceCulture)))
           );

        public static string tabDataSetsRegression_Text => 
                                (
               ((string)(ResourceManager.GetString("tabDataSetsRegression_Text", resourceCulture)))
           );

        public static Point tabHideShow_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabHideShow_Location", resourceCulture)))
           );

        public static Size tabHideShow_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabHideShow_Size", resourceCulture)))
           );

        public static int tabHideShow_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabHideShow_TabIndex", resourceCulture)))
           );

        public static string tabHideShow_Text => 
                                (
               ((string)(ResourceManager.GetString("tabHideShow_Text", resourceCulture)))
           );

        public static Point tabHighlight_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabHighlight_Location", resourceCulture)))
           );

        public static Size tabHighlight_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabHighlight_Size", resourceCulture)))
           );

        public static int tabHighlight_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabHighlight_TabIndex", resourceCulture)))
           );

        public static string tabHighlight_Text => 
                                (
               ((string)(ResourceManager.GetString("tabHighlight_Text", resourceCulture)))
           );

        public static Point tabNormativeBand_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabNormativeBand_Location", resourceCulture)))
           );

        public static Size tabNormativeBand_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabNormativeBand_Size", resourceCulture)))
           );

        public static int tabNormativeBand_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabNormativeBand_TabIndex", resourceCulture)))
           );

        public static string tabNormativeBand_Text => 
                                (
               ((string)(ResourceManager.GetString("tabNormativeBand_Text", resourceCulture)))
           );

        public static Point tabOtherSeries_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabOtherSeries_Location", resourceCulture)))
           );

        public static Size tabOtherSeries_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabOtherSeries_Size", resourceCulture)))
           );

        public static int tabOtherSeries_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabOtherSeries_TabIndex", resourceCulture)))
           );

        public static string tabOtherSeries_Text => 
                                (
               ((string)(ResourceManager.GetString("tabOtherSeries_Text", resourceCulture)))
           );

        public static Point tabOutlierSeries_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabOutlierSeries_Location", resourceCulture)))
           );

        public static Size tabOutlierSeries_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabOutlierSeries_Size", resourceCulture)))
           );

        public static int tabOutlierSeries_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabOutlierSeries_TabIndex", resourceCulture)))
           );

        public static string tabOutlierSeries_Text => 
                                (
               ((string)(ResourceManager.GetString("tabOutlierSeries_Text", resourceCulture)))
           );

        public static Point tabPageRLLabels_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabPageRLLabels_Location", resourceCulture)))
           );

        public static Size tabPageRLLabels_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabPageRLLabels_Size", resourceCulture)))
           );

        public static int tabPageRLLabels_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabPageRLLabels_TabIndex", resourceCulture)))
           );

        public static string tabPageRLLabels_Text => 
                                (
               ((string)(ResourceManager.GetString("tabPageRLLabels_Text", resourceCulture)))
           );

        public static Point tabPatterns_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabPatterns_Location", resourceCulture)))
           );

        public static Size tabPatterns_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabPatterns_Size", resourceCulture)))
           );

        public static int tabPatterns_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabPatterns_TabIndex", resourceCulture)))
           );

        public static string tabPatterns_Text => 
                                (
               ((string)(ResourceManager.GetString("tabPatterns_Text", resourceCulture)))
           );

        public static Point tabShowAsLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabShowAsLine_Location", resourceCulture)))
           );

        public static Size tabShowAsLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabShowAsLine_Size", resourceCulture)))
           );

        public static int tabShowAsLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabShowAsLine_TabIndex", resourceCulture)))
           );

        public static string tabShowAsLine_Text => 
                                (
               ((string)(ResourceManager.GetString("tabShowAsLine_Text", resourceCulture)))
           );

        public static Point tabShowAsNetLine_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabShowAsNetLine_Location", resourceCulture)))
           );

        public static Size tabShowAsNetLine_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabShowAsNetLine_Size", resourceCulture)))
           );

        public static int tabShowAsNetLine_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabShowAsNetLine_TabIndex", resourceCulture)))
           );

        public static string tabShowAsNetLine_Text => 
                                (
               ((string)(ResourceManager.GetString("tabShowAsNetLine_Text", resourceCulture)))
           );

        public static Point tabSort_Location => 
                                (
               ((Point)(ResourceManager.GetObject("tabSort_Location", resourceCulture)))
           );

        public static Size tabSort_Size => 
                                (
               ((Size)(ResourceManager.GetObject("tabSort_Size", resourceCulture)))
           );

        public static int tabSort_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("tabSort_TabIndex", resourceCulture)))
           );

        public static string tabSort_Text => 
                                (
               ((string)(ResourceManager.GetString("tabSort_Text", resourceCulture)))
           );

        public static DockStyle visibilityCtrlGrid_Dock => 
                                (
               ((DockStyle)(ResourceManager.GetObject("visibilityCtrlGrid_Dock", resourceCulture)))
           );

        public static Point visibilityCtrlGrid_Location => 
                                (
               ((Point)(ResourceManager.GetObject("visibilityCtrlGrid_Location", resourceCulture)))
           );

        public static Size visibilityCtrlGrid_Size => 
                                (
               ((Size)(ResourceManager.GetObject("visibilityCtrlGrid_Size", resourceCulture)))
           );

        public static int visibilityCtrlGrid_TabIndex => 
                                (
               ((int)(ResourceManager.GetObject("visibilityCtrlGrid_TabIndex", resourceCulture)))
           );
    }
}
