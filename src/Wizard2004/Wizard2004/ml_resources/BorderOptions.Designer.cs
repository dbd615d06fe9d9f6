namespace Wizard2004.ml_resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BorderOptions
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BorderOptions()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Wizard2004.BorderOptions", typeof(BorderOptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Point BorderPreview_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("BorderPreview.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size BorderPreview_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("BorderPreview.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int BorderPreview_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("BorderPreview.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Bitmap buttonAll_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAll.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point buttonAll_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAll.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size buttonAll_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAll.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int buttonAll_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAll.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Bitmap buttonNone_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonNone.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point buttonNone_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonNone.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size buttonNone_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonNone.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int buttonNone_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonNone.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static System.Windows.Forms.Appearance checkBottom_Appearance
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBottom.Appearance", resourceCulture);
                return ((System.Windows.Forms.Appearance)(obj));
            }
        }

        public static global::System.Drawing.Bitmap checkBottom_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBottom.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point checkBottom_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBottom.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBottom_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBottom.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBottom_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBottom.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Point checkBox6_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBox6.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBox6_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBox6.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBox6_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBox6.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static System.Windows.Forms.FlatStyle checkBoxAuto_FlatStyle
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBoxAuto.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }

        public static global::System.Drawing.Point checkBoxAuto_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBoxAuto.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkBoxAuto_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBoxAuto.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkBoxAuto_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkBoxAuto.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string checkBoxAuto_Text
        {
            get
            {
                return ResourceManager.GetString("checkBoxAuto.Text", resourceCulture);
            }
        }

        public static System.Windows.Forms.Appearance checkLeft_Appearance
        {
            get
            {
                object obj = ResourceManager.GetObject("checkLeft.Appearance", resourceCulture);
                return ((System.Windows.Forms.Appearance)(obj));
            }
        }

        public static global::System.Drawing.Bitmap checkLeft_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("checkLeft.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point checkLeft_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkLeft.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkLeft_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkLeft.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkLeft_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkLeft.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static System.Windows.Forms.Appearance checkRight_Appearance
        {
            get
            {
                object obj = ResourceManager.GetObject("checkRight.Appearance", resourceCulture);
                return ((System.Windows.Forms.Appearance)(obj));
            }
        }

        public static global::System.Drawing.Bitmap checkRight_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("checkRight.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point checkRight_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkRight.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkRight_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkRight.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkRight_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkRight.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static System.Windows.Forms.Appearance checkTop_Appearance
        {
            get
            {
                object obj = ResourceManager.GetObject("checkTop.Appearance", resourceCulture);
                return ((System.Windows.Forms.Appearance)(obj));
            }
        }

        public static global::System.Drawing.Bitmap checkTop_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("checkTop.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Point checkTop_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("checkTop.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size checkTop_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("checkTop.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int checkTop_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("checkTop.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Point colorComboBox_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("colorComboBox.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size colorComboBox_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("colorComboBox.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int colorComboBox_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("colorComboBox.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Point ComboBoxLineStyle_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("ComboBoxLineStyle.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size ComboBoxLineStyle_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("ComboBoxLineStyle.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int ComboBoxLineStyle_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("ComboBoxLineStyle.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static global::System.Drawing.Point groupBox1_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size groupBox1_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int groupBox1_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBox1_Text
        {
            get
            {
                return ResourceManager.GetString("groupBox1.Text", resourceCulture);
            }
        }

        public static global::System.Drawing.Point groupBox4_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox4.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size groupBox4_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox4.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int groupBox4_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox4.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBox4_Text
        {
            get
            {
                return ResourceManager.GetString("groupBox4.Text", resourceCulture);
            }
        }

        public static global::System.Drawing.Point groupBox6_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox6.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size groupBox6_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox6.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int groupBox6_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("groupBox6.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string groupBox6_Text
        {
            get
            {
                return ResourceManager.GetString("groupBox6.Text", resourceCulture);
            }
        }

        public static global::System.Drawing.Point label1_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size label1_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int label1_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string label1_Text
        {
            get
            {
                return ResourceManager.GetString("label1.Text", resourceCulture);
            }
        }

        public static global::System.Drawing.Point label3_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label3.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size label3_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label3.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int label3_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label3.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string label3_Text
        {
            get
            {
                return ResourceManager.GetString("label3.Text", resourceCulture);
            }
        }

        public static bool label6_AutoSize
        {
            get
            {
                object obj = ResourceManager.GetObject("label6.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }

        public static global::System.Drawing.Point label6_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label6.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size label6_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label6.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int label6_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label6.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string label6_Text
        {
            get
            {
                return ResourceManager.GetString("label6.Text", resourceCulture);
            }
        }

        public static bool label9_AutoSize
        {
            get
            {
                object obj = ResourceManager.GetObject("label9.AutoSize", resourceCulture);
                return ((bool)(obj));
            }
        }

        public static global::System.Drawing.Point label9_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label9.Location", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        public static global::System.Drawing.Size label9_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label9.Size", resourceCulture);
                return ((global::System.Drawing.Size)(obj));
            }
        }

        public static int label9_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label9.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }

        public static string label9_Text
        {
            get
            {
                return ResourceManager.GetString("label9.Text", resourceCulture);
            }
        }
    }
}
