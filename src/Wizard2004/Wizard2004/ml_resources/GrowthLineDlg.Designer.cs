namespace Wizard2004.ml_resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GrowthLineDlg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Dieser Konstruktor wird von Ressourcentools verwendet.")]
        internal GrowthLineDlg() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.GrowthLineDlg", typeof(GrowthLineDlg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static System.Drawing.Point ArrowWidth_Location {
            get {
                object obj = ResourceManager.GetObject("ArrowWidth.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size ArrowWidth_Size {
            get {
                object obj = ResourceManager.GetObject("ArrowWidth.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int ArrowWidth_TabIndex {
            get {
                object obj = ResourceManager.GetObject("ArrowWidth.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static System.Windows.Forms.FlatStyle buttonCancel_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static System.Drawing.Point buttonCancel_Location {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonCancel_Size {
            get {
                object obj = ResourceManager.GetObject("buttonCancel.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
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
        
        public static System.Windows.Forms.AnchorStyles buttonOK_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static System.Windows.Forms.FlatStyle buttonOK_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonOK.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static System.Drawing.Point buttonOK_Location {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonOK_Size {
            get {
                object obj = ResourceManager.GetObject("buttonOK.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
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
        
        public static System.Windows.Forms.AnchorStyles buttonRestoreDefaults_Anchor {
            get {
                object obj = ResourceManager.GetObject("buttonRestoreDefaults.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static System.Windows.Forms.FlatStyle buttonRestoreDefaults_FlatStyle {
            get {
                object obj = ResourceManager.GetObject("buttonRestoreDefaults.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static System.Drawing.Point buttonRestoreDefaults_Location {
            get {
                object obj = ResourceManager.GetObject("buttonRestoreDefaults.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonRestoreDefaults_Size {
            get {
                object obj = ResourceManager.GetObject("buttonRestoreDefaults.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonRestoreDefaults_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonRestoreDefaults.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonRestoreDefaults_Text {
            get {
                return ResourceManager.GetString("buttonRestoreDefaults.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point comboBoxColor_Location {
            get {
                object obj = ResourceManager.GetObject("comboBoxColor.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size comboBoxColor_Size {
            get {
                object obj = ResourceManager.GetObject("comboBoxColor.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBoxColor_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboBoxColor.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point comboBoxLineStyle_Location {
            get {
                object obj = ResourceManager.GetObject("comboBoxLineStyle.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size comboBoxLineStyle_Size {
            get {
                object obj = ResourceManager.GetObject("comboBoxLineStyle.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBoxLineStyle_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboBoxLineStyle.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point comboGrwEndBar_Location {
            get {
                object obj = ResourceManager.GetObject("comboGrwEndBar.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size comboGrwEndBar_Size {
            get {
                object obj = ResourceManager.GetObject("comboGrwEndBar.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int comboGrwEndBar_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboGrwEndBar.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point comboGrwStartBar_Location {
            get {
                object obj = ResourceManager.GetObject("comboGrwStartBar.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size comboGrwStartBar_Size {
            get {
                object obj = ResourceManager.GetObject("comboGrwStartBar.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int comboGrwStartBar_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboGrwStartBar.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point editLabel_Location {
            get {
                object obj = ResourceManager.GetObject("editLabel.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size editLabel_Size {
            get {
                object obj = ResourceManager.GetObject("editLabel.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int editLabel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("editLabel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point groupBoxGrwPosition_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxGrwPosition.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupBoxGrwPosition_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxGrwPosition.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxGrwPosition_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxGrwPosition.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxGrwPosition_Text {
            get {
                return ResourceManager.GetString("groupBoxGrwPosition.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupBoxLabelDisplay_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxLabelDisplay.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupBoxLabelDisplay_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxLabelDisplay.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxLabelDisplay_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxLabelDisplay.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxLabelDisplay_Text {
            get {
                return ResourceManager.GetString("groupBoxLabelDisplay.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupGrwApperance_Location {
            get {
                object obj = ResourceManager.GetObject("groupGrwApperance.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupGrwApperance_Size {
            get {
                object obj = ResourceManager.GetObject("groupGrwApperance.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupGrwApperance_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupGrwApperance.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupGrwApperance_Text {
            get {
                return ResourceManager.GetString("groupGrwApperance.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupGrwCalculation_Location {
            get {
                object obj = ResourceManager.GetObject("groupGrwCalculation.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupGrwCalculation_Size {
            get {
                object obj = ResourceManager.GetObject("groupGrwCalculation.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupGrwCalculation_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupGrwCalculation.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupGrwCalculation_Text {
            get {
                return ResourceManager.GetString("groupGrwCalculation.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupGrwGeneral_Location {
            get {
                object obj = ResourceManager.GetObject("groupGrwGeneral.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupGrwGeneral_Size {
            get {
                object obj = ResourceManager.GetObject("groupGrwGeneral.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupGrwGeneral_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupGrwGeneral.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupGrwGeneral_Text {
            get {
                return ResourceManager.GetString("groupGrwGeneral.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupGrwLinePreview_Location {
            get {
                object obj = ResourceManager.GetObject("groupGrwLinePreview.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupGrwLinePreview_Size {
            get {
                object obj = ResourceManager.GetObject("groupGrwLinePreview.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupGrwLinePreview_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupGrwLinePreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupGrwLinePreview_Text {
            get {
                return ResourceManager.GetString("groupGrwLinePreview.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point groupGrwValueNumberFormat_Location {
            get {
                object obj = ResourceManager.GetObject("groupGrwValueNumberFormat.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size groupGrwValueNumberFormat_Size {
            get {
                object obj = ResourceManager.GetObject("groupGrwValueNumberFormat.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int groupGrwValueNumberFormat_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupGrwValueNumberFormat.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupGrwValueNumberFormat_Text {
            get {
                return ResourceManager.GetString("groupGrwValueNumberFormat.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point labelArrowWidth_Location {
            get {
                object obj = ResourceManager.GetObject("labelArrowWidth.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelArrowWidth_Size {
            get {
                object obj = ResourceManager.GetObject("labelArrowWidth.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelArrowWidth_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelArrowWidth.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelArrowWidth_Text {
            get {
                return ResourceManager.GetString("labelArrowWidth.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point labelColor_Location {
            get {
                object obj = ResourceManager.GetObject("labelColor.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelColor_Size {
            get {
                object obj = ResourceManager.GetObject("labelColor.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelColor_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelColor.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelColor_Text {
            get {
                return ResourceManager.GetString("labelColor.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point labelGrwEndBar_Location {
            get {
                object obj = ResourceManager.GetObject("labelGrwEndBar.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelGrwEndBar_Size {
            get {
                object obj = ResourceManager.GetObject("labelGrwEndBar.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelGrwEndBar_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelGrwEndBar.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelGrwEndBar_Text {
            get {
                return ResourceManager.GetString("labelGrwEndBar.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.ContentAlignment labelGrwEndBar_TextAlign {
            get {
                object obj = ResourceManager.GetObject("labelGrwEndBar.TextAlign", resourceCulture);
                return ((System.Drawing.ContentAlignment)(obj));
            }
        }
        
        public static System.Drawing.Point labelGrwStartBar_Location {
            get {
                object obj = ResourceManager.GetObject("labelGrwStartBar.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelGrwStartBar_Size {
            get {
                object obj = ResourceManager.GetObject("labelGrwStartBar.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelGrwStartBar_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelGrwStartBar.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelGrwStartBar_Text {
            get {
                return ResourceManager.GetString("labelGrwStartBar.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.ContentAlignment labelGrwStartBar_TextAlign {
            get {
                object obj = ResourceManager.GetObject("labelGrwStartBar.TextAlign", resourceCulture);
                return ((System.Drawing.ContentAlignment)(obj));
            }
        }
        
        public static System.Drawing.Point labelLabel_Location {
            get {
                object obj = ResourceManager.GetObject("labelLabel.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelLabel_Size {
            get {
                object obj = ResourceManager.GetObject("labelLabel.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelLabel_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelLabel.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelLabel_Text {
            get {
                return ResourceManager.GetString("labelLabel.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point labelLineWidth_Location {
            get {
                object obj = ResourceManager.GetObject("labelLineWidth.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelLineWidth_Size {
            get {
                object obj = ResourceManager.GetObject("labelLineWidth.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelLineWidth_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelLineWidth.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelLineWidth_Text {
            get {
                return ResourceManager.GetString("labelLineWidth.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point labelStyle_Location {
            get {
                object obj = ResourceManager.GetObject("labelStyle.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size labelStyle_Size {
            get {
                object obj = ResourceManager.GetObject("labelStyle.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int labelStyle_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelStyle.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelStyle_Text {
            get {
                return ResourceManager.GetString("labelStyle.Text", resourceCulture);
            }
        }
        
        public static System.Drawing.Point LineWidth_Location {
            get {
                object obj = ResourceManager.GetObject("LineWidth.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size LineWidth_Size {
            get {
                object obj = ResourceManager.GetObject("LineWidth.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int LineWidth_TabIndex {
            get {
                object obj = ResourceManager.GetObject("LineWidth.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point numberFormatGrwLines_Location {
            get {
                object obj = ResourceManager.GetObject("numberFormatGrwLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size numberFormatGrwLines_Size {
            get {
                object obj = ResourceManager.GetObject("numberFormatGrwLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int numberFormatGrwLines_TabIndex {
            get {
                object obj = ResourceManager.GetObject("numberFormatGrwLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Windows.Forms.DockStyle previewGrwEditLine_Dock {
            get {
                object obj = ResourceManager.GetObject("previewGrwEditLine.Dock", resourceCulture);
                return ((System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static System.Drawing.Point previewGrwEditLine_Location {
            get {
                object obj = ResourceManager.GetObject("previewGrwEditLine.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size previewGrwEditLine_Size {
            get {
                object obj = ResourceManager.GetObject("previewGrwEditLine.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int previewGrwEditLine_TabIndex {
            get {
                object obj = ResourceManager.GetObject("previewGrwEditLine.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static bool radioButtonAbsolute_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioButtonAbsolute.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point radioButtonAbsolute_Location {
            get {
                object obj = ResourceManager.GetObject("radioButtonAbsolute.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioButtonAbsolute_Size {
            get {
                object obj = ResourceManager.GetObject("radioButtonAbsolute.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioButtonAbsolute_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioButtonAbsolute.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioButtonAbsolute_Text {
            get {
                return ResourceManager.GetString("radioButtonAbsolute.Text", resourceCulture);
            }
        }
        
        public static bool radioButtonCAGR_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioButtonCAGR.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point radioButtonCAGR_Location {
            get {
                object obj = ResourceManager.GetObject("radioButtonCAGR.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioButtonCAGR_Size {
            get {
                object obj = ResourceManager.GetObject("radioButtonCAGR.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioButtonCAGR_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioButtonCAGR.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioButtonCAGR_Text {
            get {
                return ResourceManager.GetString("radioButtonCAGR.Text", resourceCulture);
            }
        }
        
        public static bool radioTitleAndValue_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioTitleAndValue.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point radioTitleAndValue_Location {
            get {
                object obj = ResourceManager.GetObject("radioTitleAndValue.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioTitleAndValue_Size {
            get {
                object obj = ResourceManager.GetObject("radioTitleAndValue.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioTitleAndValue_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioTitleAndValue.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioTitleAndValue_Text {
            get {
                return ResourceManager.GetString("radioTitleAndValue.Text", resourceCulture);
            }
        }
        
        public static bool radioTitleOnly_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioTitleOnly.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point radioTitleOnly_Location {
            get {
                object obj = ResourceManager.GetObject("radioTitleOnly.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioTitleOnly_Size {
            get {
                object obj = ResourceManager.GetObject("radioTitleOnly.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioTitleOnly_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioTitleOnly.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioTitleOnly_Text {
            get {
                return ResourceManager.GetString("radioTitleOnly.Text", resourceCulture);
            }
        }
        
        public static bool radioValueOnly_AutoSize {
            get {
                object obj = ResourceManager.GetObject("radioValueOnly.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point radioValueOnly_Location {
            get {
                object obj = ResourceManager.GetObject("radioValueOnly.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size radioValueOnly_Size {
            get {
                object obj = ResourceManager.GetObject("radioValueOnly.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int radioValueOnly_TabIndex {
            get {
                object obj = ResourceManager.GetObject("radioValueOnly.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string radioValueOnly_Text {
            get {
                return ResourceManager.GetString("radioValueOnly.Text", resourceCulture);
            }
        }
    }
}
