/*
 * A modal dialog for editing an AreaStyle's color, pattern and border, with a preview panel that
 * redraws itself. The color, pattern and border controls raise events, and the handlers write the
 * new values into the shared style field. Each handler then invalidates previewPanel, and its
 * Paint handler asks the style to draw itself. The two auto check boxes switch between values the
 * style picks itself and custom values. Picking a color or pattern by hand unchecks the matching
 * auto box. CustomStyle hands the result back as a clone.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Wizard2004
{
	public class FormatStyle: Form
	{
		private Button cancelButton;
		private Button okButton;
		private GroupBox previewGroupBox;
		private GroupBox colorGroupBox;
		private ColorOptions colorOptions;
		private GroupBox patternGroupBox;
		private PatternOptions patternOptions;
		private Panel previewPanel;
		private AreaStyle style;
		/// <summary>
		/// While true, both auto check box handlers return at once, so setting Checked from code
		/// does not change the style.
		/// </summary>
		private bool updatingControls = false;
		/// <summary>
		/// Static, so one value is shared by every instance; FormatStyle_FormClosed records the
		/// dialog's size here.
		/// </summary>
		private static Size lastSize = Size.Empty;
		private Color previewBackColor;
		private CheckBox autoColorCheckBox;
		private CheckBox autoPatternCheckBox;
		private BorderOptions borderOptions;
		private Panel buttonPanel;
		private Container components = null;

		/// <summary>
		/// Sets the captions of the dialog, its group boxes, check boxes and buttons from strings
		/// looked up through WizardResourceManager.
		/// </summary>
		private void SetStrings()
		{
			// set up the strings to be displayed
			previewGroupBox.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468842));
			autoColorCheckBox.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468898));
			autoPatternCheckBox.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468958));
			okButton.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469022));
			cancelButton.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469042));
			Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468726));
			
			colorGroupBox.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468752));
			
			patternGroupBox.Text = WizardResourceManager.String(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(468790));
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = null;
			resources = new ComponentResourceManager(typeof(FormatStyle));
			cancelButton = new System.Windows.Forms.Button();
			okButton = new System.Windows.Forms.Button();
			previewGroupBox = new System.Windows.Forms.GroupBox();
			previewPanel = new System.Windows.Forms.Panel();
			colorGroupBox = new System.Windows.Forms.GroupBox();
			colorOptions = new ColorOptions();
			autoColorCheckBox = new CheckBox();
			patternGroupBox = new System.Windows.Forms.GroupBox();
			patternOptions = new PatternOptions();
			autoPatternCheckBox = new CheckBox();
			buttonPanel = new Panel();
			borderOptions = new BorderOptions();

			previewGroupBox.SuspendLayout();
			colorGroupBox.SuspendLayout();
			patternGroupBox.SuspendLayout();
			buttonPanel.SuspendLayout();
			SuspendLayout();

			resources.ApplyResources(cancelButton, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469070));
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469098);
			resources.ApplyResources(okButton, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469126));
			okButton.DialogResult = DialogResult.OK;
			okButton.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469146);
			okButton.Click += new EventHandler(this.OkButton_Click);
			previewGroupBox.Controls.Add(this.previewPanel);
			resources.ApplyResources(previewGroupBox, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469166));
			previewGroupBox.FlatStyle = FlatStyle.System;
			previewGroupBox.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469200);
			previewGroupBox.TabStop = false;
			resources.ApplyResources(previewPanel, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469234));
			previewPanel.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469262);
			previewPanel.Paint += new PaintEventHandler(this.PreviewPanel_Paint);
			colorGroupBox.Controls.Add(this.colorOptions);
			colorGroupBox.Controls.Add(this.autoColorCheckBox);
			resources.ApplyResources(colorGroupBox, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469290));
			colorGroupBox.FlatStyle = FlatStyle.System;
			colorGroupBox.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469306);
			colorGroupBox.TabStop = false;
			colorOptions.AutoHeight = false;
			colorOptions.Color = null;
			resources.ApplyResources(colorOptions, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469322));
			colorOptions.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469350);
			colorOptions.TabStop = false;
			colorOptions.ColorClicked += new ColorOptions.ColorSingleClicked(this.ColorOptions_ColorClicked);
			resources.ApplyResources(autoColorCheckBox, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469378));
			autoColorCheckBox.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469416);
			autoColorCheckBox.CheckedChanged += new EventHandler(this.AutoColorCheckBox_CheckedChanged);
			patternGroupBox.Controls.Add(this.patternOptions);
			patternGroupBox.Controls.Add(this.autoPatternCheckBox);
			resources.ApplyResources(patternGroupBox, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469454));
			patternGroupBox.FlatStyle = FlatStyle.System;
			patternGroupBox.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469484);
			patternGroupBox.TabStop = false;
			patternOptions.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(patternOptions, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469514));
			patternOptions.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469546);
			patternOptions.Pattern = null;
			patternOptions.TabStop = false;
			patternOptions.PatternClicked += new PatternOptions.PatternSingleClicked(this.PatternOptions_PatternClicked);
			resources.ApplyResources(autoPatternCheckBox, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469578));
			autoPatternCheckBox.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469620);
			autoPatternCheckBox.CheckedChanged += new EventHandler(this.AutoPatternCheckBox_CheckedChanged);
			buttonPanel.Controls.Add(this.cancelButton);
			buttonPanel.Controls.Add(this.okButton);
			resources.ApplyResources(buttonPanel, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469662));
			buttonPanel.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469678);
			borderOptions.Border = null;
			borderOptions.Colors = null;
			resources.ApplyResources(borderOptions, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469694));
			borderOptions.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469724);
			borderOptions.PreviewBackcolor = System.Drawing.SystemColors.Control;
			borderOptions.BorderChange += new BorderOptions.BorderChanged(this.BorderOptions_BorderChange);
			AcceptButton = okButton;
			resources.ApplyResources(this, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469754));
			CancelButton = cancelButton;
			Controls.Add(colorGroupBox);
			Controls.Add(patternGroupBox);
			Controls.Add(previewGroupBox);
			Controls.Add(borderOptions);
			Controls.Add(buttonPanel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469768);
			ShowInTaskbar = false;
			Tag = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(469794);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormatStyle_FormClosed);
			Load += new System.EventHandler(this.FormatStyle_Load);

			HelpRequested += new HelpEventHandler(FormatStyle_HelpRequested);

			previewGroupBox.ResumeLayout(false);
			colorGroupBox.ResumeLayout(false);
			patternGroupBox.ResumeLayout(false);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Paint event for the sample area
		/// </summary>
		private void PreviewPanel_Paint(Object sender, PaintEventArgs e)
		{
			// Drawing is inset 2 pixels on every side: a 100x50 client area becomes a 96x46
			// rectangle at (2,2).
			Rectangle rectangle = Rectangle.Empty;
			rectangle = previewPanel.ClientRectangle;
			rectangle.Inflate(-2, -2);

			// The style draws its own preview, so the sample reflects whatever color, pattern and
			// border it now holds.
			style.DrawPreview(e.Graphics, rectangle);
		}

		/// <summary>
		/// Color has been changed for one or the other colors
		/// </summary>
		private void ColorOptions_ColorClicked(Object sender, ColorOptions.ColorEventArgs e)
		{
			SetColor(e.NewColor);
		}
		
		/// <summary>
		/// Pattern has been changed
		/// </summary>
		private void PatternOptions_PatternClicked(Object sender, PatternOptions.PatternEventArgs e)
		{
			// disable auto pattern
			autoPatternCheckBox.Checked = false;
			// By now autoPatternCheckBox has been unchecked, which marks the pattern custom
			// through its handler unless updatingControls is set.
			style.SetPattern(e.NewPattern, true);
			previewPanel.Invalidate();
		}
		/// <summary>
		/// Set a new color in the style and update the pattern preview to reflect it
		/// </summary>
		private void SetColor(WizColor color)
		{
			// The pattern swatches read the color back from the style, not from the argument, so
			// they show what the style actually stored.
			style.SetColor(color, true);

			patternOptions.PatternForeColor = style.Color;
			// disable auto color
			autoColorCheckBox.Checked = false;

			previewPanel.Invalidate();
		}

		private void FormatStyle_Load(object sender, System.EventArgs e)
		{
			// invalidate the sample so it gets refreshed when form's opened
			previewPanel.Invalidate();
		}

		private void OkButton_Click(Object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Toggling of automatic colors
		/// </summary>
		private void AutoColorCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			// Lets code change Checked without the style being altered.
			if (updatingControls)
			{
				return;
			}
			
			if (autoColorCheckBox.Checked)
			{
				// The style chooses its own color; the color selector and pattern swatches are
				// then synced to it.
				style.SetAutoColor();

				colorOptions.SetSelection(style.Color);
				patternOptions.PatternForeColor = style.Color;
				previewPanel.Invalidate();
			}
			else 
			{
				// Unchecking keeps the current color but flags it as user-chosen.
				style.IsColorCustom = true;
			}

		}
		
		/// <summary>
		/// Toggling of automatic pattern
		/// </summary>
		private void AutoPatternCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			if (updatingControls)
			{
				return;
			}

			if (autoPatternCheckBox.Checked)
			{
				// The style chooses its own pattern, and the pattern selector is moved to match
				// it.
				style.SetAutoPattern();
				patternOptions.SetSelection(style.Pattern);
				previewPanel.Invalidate();
			}
			else 
			{
				style.IsPatternCustom = true;
			}
		}
		
		private void BorderOptions_BorderChange(Object sender, EventArgs e)
		{
			// Only the preview needs refreshing here; the border handler does not touch the style
			// directly.
			previewPanel.Invalidate();
		}
		
		/// <summary>
		/// The user pressed F1 on a dialog
		/// </summary>
		private void FormatStyle_HelpRequested(Object sender, HelpEventArgs e)
		{
			// Tag holds the help topic number. A non-numeric Tag or a failing help call is
			// swallowed, and finally still marks the request handled so no default help appears.
			try
			{
				// display the help topic
				SessionUI.ShowHelpTopic(this, Convert.ToInt32(Tag));
			}
				// ReSharper disable EmptyGeneralCatchClause
			catch  
			{
			}
			// ReSharper restore EmptyGeneralCatchClause
			finally
			{
				// we handled the help, stop the framework from showing something
				e.Handled = true;
			}
		}

		public AreaStyle CustomStyle
		{
			get
			{
				// Callers get a clone, not the style field the dialog keeps editing.
				return (AreaStyle) style.Clone();
			}
		}

		private void FormatStyle_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			lastSize = Size;
		}

		#endregion

	}
}
