using System.CodeDom.Compiler;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;


namespace Wizard2004.ml_resources
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	public class FormatTimeLineStyleDlg
	{
		#region Public Constructors

		internal FormatTimeLineStyleDlg()
		{
		}

		#endregion Public Constructors

		#region Public Properties

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("Wizard2004.FormatTimeLineStyleDlg", typeof(FormatTimeLineStyleDlg).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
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

		public static AnchorStyles buttonCancel_Anchor
		{
			get
			{
				object obj = FormatTimeLineStyleDlg.ResourceManager.GetObject("buttonCancel_Anchor", resourceCulture);
				return ((AnchorStyles)(obj));
			}
		}

		public static Point buttonCancel_Location
		{
			get
			{
				object obj = FormatTimeLineStyleDlg.ResourceManager.GetObject("buttonCancel_Location", resourceCulture);
				return ((Point)(obj));
			}
		}

		public static Size buttonCancel_Size
		{
			get
			{
				object obj = FormatTimeLineStyleDlg.ResourceManager.GetObject("buttonCancel_Size", resourceCulture);
				return ((Size)(obj));
			}
		}

		public static int buttonCancel_TabIndex
		{
			get
			{
				object obj = FormatTimeLineStyleDlg.ResourceManager.GetObject("buttonCancel_TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}

		public static string buttonCancel_Text
		{
			get
			{
				return FormatTimeLineStyleDlg.ResourceManager.GetString("buttonCancel_Text", resourceCulture);
			}
		}

		public static AnchorStyles buttonOK_Anchor
		{
			get
			{
				object obj = ResourceManager.GetObject("buttonOK_Anchor", resourceCulture);
				return ((AnchorStyles)(obj));
			}
		}

		public static Point buttonOK_Location
		{
			get
			{
				object obj = ResourceManager.GetObject("buttonOK_Location", resourceCulture);
				return ((Point)(obj));
			}
		}

		public static Size buttonOK_Size
		{
			get
			{
				object obj = ResourceManager.GetObject("buttonOK_Size", resourceCulture);
				return ((Size)(obj));
			}
		}

		public static int buttonOK_TabIndex
		{
			get
			{
				object obj = ResourceManager.GetObject("buttonOK_TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}

		public static string buttonOK_Text
		{
			get
			{
				return ResourceManager.GetString("buttonOK_Text", resourceCulture);
			}
		}

		public static DockStyle panel1_Dock
		{
			get
			{
				object obj = ResourceManager.GetObject("panel1_Dock", resourceCulture);
				return ((DockStyle)(obj));
			}
		}

		public static Point panel1_Location
		{
			get
			{
				object obj = ResourceManager.GetObject("panel1_Location", resourceCulture);
				return ((Point)(obj));
			}
		}

		public static Size panel1_Size
		{
			get
			{
				object obj = ResourceManager.GetObject("panel1_Size", resourceCulture);
				return ((Size)(obj));
			}
		}

		public static int panel1_TabIndex
		{
			get
			{
				object obj = ResourceManager.GetObject("panel1_TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}

		public static Point panelSample_Location
		{
			get
			{
				object obj = ResourceManager.GetObject("panelSample_Location", resourceCulture);
				return ((Point)(obj));
			}
		}

		public static Size panelSample_Size
		{
			get
			{
				object obj = ResourceManager.GetObject("panelSample_Size", resourceCulture);
				return ((Size)(obj));
			}
		}

		public static int panelSample_TabIndex
		{
			get
			{
				object obj = ResourceManager.GetObject("panelSample_TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}

		public static DockStyle timeLineStyleCtrl1_Dock
		{
			get
			{
				object obj = ResourceManager.GetObject("timeLineStyleCtrl1_Dock", resourceCulture);
				return ((DockStyle)(obj));
			}
		}

		public static Point timeLineStyleCtrl1_Location
		{
			get
			{
				object obj = ResourceManager.GetObject("timeLineStyleCtrl1_Location", resourceCulture);
				return ((Point)(obj));
			}
		}

		public static Size timeLineStyleCtrl1_Size
		{
			get
			{
				object obj = ResourceManager.GetObject("timeLineStyleCtrl1_Size", resourceCulture);
				return ((Size)(obj));
			}
		}

		public static int timeLineStyleCtrl1_TabIndex
		{
			get
			{
				object obj = ResourceManager.GetObject("timeLineStyleCtrl1_TabIndex", resourceCulture);
				return ((int)(obj));
			}
		}
		#endregion Public Properties

		#region Private Fields

		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		#endregion Private Fields
	}
}
