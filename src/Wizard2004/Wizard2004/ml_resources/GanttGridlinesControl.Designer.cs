namespace Wizard2004.ml_resources {
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class GanttGridlinesControl {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal GanttGridlinesControl() {
		}
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.TaskPane.Chart.GanttGridlinesControl", typeof(GanttGridlinesControl).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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

		public static System.Drawing.Point checkHorizontalTimeLine_Location {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static object checkHorizontalTimeLine_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static object checkHorizontalTimeLine_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static bool checkHorizontalTimeLine_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static string checkHorizontalTimeLine_Properties_Caption {
			get {
				return ResourceManager.GetString("checkHorizontalTimeLine.Properties.Caption", resourceCulture);
			}
		}
        
		public static string checkHorizontalTimeLine_Properties_DisplayValueChecked {
			get {
				return ResourceManager.GetString("checkHorizontalTimeLine.Properties.DisplayValueChecked", resourceCulture);
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string checkHorizontalTimeLine_Properties_DisplayValueGrayed {
			get {
				return ResourceManager.GetString("checkHorizontalTimeLine.Properties.DisplayValueGrayed", resourceCulture);
			}
		}
        
		public static string checkHorizontalTimeLine_Properties_DisplayValueUnchecked {
			get {
				return ResourceManager.GetString("checkHorizontalTimeLine.Properties.DisplayValueUnchecked", resourceCulture);
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static DevExpress.Utils.HorzAlignment checkHorizontalTimeLine_Properties_GlyphAlignment {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Properties.GlyphAlignment", resourceCulture);
				return ((DevExpress.Utils.HorzAlignment)(obj));
			}
		}
        
		public static System.Drawing.Size checkHorizontalTimeLine_Size {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static int checkHorizontalTimeLine_TabIndex {
			get {
				object obj = ResourceManager.GetObject("checkHorizontalTimeLine.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static System.Drawing.Point checkResources_Location {
			get {
				object obj = ResourceManager.GetObject("checkResources.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static object checkResources_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("checkResources.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object checkResources_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("checkResources.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		public static bool checkResources_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("checkResources.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static string checkResources_Properties_Caption {
			get {
				return ResourceManager.GetString("checkResources.Properties.Caption", resourceCulture);
			}
		}
        
		public static string checkResources_Properties_DisplayValueChecked {
			get {
				return ResourceManager.GetString("checkResources.Properties.DisplayValueChecked", resourceCulture);
			}
		}
        
		public static string checkResources_Properties_DisplayValueGrayed {
			get {
				return ResourceManager.GetString("checkResources.Properties.DisplayValueGrayed", resourceCulture);
			}
		}
        
		public static string checkResources_Properties_DisplayValueUnchecked {
			get {
				return ResourceManager.GetString("checkResources.Properties.DisplayValueUnchecked", resourceCulture);
			}
		}
        
		public static DevExpress.Utils.HorzAlignment checkResources_Properties_GlyphAlignment {
			get {
				object obj = ResourceManager.GetObject("checkResources.Properties.GlyphAlignment", resourceCulture);
				return ((DevExpress.Utils.HorzAlignment)(obj));
			}
		}
        
		public static System.Drawing.Size checkResources_Size {
			get {
				object obj = ResourceManager.GetObject("checkResources.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		public static int checkResources_TabIndex {
			get {
				object obj = ResourceManager.GetObject("checkResources.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		public static System.Drawing.Point checkTaskDescription_Location {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static object checkTaskDescription_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object checkTaskDescription_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		public static bool checkTaskDescription_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static string checkTaskDescription_Properties_Caption {
			get {
				return ResourceManager.GetString("checkTaskDescription.Properties.Caption", resourceCulture);
			}
		}
        
		public static string checkTaskDescription_Properties_DisplayValueChecked {
			get {
				return ResourceManager.GetString("checkTaskDescription.Properties.DisplayValueChecked", resourceCulture);
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string checkTaskDescription_Properties_DisplayValueGrayed {
			get {
				return ResourceManager.GetString("checkTaskDescription.Properties.DisplayValueGrayed", resourceCulture);
			}
		}
        
		public static string checkTaskDescription_Properties_DisplayValueUnchecked {
			get {
				return ResourceManager.GetString("checkTaskDescription.Properties.DisplayValueUnchecked", resourceCulture);
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static DevExpress.Utils.HorzAlignment checkTaskDescription_Properties_GlyphAlignment {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Properties.GlyphAlignment", resourceCulture);
				return ((DevExpress.Utils.HorzAlignment)(obj));
			}
		}
        
		public static System.Drawing.Size checkTaskDescription_Size {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		public static int checkTaskDescription_TabIndex {
			get {
				object obj = ResourceManager.GetObject("checkTaskDescription.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		public static System.Drawing.Point checkVerticalTimeLine_Location {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static object checkVerticalTimeLine_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object checkVerticalTimeLine_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static bool checkVerticalTimeLine_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static string checkVerticalTimeLine_Properties_Caption {
			get {
				return ResourceManager.GetString("checkVerticalTimeLine.Properties.Caption", resourceCulture);
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string checkVerticalTimeLine_Properties_DisplayValueChecked {
			get {
				return ((string)(ResourceManager.GetString("checkVerticalTimeLine.Properties.DisplayValueChecked", resourceCulture)));
			}
		}
        
		public static string checkVerticalTimeLine_Properties_DisplayValueGrayed {
			get {
				return ResourceManager.GetString("checkVerticalTimeLine.Properties.DisplayValueGrayed", resourceCulture);
			}
		}
        
		public static string checkVerticalTimeLine_Properties_DisplayValueUnchecked {
			get {
				return ResourceManager.GetString("checkVerticalTimeLine.Properties.DisplayValueUnchecked", resourceCulture);
			}
		}
        
		public static DevExpress.Utils.HorzAlignment checkVerticalTimeLine_Properties_GlyphAlignment {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Properties.GlyphAlignment", resourceCulture);
				return ((DevExpress.Utils.HorzAlignment)(obj));
			}
		}
        
		public static System.Drawing.Size checkVerticalTimeLine_Size {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static int checkVerticalTimeLine_TabIndex {
			get {
				object obj = ResourceManager.GetObject("checkVerticalTimeLine.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		public static System.Windows.Forms.AnchorStyles comboBoxShadingPeriods_Anchor {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Anchor", resourceCulture);
				return ((System.Windows.Forms.AnchorStyles)(obj));
			}
		}
        
		public static System.Drawing.Point comboBoxShadingPeriods_Location {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static object comboBoxShadingPeriods_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object comboBoxShadingPeriods_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		public static bool comboBoxShadingPeriods_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static DevExpress.XtraEditors.Controls.ButtonPredefines comboBoxShadingPeriods_Properties_Buttons {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Properties.Buttons", resourceCulture);
				return ((DevExpress.XtraEditors.Controls.ButtonPredefines)(obj));
			}
		}
        
		public static string comboBoxShadingPeriods_Properties_NullValuePrompt {
			get {
				return ((string)(ResourceManager.GetString("comboBoxShadingPeriods.Properties.NullValuePrompt", resourceCulture)));
			}
		}
        
		public static bool comboBoxShadingPeriods_Properties_NullValuePromptShowForEmptyValue {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Properties.NullValuePromptShowForEmptyValue", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static System.Drawing.Size comboBoxShadingPeriods_Size {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		public static int comboBoxShadingPeriods_TabIndex {
			get {
				object obj = ResourceManager.GetObject("comboBoxShadingPeriods.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		public static System.Windows.Forms.AnchorStyles comboBoxVerticalTimeline_Anchor {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Anchor", resourceCulture);
				return ((System.Windows.Forms.AnchorStyles)(obj));
			}
		}
        
		public static System.Drawing.Point comboBoxVerticalTimeline_Location {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static object comboBoxVerticalTimeline_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object comboBoxVerticalTimeline_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		public static bool comboBoxVerticalTimeline_Properties_AutoHeight {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.AutoHeight", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static DevExpress.XtraEditors.Controls.ButtonPredefines comboBoxVerticalTimeline_Properties_Buttons {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.Buttons", resourceCulture);
				return ((DevExpress.XtraEditors.Controls.ButtonPredefines)(obj));
			}
		}
        
		public static HeaderTypeEnum comboBoxVerticalTimeline_Properties_Items {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.Items", resourceCulture);
				return ((HeaderTypeEnum)(obj));
			}
		}
        
		public static HeaderTypeEnum comboBoxVerticalTimeline_Properties_Items1 {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.Items1", resourceCulture);
				return ((HeaderTypeEnum)(obj));
			}
		}
        
		public static string comboBoxVerticalTimeline_Properties_NullValuePrompt {
			get {
				return ResourceManager.GetString("comboBoxVerticalTimeline.Properties.NullValuePrompt", resourceCulture);
			}
		}
        
		public static bool comboBoxVerticalTimeline_Properties_NullValuePromptShowForEmptyValue {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Properties.NullValuePromptShowForEmptyValue", resourceCulture);
				return ((bool)(obj));
			}
		}
        
		public static System.Drawing.Size comboBoxVerticalTimeline_Size {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		public static int comboBoxVerticalTimeline_TabIndex {
			get {
				object obj = ResourceManager.GetObject("comboBoxVerticalTimeline.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static System.Windows.Forms.DockStyle groupBoxGridlines_Dock {
			get {
				object obj = ResourceManager.GetObject("groupBoxGridlines.Dock", resourceCulture);
				return ((System.Windows.Forms.DockStyle)(obj));
			}
		}
        
		public static System.Drawing.Point groupBoxGridlines_Location {
			get {
				object obj = ResourceManager.GetObject("groupBoxGridlines.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static System.Drawing.Size groupBoxGridlines_Size {
			get {
				object obj = ResourceManager.GetObject("groupBoxGridlines.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static int groupBoxGridlines_TabIndex {
			get {
				object obj = ResourceManager.GetObject("groupBoxGridlines.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		public static string groupBoxGridlines_Text {
			get {
				return ((string)(ResourceManager.GetString("groupBoxGridlines.Text", resourceCulture)));
			}
		}
        
		public static System.Windows.Forms.DockStyle groupBoxShading_Dock {
			get {
				object obj = ResourceManager.GetObject("groupBoxShading.Dock", resourceCulture);
				return ((System.Windows.Forms.DockStyle)(obj));
			}
		}
        
		public static System.Drawing.Point groupBoxShading_Location {
			get {
				object obj = ResourceManager.GetObject("groupBoxShading.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static System.Drawing.Size groupBoxShading_Size {
			get {
				object obj = ResourceManager.GetObject("groupBoxShading.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		public static int groupBoxShading_TabIndex {
			get {
				object obj = ResourceManager.GetObject("groupBoxShading.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string groupBoxShading_Text {
			get {
				return ((string)(ResourceManager.GetString("groupBoxShading.Text", resourceCulture)));
			}
		}
        
		public static System.Windows.Forms.DockStyle radioGroupShading_Dock {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Dock", resourceCulture);
				return ((System.Windows.Forms.DockStyle)(obj));
			}
		}
        
		public static System.Drawing.Point radioGroupShading_Location {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Location", resourceCulture);
				return ((System.Drawing.Point)(obj));
			}
		}
        
		public static object radioGroupShading_Properties_AccessibleDescription {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.AccessibleDescription", resourceCulture);
				return obj;
			}
		}
        
		public static object radioGroupShading_Properties_AccessibleName {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.AccessibleName", resourceCulture);
				return obj;
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static System.Drawing.Color radioGroupShading_Properties_Appearance_BackColor {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Appearance.BackColor", resourceCulture);
				return ((System.Drawing.Color)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static System.Drawing.Drawing2D.LinearGradientMode radioGroupShading_Properties_Appearance_GradientMode {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Appearance.GradientMode", resourceCulture);
				return ((System.Drawing.Drawing2D.LinearGradientMode)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static object radioGroupShading_Properties_Appearance_Image {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Appearance.Image", resourceCulture);
				return obj;
			}
		}
        
		public static ShadingTypeEnum radioGroupShading_Properties_Items {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Items", resourceCulture);
				return ((ShadingTypeEnum)(obj));
			}
		}
        
		public static string radioGroupShading_Properties_Items1 {
			get {
				return ResourceManager.GetString("radioGroupShading.Properties.Items1", resourceCulture);
			}
		}
        
		public static ShadingTypeEnum radioGroupShading_Properties_Items2 {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Items2", resourceCulture);
				return ((ShadingTypeEnum)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string radioGroupShading_Properties_Items3 {
			get {
				return ((string)(ResourceManager.GetString("radioGroupShading.Properties.Items3", resourceCulture)));
			}
		}
        
		public static ShadingTypeEnum radioGroupShading_Properties_Items4 {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Items4", resourceCulture);
				return ((ShadingTypeEnum)(obj));
			}
		}
        
		public static string radioGroupShading_Properties_Items5 {
			get {
				return ResourceManager.GetString("radioGroupShading.Properties.Items5", resourceCulture);
			}
		}
        
		public static ShadingTypeEnum radioGroupShading_Properties_Items6 {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Properties.Items6", resourceCulture);
				return ((ShadingTypeEnum)(obj));
			}
		}
        
		public static string radioGroupShading_Properties_Items7 {
			get {
				return ResourceManager.GetString("radioGroupShading.Properties.Items7", resourceCulture);
			}
		}
        
		public static System.Drawing.Size radioGroupShading_Size {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.Size", resourceCulture);
				return ((System.Drawing.Size)(obj));
			}
		}
        
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static int radioGroupShading_TabIndex {
			get {
				object obj = ResourceManager.GetObject("radioGroupShading.TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
	}
}
