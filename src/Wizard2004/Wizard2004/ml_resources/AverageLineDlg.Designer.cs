namespace Wizard2004.ml_resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    public class AverageLineDlg
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AverageLineDlg()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Wizard2004.AverageLineDlg", typeof(AverageLineDlg).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        public static AnchorStyles buttonCancel_Anchor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (AnchorStyles) ResourceManager.GetObject("buttonCancel.Anchor", resourceCulture);
            }
        }

        public static FlatStyle buttonCancel_FlatStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (FlatStyle) ResourceManager.GetObject("buttonCancel.FlatStyle", resourceCulture);
            }
        }

        public static System.Drawing.Point buttonCancel_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("buttonCancel.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size buttonCancel_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("buttonCancel.Size", resourceCulture);
            }
        }

        public static int buttonCancel_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("buttonCancel.TabIndex", resourceCulture);
            }
        }

        public static string buttonCancel_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("buttonCancel.Text", resourceCulture);
            }
        }

        public static AnchorStyles buttonOK_Anchor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (AnchorStyles) ResourceManager.GetObject("buttonOK.Anchor", resourceCulture);
            }
        }

        public static FlatStyle buttonOK_FlatStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (FlatStyle) ResourceManager.GetObject("buttonOK.FlatStyle", resourceCulture);
            }
        }

        public static System.Drawing.Point buttonOK_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("buttonOK.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size buttonOK_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("buttonOK.Size", resourceCulture);
            }
        }

        public static int buttonOK_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("buttonOK.TabIndex", resourceCulture);
            }
        }

        public static string buttonOK_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("buttonOK.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point buttonRestoreDefaults_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("buttonRestoreDefaults.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size buttonRestoreDefaults_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("buttonRestoreDefaults.Size", resourceCulture);
            }
        }

        public static int buttonRestoreDefaults_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("buttonRestoreDefaults.TabIndex", resourceCulture);
            }
        }

        public static string buttonRestoreDefaults_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("buttonRestoreDefaults.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point comboBoxAxis_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("comboBoxAxis.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size comboBoxAxis_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("comboBoxAxis.Size", resourceCulture);
            }
        }

        public static int comboBoxAxis_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("comboBoxAxis.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point comboBoxColor_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("comboBoxColor.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size comboBoxColor_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("comboBoxColor.Size", resourceCulture);
            }
        }

        public static int comboBoxColor_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("comboBoxColor.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point comboBoxLineStyle_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("comboBoxLineStyle.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size comboBoxLineStyle_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("comboBoxLineStyle.Size", resourceCulture);
            }
        }

        public static int comboBoxLineStyle_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("comboBoxLineStyle.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point editLabel_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("editLabel.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size editLabel_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("editLabel.Size", resourceCulture);
            }
        }

        public static int editLabel_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("editLabel.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point editValue_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("editValue.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size editValue_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("editValue.Size", resourceCulture);
            }
        }

        public static int editValue_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("editValue.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point groupAvrgLinePreview_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("groupAvrgLinePreview.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size groupAvrgLinePreview_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("groupAvrgLinePreview.Size", resourceCulture);
            }
        }

        public static int groupAvrgLinePreview_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("groupAvrgLinePreview.TabIndex", resourceCulture);
            }
        }

        public static string groupAvrgLinePreview_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("groupAvrgLinePreview.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point groupBox1_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("groupBox1.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size groupBox1_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("groupBox1.Size", resourceCulture);
            }
        }

        public static int groupBox1_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("groupBox1.TabIndex", resourceCulture);
            }
        }

        public static string groupBox1_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("groupBox1.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point groupBoxApperance_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("groupBoxApperance.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size groupBoxApperance_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("groupBoxApperance.Size", resourceCulture);
            }
        }

        public static int groupBoxApperance_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("groupBoxApperance.TabIndex", resourceCulture);
            }
        }

        public static string groupBoxApperance_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("groupBoxApperance.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point groupBoxLabelDisplay_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("groupBoxLabelDisplay.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size groupBoxLabelDisplay_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("groupBoxLabelDisplay.Size", resourceCulture);
            }
        }

        public static int groupBoxLabelDisplay_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("groupBoxLabelDisplay.TabIndex", resourceCulture);
            }
        }

        public static string groupBoxLabelDisplay_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("groupBoxLabelDisplay.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point labelAxis_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("labelAxis.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size labelAxis_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("labelAxis.Size", resourceCulture);
            }
        }

        public static int labelAxis_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("labelAxis.TabIndex", resourceCulture);
            }
        }

        public static string labelAxis_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("labelAxis.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point labelColor_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("labelColor.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size labelColor_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("labelColor.Size", resourceCulture);
            }
        }

        public static int labelColor_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("labelColor.TabIndex", resourceCulture);
            }
        }

        public static string labelColor_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("labelColor.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point labelLabel_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("labelLabel.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size labelLabel_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("labelLabel.Size", resourceCulture);
            }
        }

        public static int labelLabel_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("labelLabel.TabIndex", resourceCulture);
            }
        }

        public static string labelLabel_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("labelLabel.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point labelLineWidth_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("labelLineWidth.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size labelLineWidth_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("labelLineWidth.Size", resourceCulture);
            }
        }

        public static int labelLineWidth_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("labelLineWidth.TabIndex", resourceCulture);
            }
        }

        public static string labelLineWidth_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("labelLineWidth.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point labelStyle_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("labelStyle.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size labelStyle_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("labelStyle.Size", resourceCulture);
            }
        }

        public static int labelStyle_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("labelStyle.TabIndex", resourceCulture);
            }
        }

        public static string labelStyle_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("labelStyle.Text", resourceCulture);
            }
        }

        public static System.Drawing.Point LineWidth_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("LineWidth.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size LineWidth_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("LineWidth.Size", resourceCulture);
            }
        }

        public static int LineWidth_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("LineWidth.TabIndex", resourceCulture);
            }
        }

        public static System.Drawing.Point numberFormatAvrgLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("numberFormatAvrgLines.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size numberFormatAvrgLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("numberFormatAvrgLines.Size", resourceCulture);
            }
        }

        public static int numberFormatAvrgLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("numberFormatAvrgLines.TabIndex", resourceCulture);
            }
        }

        public static DockStyle previewAvrgEditLine_Dock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (DockStyle) ResourceManager.GetObject("previewAvrgEditLine.Dock", resourceCulture);
            }
        }

        public static System.Drawing.Point previewAvrgEditLine_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("previewAvrgEditLine.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size previewAvrgEditLine_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("previewAvrgEditLine.Size", resourceCulture);
            }
        }

        public static int previewAvrgEditLine_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("previewAvrgEditLine.TabIndex", resourceCulture);
            }
        }

        public static FlatStyle radioComputed_FlatStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (FlatStyle) ResourceManager.GetObject("radioComputed.FlatStyle", resourceCulture);
            }
        }

        public static System.Drawing.Point radioComputed_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("radioComputed.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size radioComputed_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("radioComputed.Size", resourceCulture);
            }
        }

        public static int radioComputed_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("radioComputed.TabIndex", resourceCulture);
            }
        }

        public static string radioComputed_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("radioComputed.Text", resourceCulture);
            }
        }

        public static FlatStyle radioManual_FlatStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (FlatStyle) ResourceManager.GetObject("radioManual.FlatStyle", resourceCulture);
            }
        }

        public static System.Drawing.Point radioManual_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("radioManual.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size radioManual_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("radioManual.Size", resourceCulture);
            }
        }

        public static int radioManual_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("radioManual.TabIndex", resourceCulture);
            }
        }

        public static string radioManual_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("radioManual.Text", resourceCulture);
            }
        }

        public static bool radioTitleAndValue_AutoSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool) ResourceManager.GetObject("radioTitleAndValue.AutoSize", resourceCulture);
            }
        }

        public static System.Drawing.Point radioTitleAndValue_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("radioTitleAndValue.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size radioTitleAndValue_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("radioTitleAndValue.Size", resourceCulture);
            }
        }

        public static int radioTitleAndValue_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("radioTitleAndValue.TabIndex", resourceCulture);
            }
        }

        public static string radioTitleAndValue_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("radioTitleAndValue.Text", resourceCulture);
            }
        }

        public static bool radioTitleOnly_AutoSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool) ResourceManager.GetObject("radioTitleOnly.AutoSize", resourceCulture);
            }
        }

        public static System.Drawing.Point radioTitleOnly_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("radioTitleOnly.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size radioTitleOnly_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("radioTitleOnly.Size", resourceCulture);
            }
        }

        public static int radioTitleOnly_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("radioTitleOnly.TabIndex", resourceCulture);
            }
        }

        public static string radioTitleOnly_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("radioTitleOnly.Text", resourceCulture);
            }
        }

        public static bool radioValueOnly_AutoSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool) ResourceManager.GetObject("radioValueOnly.AutoSize", resourceCulture);
            }
        }

        public static System.Drawing.Point radioValueOnly_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Point) ResourceManager.GetObject("radioValueOnly.Location", resourceCulture);
            }
        }

        public static System.Drawing.Size radioValueOnly_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (System.Drawing.Size) ResourceManager.GetObject("radioValueOnly.Size", resourceCulture);
            }
        }

        public static int radioValueOnly_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) ResourceManager.GetObject("radioValueOnly.TabIndex", resourceCulture);
            }
        }

        public static string radioValueOnly_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("radioValueOnly.Text", resourceCulture);
            }
        }
    }
}
