using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// The label font dialog: western and Asian font family, style, size, underline/strikeout and
	/// colour of the selected labels. The caller sets the Initial* values before ShowDialog; each
	/// *Changed property then tells whether the user moved that attribute away from its initial value.
	/// The Apply button raises Apply and leaves the dialog open.
	/// </summary>
	public class LabelFontDialog : Form
	{
		private static readonly float[] Sizes = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 32, 36, 40, 48, 54, 60, 66, 72 };
		private static readonly LabelStyle[] Styles = { LabelStyle.Regular, LabelStyle.Bold, LabelStyle.Italic, LabelStyle.BoldItalic };

		private readonly TextBox txtWesternFont = new TextBox(), txtAsianFont = new TextBox(), txtStyle = new TextBox(), txtSize = new TextBox();
		private readonly ListBox lstWesternFont = new ListBox(), lstAsianFont = new ListBox(), lstStyles = new ListBox(), lstSize = new ListBox();
		private readonly CheckBox chkUnderline = new CheckBox(), chkStrikeout = new CheckBox();
		private readonly ColorOptions colorOptions = new ColorOptions();
		private readonly Button cmdOK = new Button(), cmdCancel = new Button(), cmdApply = new Button();
		private readonly WizardColors colors;

		private LabelStyle initialLabelStyle = LabelStyle.Regular;
		private LabelEffects initialLabelEffects = LabelEffects.None;
		private string initialWesternFontFamily, initialAsianFontFamily;
		private float initialFontSizeInPoints;
		private WizColor initialColor;
		private bool colorChanged;

		public event EventHandler Apply;

		public LabelFontDialog(Graphics g, WizardColors colors)
		{
			this.colors = colors;
			Text = "Font";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 390);

			AddColumn("Western font", txtWesternFont, lstWesternFont, 10, 180);
			AddColumn("Asian font", txtAsianFont, lstAsianFont, 200, 160);
			AddColumn("Style", txtStyle, lstStyles, 370, 100);
			AddColumn("Size", txtSize, lstSize, 480, 70);
			foreach (string name in FontEnumerator.GetAnsiFonts(g))
				lstWesternFont.Items.Add(name);
			foreach (string name in FontEnumerator.GetAsianFonts(g))
				lstAsianFont.Items.Add(name);
			foreach (LabelStyle style in Styles)
				lstStyles.Items.Add(style);
			foreach (float size in Sizes)
				lstSize.Items.Add(size.ToString(CultureInfo.CurrentCulture));
			txtStyle.ReadOnly = true;

			lstWesternFont.SelectedIndexChanged += delegate { CopySelection(lstWesternFont, txtWesternFont); };
			lstAsianFont.SelectedIndexChanged += delegate { CopySelection(lstAsianFont, txtAsianFont); };
			lstStyles.SelectedIndexChanged += delegate { CopySelection(lstStyles, txtStyle); };
			lstSize.SelectedIndexChanged += delegate { CopySelection(lstSize, txtSize); };

			chkUnderline.Text = "Underline";
			chkUnderline.SetBounds(10, 230, 120, 22);
			chkStrikeout.Text = "Strikeout";
			chkStrikeout.SetBounds(10, 255, 120, 22);
			colorOptions.SetBounds(200, 230, 350, 110);
			colorOptions.ColorChanged += delegate { colorChanged = true; };
			colorOptions.ColorClicked += delegate { colorChanged = true; };

			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(300, 355, 80, 25);
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(385, 355, 80, 25);
			cmdApply.Text = "Apply";
			cmdApply.SetBounds(470, 355, 80, 25);
			cmdApply.Click += delegate
			{
				EventHandler handler = Apply;
				if (handler != null)
					handler(this, EventArgs.Empty);
			};
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { chkUnderline, chkStrikeout, colorOptions, cmdOK, cmdCancel, cmdApply });
		}

		private void AddColumn(string caption, TextBox text, ListBox list, int left, int width)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text = caption;
			label.SetBounds(left, 10, width, 18);
			text.SetBounds(left, 30, width, 22);
			list.SetBounds(left, 55, width, 165);
			Controls.AddRange(new Control[] { label, text, list });
		}

		private static void CopySelection(ListBox list, TextBox text)
		{
			if (list.SelectedItem != null)
				text.Text = list.SelectedItem.ToString();
		}

		private static void Select(ListBox list, TextBox text, object value)
		{
			text.Text = value == null ? string.Empty : value.ToString();
			int index = list.FindStringExact(text.Text);
			if (index >= 0)
				list.SelectedIndex = index;
		}

		public LabelStyle InitialLabelStyle
		{
			get { return initialLabelStyle; }
			set
			{
				initialLabelStyle = value == LabelStyle.None ? LabelStyle.Regular : value;
				Select(lstStyles, txtStyle, initialLabelStyle);
			}
		}

		public LabelEffects InitialLabelEffects
		{
			get { return initialLabelEffects; }
			set
			{
				initialLabelEffects = value;
				chkUnderline.Checked = value == LabelEffects.Underline || value == LabelEffects.UnderlineStrikeout;
				chkStrikeout.Checked = value == LabelEffects.Strikeout || value == LabelEffects.UnderlineStrikeout;
			}
		}

		public string InitialWesternFontFamily
		{
			get { return initialWesternFontFamily; }
			set
			{
				initialWesternFontFamily = value;
				Select(lstWesternFont, txtWesternFont, value);
			}
		}

		public string InitialAsianFontFamily
		{
			get { return initialAsianFontFamily; }
			set
			{
				initialAsianFontFamily = value;
				Select(lstAsianFont, txtAsianFont, value);
			}
		}

		public float InitialFontSizeInPoints
		{
			get { return initialFontSizeInPoints; }
			set
			{
				initialFontSizeInPoints = value;
				Select(lstSize, txtSize, value.ToString(CultureInfo.CurrentCulture));
			}
		}

		public WizColor InitialColor
		{
			get { return initialColor; }
			set
			{
				initialColor = value;
				colorChanged = false;
				colorOptions.InitThePalette(colors, value);
			}
		}

		public WizColor Color
		{
			get { return colorOptions.Color; }
		}

		public bool ColorChanged
		{
			get { return colorChanged && !Equals(colorOptions.Color, initialColor); }
		}

		public float FontSizeInPoints
		{
			get
			{
				float size;
				return float.TryParse(txtSize.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out size) && size > 0 ? size : initialFontSizeInPoints;
			}
		}

		public bool FontSizeChanged
		{
			get { return FontSizeInPoints != initialFontSizeInPoints; }
		}

		private LabelStyle SelectedLabelStyle
		{
			get { return lstStyles.SelectedItem is LabelStyle ? (LabelStyle)lstStyles.SelectedItem : initialLabelStyle; }
		}

		public FontStyle FinalFontStyle
		{
			get
			{
				FontStyle style = FontStyle.Regular;
				LabelStyle labelStyle = SelectedLabelStyle;
				if (labelStyle == LabelStyle.Bold || labelStyle == LabelStyle.BoldItalic)
					style |= FontStyle.Bold;
				if (labelStyle == LabelStyle.Italic || labelStyle == LabelStyle.BoldItalic)
					style |= FontStyle.Italic;
				if (chkUnderline.Checked)
					style |= FontStyle.Underline;
				if (chkStrikeout.Checked)
					style |= FontStyle.Strikeout;
				return style;
			}
		}

		public bool FontStyleChanged
		{
			get { return SelectedLabelStyle != initialLabelStyle || chkUnderline.Checked != (initialLabelEffects == LabelEffects.Underline || initialLabelEffects == LabelEffects.UnderlineStrikeout) || chkStrikeout.Checked != (initialLabelEffects == LabelEffects.Strikeout || initialLabelEffects == LabelEffects.UnderlineStrikeout); }
		}

		public string SelectedWesternFontFamily
		{
			get { return txtWesternFont.Text; }
		}

		public bool WesternFontFamilyChanged
		{
			get { return txtWesternFont.Text.Length > 0 && txtWesternFont.Text != initialWesternFontFamily; }
		}

		public string SelectedAsianFontFamily
		{
			get { return txtAsianFont.Text; }
		}

		public bool AsianFontFamilyChanged
		{
			get { return txtAsianFont.Text.Length > 0 && txtAsianFont.Text != initialAsianFontFamily; }
		}
	}
}
