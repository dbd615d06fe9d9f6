namespace Wizard2004.ml_resources {
    /// <summary>
    ///   Klasa zasobu z ciągu o ustalonym typie do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Klasa ta została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder
    // przez narzędzie takie jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX i ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class OtherSeriesControl {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OtherSeriesControl() {
        }
        
        /// <summary>
        ///   Jest zwracane buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.TaskPane.Series.OtherSeriesControl", typeof(OtherSeriesControl).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu o ustalonym typie.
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
        
        public static global::System.Drawing.Point buttonUpdate_Location {
            get {
                object obj = ResourceManager.GetObject("buttonUpdate.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonUpdate_Size {
            get {
                object obj = ResourceManager.GetObject("buttonUpdate.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonUpdate_TabIndex {
            get {
                object obj = ResourceManager.GetObject("buttonUpdate.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonUpdate_Text {
            get {
                return ResourceManager.GetString("buttonUpdate.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point checkBoxDisplayOtherSeriesFirst_Location {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static object checkBoxDisplayOtherSeriesFirst_Properties_AccessibleDescription {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.Properties.AccessibleDescription", resourceCulture);
                return obj;
            }
        }
        
        public static object checkBoxDisplayOtherSeriesFirst_Properties_AccessibleName {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.Properties.AccessibleName", resourceCulture);
                return obj;
            }
        }
        
        public static bool checkBoxDisplayOtherSeriesFirst_Properties_AutoHeight {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.Properties.AutoHeight", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static string checkBoxDisplayOtherSeriesFirst_Properties_Caption {
            get {
                return ResourceManager.GetString("checkBoxDisplayOtherSeriesFirst.Properties.Caption", resourceCulture);
            }
        }
        
        public static string checkBoxDisplayOtherSeriesFirst_Properties_DisplayValueChecked {
            get {
                return ResourceManager.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueChecked", resourceCulture);
            }
        }
        
        public static string checkBoxDisplayOtherSeriesFirst_Properties_DisplayValueGrayed {
            get {
                return ResourceManager.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueGrayed", resourceCulture);
            }
        }
        
        public static string checkBoxDisplayOtherSeriesFirst_Properties_DisplayValueUnchecked {
            get {
                return ResourceManager.GetString("checkBoxDisplayOtherSeriesFirst.Properties.DisplayValueUnchecked", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Size checkBoxDisplayOtherSeriesFirst_Size {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int checkBoxDisplayOtherSeriesFirst_TabIndex {
            get {
                object obj = ResourceManager.GetObject("checkBoxDisplayOtherSeriesFirst.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point comboSeriesList_Location {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static object comboSeriesList_Properties_AccessibleDescription {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.AccessibleDescription", resourceCulture);
                return obj;
            }
        }
        
        public static object comboSeriesList_Properties_AccessibleName {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.AccessibleName", resourceCulture);
                return obj;
            }
        }
        
        public static bool comboSeriesList_Properties_AutoHeight {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.AutoHeight", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::DevExpress.XtraEditors.Controls.ButtonPredefines comboSeriesList_Properties_Buttons {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.Buttons", resourceCulture);
                return ((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(obj));
            }
        }
        
        public static global::DevExpress.XtraEditors.Controls.ButtonPredefines comboSeriesList_Properties_Buttons1 {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.Buttons1", resourceCulture);
                return ((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(obj));
            }
        }
        
        public static string comboSeriesList_Properties_NullValuePrompt {
            get {
                return ResourceManager.GetString("comboSeriesList.Properties.NullValuePrompt", resourceCulture);
            }
        }
        
        public static bool comboSeriesList_Properties_NullValuePromptShowForEmptyValue {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Properties.NullValuePromptShowForEmptyValue", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Size comboSeriesList_Size {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboSeriesList_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboSeriesList.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string comboView_EditValue {
            get {
                return ResourceManager.GetString("comboView.EditValue", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point comboView_Location {
            get {
                object obj = ResourceManager.GetObject("comboView.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding comboView_Margin {
            get {
                object obj = ResourceManager.GetObject("comboView.Margin", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static object comboView_Properties_AccessibleDescription {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.AccessibleDescription", resourceCulture);
                return obj;
            }
        }
        
        public static object comboView_Properties_AccessibleName {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.AccessibleName", resourceCulture);
                return obj;
            }
        }
        
        public static global::System.Drawing.Color comboView_Properties_Appearance_BackColor {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.Appearance.BackColor", resourceCulture);
                return ((global::System.Drawing.Color)(obj));
            }
        }
        
        public static global::System.Drawing.Color comboView_Properties_Appearance_ForeColor {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.Appearance.ForeColor", resourceCulture);
                return ((global::System.Drawing.Color)(obj));
            }
        }
        
        public static global::System.Drawing.Drawing2D.LinearGradientMode comboView_Properties_Appearance_GradientMode {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.Appearance.GradientMode", resourceCulture);
                return ((global::System.Drawing.Drawing2D.LinearGradientMode)(obj));
            }
        }
        
        public static object comboView_Properties_Appearance_Image {
            get {
                object obj = ResourceManager.GetObject("comboView.Properties.Appearance.Image", resourceCulture);
                return obj;
            }
        }
        
        public static string comboView_Properties_Items {
            get {
                return ResourceManager.GetString("comboView.Properties.Items", resourceCulture);
            }
        }
        
        public static string comboView_Properties_Items1 {
            get {
                return ResourceManager.GetString("comboView.Properties.Items1", resourceCulture);
            }
        }
        
        public static string comboView_Properties_Items2 {
            get {
                return ResourceManager.GetString("comboView.Properties.Items2", resourceCulture);
            }
        }
        
        public static string comboView_Properties_Items3 {
            get {
                return ResourceManager.GetString("comboView.Properties.Items3", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Size comboView_Size {
            get {
                object obj = ResourceManager.GetObject("comboView.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboView_TabIndex {
            get {
                object obj = ResourceManager.GetObject("comboView.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static bool groupBoxIncludeInOther_AutoSize {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupBoxIncludeInOther_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBoxIncludeInOther_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding groupBoxIncludeInOther_Margin {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.Margin", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxIncludeInOther_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxIncludeInOther_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxIncludeInOther.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxIncludeInOther_Text {
            get {
                return ResourceManager.GetString("groupBoxIncludeInOther.Text", resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.DockStyle groupBoxOtherSeries_Dock {
            get {
                object obj = ResourceManager.GetObject("groupBoxOtherSeries.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBoxOtherSeries_Location {
            get {
                object obj = ResourceManager.GetObject("groupBoxOtherSeries.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxOtherSeries_Size {
            get {
                object obj = ResourceManager.GetObject("groupBoxOtherSeries.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxOtherSeries_TabIndex {
            get {
                object obj = ResourceManager.GetObject("groupBoxOtherSeries.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string groupBoxOtherSeries_Text {
            get {
                return ResourceManager.GetString("groupBoxOtherSeries.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelOtherSeriesHeader_Location {
            get {
                object obj = ResourceManager.GetObject("labelOtherSeriesHeader.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelOtherSeriesHeader_Size {
            get {
                object obj = ResourceManager.GetObject("labelOtherSeriesHeader.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelOtherSeriesHeader_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelOtherSeriesHeader.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelOtherSeriesHeader_Text {
            get {
                return ResourceManager.GetString("labelOtherSeriesHeader.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelSegmentValues_Location {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelSegmentValues_Size {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelSegmentValues_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelSegmentValues_Text {
            get {
                return ResourceManager.GetString("labelSegmentValues.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelSegmentValues2_Location {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues2.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelSegmentValues2_Size {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues2.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelSegmentValues2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelSegmentValues2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelSegmentValues2_Text {
            get {
                return ResourceManager.GetString("labelSegmentValues2.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelView_Location {
            get {
                object obj = ResourceManager.GetObject("labelView.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelView_Size {
            get {
                object obj = ResourceManager.GetObject("labelView.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelView_TabIndex {
            get {
                object obj = ResourceManager.GetObject("labelView.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string labelView_Text {
            get {
                return ResourceManager.GetString("labelView.Text", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Color panel2_Appearance_BackColor {
            get {
                object obj = ResourceManager.GetObject("panel2.Appearance.BackColor", resourceCulture);
                return ((global::System.Drawing.Color)(obj));
            }
        }
        
        public static global::System.Drawing.Drawing2D.LinearGradientMode panel2_Appearance_GradientMode {
            get {
                object obj = ResourceManager.GetObject("panel2.Appearance.GradientMode", resourceCulture);
                return ((global::System.Drawing.Drawing2D.LinearGradientMode)(obj));
            }
        }
        
        public static object panel2_Appearance_Image {
            get {
                object obj = ResourceManager.GetObject("panel2.Appearance.Image", resourceCulture);
                return obj;
            }
        }
        
        public static global::System.Windows.Forms.DockStyle panel2_Dock {
            get {
                object obj = ResourceManager.GetObject("panel2.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point panel2_Location {
            get {
                object obj = ResourceManager.GetObject("panel2.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size panel2_Size {
            get {
                object obj = ResourceManager.GetObject("panel2.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int panel2_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panel2.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Color panelTop_Appearance_BackColor {
            get {
                object obj = ResourceManager.GetObject("panelTop.Appearance.BackColor", resourceCulture);
                return ((global::System.Drawing.Color)(obj));
            }
        }
        
        public static global::System.Drawing.Drawing2D.LinearGradientMode panelTop_Appearance_GradientMode {
            get {
                object obj = ResourceManager.GetObject("panelTop.Appearance.GradientMode", resourceCulture);
                return ((global::System.Drawing.Drawing2D.LinearGradientMode)(obj));
            }
        }
        
        public static object panelTop_Appearance_Image {
            get {
                object obj = ResourceManager.GetObject("panelTop.Appearance.Image", resourceCulture);
                return obj;
            }
        }
        
        public static global::System.Windows.Forms.DockStyle panelTop_Dock {
            get {
                object obj = ResourceManager.GetObject("panelTop.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point panelTop_Location {
            get {
                object obj = ResourceManager.GetObject("panelTop.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.Padding panelTop_Padding {
            get {
                object obj = ResourceManager.GetObject("panelTop.Padding", resourceCulture);
                return ((global::System.Windows.Forms.Padding)(obj));
            }
        }
        
        public static global::System.Drawing.Size panelTop_Size {
            get {
                object obj = ResourceManager.GetObject("panelTop.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int panelTop_TabIndex {
            get {
                object obj = ResourceManager.GetObject("panelTop.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point textEditLessThan_Location {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static object textEditLessThan_Properties_AccessibleDescription {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.AccessibleDescription", resourceCulture);
                return obj;
            }
        }
        
        public static object textEditLessThan_Properties_AccessibleName {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.AccessibleName", resourceCulture);
                return obj;
            }
        }
        
        public static bool textEditLessThan_Properties_AutoHeight {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.AutoHeight", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::DevExpress.XtraEditors.Mask.AutoCompleteType textEditLessThan_Properties_Mask_AutoComplete {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.AutoComplete", resourceCulture);
                return ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(obj));
            }
        }
        
        public static bool textEditLessThan_Properties_Mask_BeepOnError {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.BeepOnError", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static string textEditLessThan_Properties_Mask_EditMask {
            get {
                return ResourceManager.GetString("textEditLessThan.Properties.Mask.EditMask", resourceCulture);
            }
        }
        
        public static bool textEditLessThan_Properties_Mask_IgnoreMaskBlank {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.IgnoreMaskBlank", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::DevExpress.XtraEditors.Mask.MaskType textEditLessThan_Properties_Mask_MaskType {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.MaskType", resourceCulture);
                return ((global::DevExpress.XtraEditors.Mask.MaskType)(obj));
            }
        }
        
        public static char textEditLessThan_Properties_Mask_PlaceHolder {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.PlaceHolder", resourceCulture);
                return ((char)(obj));
            }
        }
        
        public static bool textEditLessThan_Properties_Mask_SaveLiteral {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.SaveLiteral", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static bool textEditLessThan_Properties_Mask_ShowPlaceHolders {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.ShowPlaceHolders", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static bool textEditLessThan_Properties_Mask_UseMaskAsDisplayFormat {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.Mask.UseMaskAsDisplayFormat", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static string textEditLessThan_Properties_NullValuePrompt {
            get {
                return ResourceManager.GetString("textEditLessThan.Properties.NullValuePrompt", resourceCulture);
            }
        }
        
        public static bool textEditLessThan_Properties_NullValuePromptShowForEmptyValue {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Properties.NullValuePromptShowForEmptyValue", resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Size textEditLessThan_Size {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int textEditLessThan_TabIndex {
            get {
                object obj = ResourceManager.GetObject("textEditLessThan.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle ultraTreeOtherSeries_Dock {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Font ultraTreeOtherSeries_Font {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.Font", resourceCulture);
                return ((global::System.Drawing.Font)(obj));
            }
        }
        
        public static global::System.Drawing.Point ultraTreeOtherSeries_Location {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Windows.Forms.TreeNode ultraTreeOtherSeries_Nodes {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.Nodes", resourceCulture);
                return ((global::System.Windows.Forms.TreeNode)(obj));
            }
        }
        
        public static global::System.Drawing.Size ultraTreeOtherSeries_Size {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int ultraTreeOtherSeries_TabIndex {
            get {
                object obj = ResourceManager.GetObject("ultraTreeOtherSeries.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle uxUpdate_Dock {
            get {
                object obj = ResourceManager.GetObject("uxUpdate.Dock", resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point uxUpdate_Location {
            get {
                object obj = ResourceManager.GetObject("uxUpdate.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size uxUpdate_Size {
            get {
                object obj = ResourceManager.GetObject("uxUpdate.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int uxUpdate_TabIndex {
            get {
                object obj = ResourceManager.GetObject("uxUpdate.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string uxUpdate_Text {
            get {
                return ResourceManager.GetString("uxUpdate.Text", resourceCulture);
            }
        }
    }
}
