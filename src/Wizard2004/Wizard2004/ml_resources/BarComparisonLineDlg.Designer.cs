namespace Wizard2004.ml_resources
{
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class BarComparisonLineDlg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BarComparisonLineDlg()
		{
			R7gtWuP3Rlx079rC5nt.flYGP8PZs9WGfn1WaP3.IxcvdBXzsxxru();
		}
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.BarComparisonLineDlg", typeof(BarComparisonLineDlg).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return resourceCulture;
			}
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Drawing.Point ArrowWidth_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(312830), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size ArrowWidth_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(GetResourceManager(), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(312872), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int ArrowWidth_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(312906), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(312948), resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonCancel_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(312990), resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonCancel_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313038), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonCancel_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313084), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonCancel_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313122), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string buttonCancel_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313168), resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonOK_Anchor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313206), resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonOK_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313240), resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonOK_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313280), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonOK_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313318), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonOK_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313348), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string buttonOK_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313386), resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonRestoreDefaults_Anchor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313416), resourceCulture);
                return ((global::System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        public static global::System.Windows.Forms.FlatStyle buttonRestoreDefaults_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313476), resourceCulture);
                return ((global::System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point buttonRestoreDefaults_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313542), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size buttonRestoreDefaults_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313606), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonRestoreDefaults_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313662), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string buttonRestoreDefaults_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313726), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point comboBCEndBar_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313782), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size comboBCEndBar_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313830), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBCEndBar_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313870), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point comboBCStartBar_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313918), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size comboBCStartBar_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(313970), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBCStartBar_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314014), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point comboBoxColor_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314066), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size comboBoxColor_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314114), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBoxColor_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314154), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point comboBoxLineStyle_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314202), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size comboBoxLineStyle_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314258), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int comboBoxLineStyle_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314306), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point editLabel_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314362), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size editLabel_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314402), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int editLabel_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314434), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point groupBCApperance_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314474), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBCApperance_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314528), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBCApperance_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314574), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBCApperance_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314628), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBCGeneral_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314674), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBCGeneral_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314724), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBCGeneral_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314766), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBCGeneral_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314816), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBCLinePreview_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314858), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBCLinePreview_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314916), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBCLinePreview_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(314966), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBCLinePreview_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((string)(GetResourceString(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315024), resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point groupBCValueNumberFormat_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315074), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBCValueNumberFormat_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315144), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBCValueNumberFormat_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315206), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBCValueNumberFormat_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315276), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBoxBCPosition_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315338), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxBCPosition_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315396), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxBCPosition_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315446), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBoxBCPosition_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315504), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBoxLabelDisplay_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315554), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size groupBoxLabelDisplay_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315616), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int groupBoxLabelDisplay_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315670), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBoxLabelDisplay_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Resources.ResourceManager)(GetResourceManager())).GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315732), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelArrowWidth_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315786), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelArrowWidth_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315838), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelArrowWidth_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315882), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelArrowWidth_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315934), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelBCEndBar_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(315978), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelBCEndBar_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316026), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelBCEndBar_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316066), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelBCEndBar_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316114), resourceCulture);
            }
        }
        
        public static global::System.Drawing.ContentAlignment labelBCEndBar_TextAlign {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316154), resourceCulture);
                return ((global::System.Drawing.ContentAlignment)(obj));
            }
        }
        
        public static global::System.Drawing.Point labelBCStartBar_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316204), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelBCStartBar_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316256), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelBCStartBar_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316300), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelBCStartBar_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316352), resourceCulture);
            }
        }
        
        public static global::System.Drawing.ContentAlignment labelBCStartBar_TextAlign {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316396), resourceCulture);
                return ((global::System.Drawing.ContentAlignment)(obj));
            }
        }
        
        public static global::System.Drawing.Point labelColor_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316450), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelColor_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316492), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelColor_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316526), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelColor_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316568), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelLabel_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316602), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelLabel_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316644), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelLabel_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316678), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelLabel_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ((global::System.Resources.ResourceManager)(GetResourceManager())).GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316720), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelLineWidth_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(GetResourceManager(), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316754), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelLineWidth_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316804), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelLineWidth_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316846), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelLineWidth_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316896), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point labelStyle_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316938), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size labelStyle_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(316980), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int labelStyle_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317014), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string labelStyle_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317056), resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point LineWidth_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317090), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size LineWidth_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317130), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int LineWidth_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317162), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Drawing.Point numberFormatBCLines_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ((global::System.Resources.ResourceManager)(GetResourceManager())).GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317202), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size numberFormatBCLines_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317262), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int numberFormatBCLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317314), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle previewBCEditLine_Dock {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317374), resourceCulture);
                return ((global::System.Windows.Forms.DockStyle)(obj));
            }
        }
        
        public static global::System.Drawing.Point previewBCEditLine_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317422), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size previewBCEditLine_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317478), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int previewBCEditLine_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317526), resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static bool radioTitleAndValue_AutoSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317582), resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Point radioTitleAndValue_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317640), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size radioTitleAndValue_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317698), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int radioTitleAndValue_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317748), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string radioTitleAndValue_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317806), resourceCulture);
            }
        }
        
        public static bool radioTitleOnly_AutoSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317856), resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Point radioTitleOnly_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317906), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size radioTitleOnly_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317956), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int radioTitleOnly_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(317998), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string radioTitleOnly_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318048), resourceCulture);
            }
        }
        
        public static bool radioValueOnly_AutoSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318090), resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static global::System.Drawing.Point radioValueOnly_Location {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318140), resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }
        
        public static global::System.Drawing.Size radioValueOnly_Size {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = GetResourceObject(ResourceManager, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318190), resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }
        
        public static int radioValueOnly_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318232), resourceCulture);
                return ((int)(obj));
            }
        }

        public static string radioValueOnly_Text {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(318282), resourceCulture);
            }
		}
  
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceManager()
		{
			return ResourceManager;
		}
  
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object manager, object name, object culture)
		{
			return ((global::System.Resources.ResourceManager)(manager)).GetObject((string)(name), (global::System.Globalization.CultureInfo)(culture));
		}
  
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceString(object manager, object name, object culture)
		{
			return ((global::System.Resources.ResourceManager)(manager)).GetString((string)(name), (global::System.Globalization.CultureInfo)(culture));
		}
    }
}
