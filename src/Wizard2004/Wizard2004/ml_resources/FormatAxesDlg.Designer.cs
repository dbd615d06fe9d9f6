using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
namespace Wizard2004.ml_resources
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	public class FormatAxesDlg
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal FormatAxesDlg()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (FormatAxesDlg.resourceMan == null)
				{
					FormatAxesDlg.resourceMan = new ResourceManager("Wizard2004.FormatAxesDlg", typeof(FormatAxesDlg).Assembly);
				}
				return FormatAxesDlg.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get
			{
				return FormatAxesDlg.resourceCulture;
			}
			set
			{
				FormatAxesDlg.resourceCulture = value;
			}
		}

		public static Point categoricalAxisControl_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(364446), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size categoricalAxisControl_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(364512), FormatAxesDlg.resourceCulture);
			}
		}

		public static int categoricalAxisControl_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(364570), FormatAxesDlg.resourceCulture);
			}
		}

		public static FlatStyle checkBoxAutomaticBubble_FlatStyle
		{
			get
			{
				return (FlatStyle)ResourceManager.GetObject(StringDecoder.Decode(364636), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point checkBoxAutomaticBubble_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(364706), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size checkBoxAutomaticBubble_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(364774), FormatAxesDlg.resourceCulture);
			}
		}

		public static int checkBoxAutomaticBubble_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(364834), FormatAxesDlg.resourceCulture);
			}
		}

		public static string checkBoxAutomaticBubble_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(364902), FormatAxesDlg.resourceCulture);
			}
		}

		public static FlatStyle checkBoxHideRB_FlatStyle
		{
			get
			{
				return (FlatStyle)ResourceManager.GetObject(StringDecoder.Decode(364962), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point checkBoxHideRB_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365014), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size checkBoxHideRB_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(365064), FormatAxesDlg.resourceCulture);
			}
		}

		public static int checkBoxHideRB_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(365106), FormatAxesDlg.resourceCulture);
			}
		}

		public static string checkBoxHideRB_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(365156), FormatAxesDlg.resourceCulture);
			}
		}

		public static FlatStyle checkBoxHideRBLabel_FlatStyle
		{
			get
			{
				return (FlatStyle)ResourceManager.GetObject(StringDecoder.Decode(365198), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point checkBoxHideRBLabel_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365260), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size checkBoxHideRBLabel_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(365320), FormatAxesDlg.resourceCulture);
			}
		}

		public static int checkBoxHideRBLabel_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(365372), FormatAxesDlg.resourceCulture);
			}
		}

		public static string checkBoxHideRBLabel_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(365432), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point groupBox1_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365484), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size groupBox1_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(365524), FormatAxesDlg.resourceCulture);
			}
		}

		public static int groupBox1_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(365556), FormatAxesDlg.resourceCulture);
			}
		}

		public static string groupBox1_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(365596), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point groupBoxValue_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365628), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size groupBoxValue_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(365676), FormatAxesDlg.resourceCulture);
			}
		}

		public static int groupBoxValue_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(365716), FormatAxesDlg.resourceCulture);
			}
		}

		public static string groupBoxValue_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(365764), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point labelRBTitle_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365804), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size labelRBTitle_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(365850), FormatAxesDlg.resourceCulture);
			}
		}

		public static int labelRBTitle_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(365888), FormatAxesDlg.resourceCulture);
			}
		}

		public static string labelRBTitle_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(365934), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point linearAxisControl1_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(365972), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size linearAxisControl1_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366030), FormatAxesDlg.resourceCulture);
			}
		}

		public static int linearAxisControl1_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366080), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point linearAxisControl2_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(366138), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size linearAxisControl2_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366196), FormatAxesDlg.resourceCulture);
			}
		}

		public static int linearAxisControl2_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366246), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point numberFormatEditorBubble_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(366304), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size numberFormatEditorBubble_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366374), FormatAxesDlg.resourceCulture);
			}
		}

		public static int numberFormatEditorBubble_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366436), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point numericUpDownRBValue_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(366506), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size numericUpDownRBValue_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366568), FormatAxesDlg.resourceCulture);
			}
		}

		public static int numericUpDownRBValue_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366622), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point tabCategoricalAxis_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(366684), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size tabCategoricalAxis_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366742), FormatAxesDlg.resourceCulture);
			}
		}

		public static int tabCategoricalAxis_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366792), FormatAxesDlg.resourceCulture);
			}
		}

		public static string tabCategoricalAxis_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(366850), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size tabControl_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(366900), FormatAxesDlg.resourceCulture);
			}
		}

		public static int tabControl_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(366934), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point tabLinearAxis1_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(366976), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size tabLinearAxis1_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(367026), FormatAxesDlg.resourceCulture);
			}
		}

		public static int tabLinearAxis1_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(367068), FormatAxesDlg.resourceCulture);
			}
		}

		public static string tabLinearAxis1_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(367118), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point tabLinearAxis2_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(367160), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size tabLinearAxis2_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(367210), FormatAxesDlg.resourceCulture);
			}
		}

		public static int tabLinearAxis2_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(367252), FormatAxesDlg.resourceCulture);
			}
		}

		public static string tabLinearAxis2_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(367302), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point tabReferenceBubble_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(367344), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size tabReferenceBubble_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(367402), FormatAxesDlg.resourceCulture);
			}
		}

		public static int tabReferenceBubble_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(367452), FormatAxesDlg.resourceCulture);
			}
		}

		public static string tabReferenceBubble_Text
		{
			get
			{
				return ResourceManager.GetString(StringDecoder.Decode(367510), FormatAxesDlg.resourceCulture);
			}
		}

		public static Point textBoxTitle_Location
		{
			get
			{
				return (Point)ResourceManager.GetObject(StringDecoder.Decode(367560), FormatAxesDlg.resourceCulture);
			}
		}

		public static bool textBoxTitle_Multiline
		{
			get
			{
				return (bool)ResourceManager.GetObject(StringDecoder.Decode(367606), FormatAxesDlg.resourceCulture);
			}
		}

		public static Size textBoxTitle_Size
		{
			get
			{
				return (Size)ResourceManager.GetObject(StringDecoder.Decode(367654), FormatAxesDlg.resourceCulture);
			}
		}

		public static int textBoxTitle_TabIndex
		{
			get
			{
				return (int)ResourceManager.GetObject(StringDecoder.Decode(367692), FormatAxesDlg.resourceCulture);
			}
		}
	}
}
