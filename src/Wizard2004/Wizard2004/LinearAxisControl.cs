/*
 * A WinForms user control that edits one chart axis: its title, its visibility options, the scale
 * bounds and tick interval, linear or logarithmic type, reversal, the zero line, and the number
 * format through an embedded NumberFormatEditor. InitializeLinearAxisFormat must run first,
 * because it stores the axis, fills every control from it and passes the unit and currency lists
 * to the format editor. Scale edits and the reverse, zero-line and logarithmic toggles write
 * straight into the stored axis. The title, visibility, label, tick and format settings reach the
 * axis only when the Axis property is read. The updating flag silences the scale and logarithmic
 * handlers while the code sets control values itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Wizard2004 {
	public class LinearAxisControl : System.Windows.Forms.UserControl {
		#region Fields

		private NumberFormatEditor formatEditor;
		private System.Windows.Forms.TextBox txtInterval;
		private System.Windows.Forms.TextBox txtMaxscale;
		private System.Windows.Forms.TextBox txtMinScale;
		private System.Windows.Forms.Label lblMajorInterval;
		private System.Windows.Forms.Label lblMaxScale;
		private System.Windows.Forms.Label lblMinScale;
		private System.Windows.Forms.CheckBox chkShowMajorTicks;
		private System.Windows.Forms.CheckBox chkHideLabels;
		private System.Windows.Forms.RadioButton radScalenormsl;
		private System.Windows.Forms.RadioButton radScale100;
		private LinearAxis axis;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox grpFormat;
		private System.Windows.Forms.TextBox txtTitle;
		/// <summary>
		/// Warning shown when a logarithmic axis gets a minimum or maximum of zero or less; the
		/// field is static, so all instances share it.
		/// </summary>
		private static string logError = Resources.Log_Axis_scale_must_be_greater;
		private System.Windows.Forms.CheckBox chkVisible;
		private SortedList unitNames;
		private SortedList currencyNames;
		/// <summary>
		/// True while code is writing control values, so radScale_CheckedChanged and
		/// chkLogarithmic_CheckedChanged return without touching the axis.
		/// </summary>
		private bool updating;
		private System.Windows.Forms.CheckBox chkLogarithmic;
		/// <summary>
		/// Copied from axis.Convertable; when false, InitializeUI hides the logarithmic checkbox so
		/// the axis type cannot be switched.
		/// </summary>
		private bool convert;
		/// <summary>
		/// Read only inside InitializeLinearAxisFormat, so this and AllowZeroLine must be set
		/// before that call to affect checkbox visibility.
		/// </summary>
		private bool allowReverse;
		private bool allowZeroLine;
		private System.Windows.Forms.CheckBox chkHideAxisTitle;
		private System.Windows.Forms.GroupBox grpOptions;
		private System.Windows.Forms.CheckBox chkZeroLine;
		private System.Windows.Forms.CheckBox chkReverse;
		private System.ComponentModel.Container components;

		#endregion

		#region Methods

		/// <summary>
		/// Overwrites the designer-applied captions with strings from WizardResourceManager, and
		/// runs again on every InitializeLinearAxisFormat call.
		/// </summary>
		private void LocalizeControls() {
			lblTitle.Text = WizardResourceManager.String("");
			grpFormat.Text = WizardResourceManager.String("");
			grpOptions.Text = WizardResourceManager.String("");
			radScale100.Text = WizardResourceManager.String("");
			radScalenormsl.Text = WizardResourceManager.String("");
			chkHideAxisTitle.Text = WizardResourceManager.String("");
			chkHideLabels.Text = WizardResourceManager.String("");
			chkShowMajorTicks.Text = WizardResourceManager.String("");
			chkZeroLine.Text = WizardResourceManager.String("");
			chkVisible.Text = WizardResourceManager.String("");
			chkReverse.Text = WizardResourceManager.String("");
			chkLogarithmic.Text = WizardResourceManager.String("");
			lblMajorInterval.Text = WizardResourceManager.String("");
			lblMaxScale.Text = WizardResourceManager.String("");
			lblMinScale.Text = WizardResourceManager.String("");
		}
		
		public void InitializeLinearAxisFormat(LinearAxis axis, ref SortedList units, ref SortedList currencies) {
			LocalizeControls();

			this.updating = true;

			// The axis must be stored before the reverse and zero-line boxes are set, since their
			// handlers write into this.axis and do not check updating.
			this.axis = axis;

			FontStyle style = FontStyle.Regular;
		
			FontFamily family = new FontFamily(Settings.Current.InputFontName);

			// Falls back to Italic, then Bold, when the input font has no Regular style; if
			// neither exists either, Regular is kept.
			if(!family.IsStyleAvailable(FontStyle.Regular)) {
				if(family.IsStyleAvailable(FontStyle.Italic)) {
					style = FontStyle.Italic;			
				}
				else if(family.IsStyleAvailable(FontStyle.Bold)) {
					style = FontStyle.Bold;
				}
			}

			this.txtTitle.Font = new Font(Settings.Current.InputFontName, 8, style);
			
			this.convert = axis.Convertable;
			this.chkReverse.Visible = allowReverse;
			this.chkReverse.Checked = this.axis.IsScaleReversed;
			
			this.chkZeroLine.Visible = allowZeroLine;
			// Inverted: the box is checked when the zero line is hidden.
			this.chkZeroLine.Checked = !this.axis.IsZeroLineVisible;

			InitializeUI();

			this.unitNames = units;
			this.currencyNames = currencies;

			// The last argument is false for hundred-percent axes and true otherwise.
			this.formatEditor.InitializeFormatEditor(axis.NumberFormat, ref unitNames, ref currencyNames, !axis.IsHundredPercent);
					
			this.updating = false;
		}


		public bool AllowReverse {
			get { return allowReverse; }
			set { allowReverse = value; }
		}


		public bool AllowZeroLine {
			get { return allowZeroLine; }
			set { allowZeroLine = value; }
		}


		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
	
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearAxisControl));
			this.lblTitle = new System.Windows.Forms.Label();
			this.grpFormat = new System.Windows.Forms.GroupBox();
			this.chkReverse = new System.Windows.Forms.CheckBox();
			this.chkLogarithmic = new System.Windows.Forms.CheckBox();
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.txtMaxscale = new System.Windows.Forms.TextBox();
			this.txtMinScale = new System.Windows.Forms.TextBox();
			this.lblMajorInterval = new System.Windows.Forms.Label();
			this.lblMaxScale = new System.Windows.Forms.Label();
			this.lblMinScale = new System.Windows.Forms.Label();
			this.radScalenormsl = new System.Windows.Forms.RadioButton();
			this.radScale100 = new System.Windows.Forms.RadioButton();
			this.chkHideAxisTitle = new System.Windows.Forms.CheckBox();
			this.chkShowMajorTicks = new System.Windows.Forms.CheckBox();
			this.chkHideLabels = new System.Windows.Forms.CheckBox();
			this.chkVisible = new System.Windows.Forms.CheckBox();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.chkZeroLine = new System.Windows.Forms.CheckBox();
			this.formatEditor = new NumberFormatEditor();
			this.grpFormat.SuspendLayout();
			this.grpOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// grpFormat
			// 
			resources.ApplyResources(this.grpFormat, "grpFormat");
			this.grpFormat.Controls.Add(this.chkReverse);
			this.grpFormat.Controls.Add(this.chkLogarithmic);
			this.grpFormat.Controls.Add(this.txtInterval);
			this.grpFormat.Controls.Add(this.txtMaxscale);
			this.grpFormat.Controls.Add(this.txtMinScale);
			this.grpFormat.Controls.Add(this.lblMajorInterval);
			this.grpFormat.Controls.Add(this.lblMaxScale);
			this.grpFormat.Controls.Add(this.lblMinScale);
			this.grpFormat.Controls.Add(this.radScalenormsl);
			this.grpFormat.Controls.Add(this.radScale100);
			this.grpFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFormat.Name = "grpFormat";
			this.grpFormat.TabStop = false;
			// 
			// chkReverse
			// 
			resources.ApplyResources(this.chkReverse, "chkReverse");
			this.chkReverse.Name = "chkReverse";
			this.chkReverse.CheckedChanged += new System.EventHandler(this.chkReverse_CheckedChanged);
			// 
			// chkLogarithmic
			// 
			resources.ApplyResources(this.chkLogarithmic, "chkLogarithmic");
			this.chkLogarithmic.Name = "chkLogarithmic";
			this.chkLogarithmic.CheckedChanged += new System.EventHandler(this.chkLogarithmic_CheckedChanged);
			// 
			// txtInterval
			// 
			resources.ApplyResources(this.txtInterval, "txtInterval");
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
			this.txtInterval.Validated += new System.EventHandler(this.txtInterval_Validated);
			// 
			// txtMaxscale
			// 
			resources.ApplyResources(this.txtMaxscale, "txtMaxscale");
			this.txtMaxscale.Name = "txtMaxscale";
			this.txtMaxscale.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxscale_Validating);
			this.txtMaxscale.Validated += new System.EventHandler(this.txtMaxscale_Validated);
			// 
			// txtMinScale
			// 
			resources.ApplyResources(this.txtMinScale, "txtMinScale");
			this.txtMinScale.Name = "txtMinScale";
			this.txtMinScale.Validating += new System.ComponentModel.CancelEventHandler(this.txtMinScale_Validating);
			this.txtMinScale.Validated += new System.EventHandler(this.txtMinScale_Validated);
			// 
			// lblMajorInterval
			// 
			resources.ApplyResources(this.lblMajorInterval, "lblMajorInterval");
			this.lblMajorInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMajorInterval.Name = "lblMajorInterval";
			// 
			// lblMaxScale
			// 
			resources.ApplyResources(this.lblMaxScale, "lblMaxScale");
			this.lblMaxScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMaxScale.Name = "lblMaxScale";
			// 
			// lblMinScale
			// 
			resources.ApplyResources(this.lblMinScale, "lblMinScale");
			this.lblMinScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMinScale.Name = "lblMinScale";
			// 
			// radScalenormsl
			// 
			resources.ApplyResources(this.radScalenormsl, "radScalenormsl");
			this.radScalenormsl.Name = "radScalenormsl";
			this.radScalenormsl.CheckedChanged += new System.EventHandler(this.radScale_CheckedChanged);
			// 
			// radScale100
			// 
			resources.ApplyResources(this.radScale100, "radScale100");
			this.radScale100.Name = "radScale100";
			this.radScale100.CheckedChanged += new System.EventHandler(this.radScale_CheckedChanged);
			// 
			// chkHideAxisTitle
			// 
			resources.ApplyResources(this.chkHideAxisTitle, "rClass1");
			this.chkHideAxisTitle.Name = "rClass1";
			// 
			// chkShowMajorTicks
			// 
			resources.ApplyResources(this.chkShowMajorTicks, "chkShowMajorTicks");
			this.chkShowMajorTicks.Name = "chkShowMajorTicks";
			// 
			// chkHideLabels
			// 
			resources.ApplyResources(this.chkHideLabels, "rClass2");
			this.chkHideLabels.Name = "rClass2";
			// 
			// chkVisible
			// 
			resources.ApplyResources(this.chkVisible, "chkVisible");
			this.chkVisible.Name = "chkVisible";
			this.chkVisible.CheckedChanged += new System.EventHandler(this.chkVisible_CheckedChanged);
			// 
			// txtTitle
			// 
			this.txtTitle.AcceptsReturn = true;
			resources.ApplyResources(this.txtTitle, "txtTitle");
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
			// 
			// grpOptions
			// 
			resources.ApplyResources(this.grpOptions, "grpOptions");
			this.grpOptions.Controls.Add(this.chkZeroLine);
			this.grpOptions.Controls.Add(this.chkVisible);
			this.grpOptions.Controls.Add(this.chkHideAxisTitle);
			this.grpOptions.Controls.Add(this.chkShowMajorTicks);
			this.grpOptions.Controls.Add(this.chkHideLabels);
			this.grpOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.TabStop = false;
			// 
			// chkZeroLine
			// 
			resources.ApplyResources(this.chkZeroLine, "chkZeroLine");
			this.chkZeroLine.Name = "chkZeroLine";
			this.chkZeroLine.CheckedChanged += new System.EventHandler(this.chkZeroLine_CheckedChanged);
			// 
			// formatEditor
			// 
			resources.ApplyResources(this.formatEditor, "formatEditor");
			this.formatEditor.Name = "formatEditor";
			// 
			// LinearAxisControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.grpOptions);
			this.Controls.Add(this.formatEditor);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.grpFormat);
			this.Controls.Add(this.txtTitle);
			this.Name = "LinearAxisControl";
			this.grpFormat.ResumeLayout(false);
			this.grpFormat.PerformLayout();
			this.grpOptions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		
		#endregion

		#region EventHandlers
		
		/// <summary>
		/// Checking radScale100 turns on automatic scaling. A hundred-percent axis is reset to its
		/// 100 percent settings before the scale is recalculated, and SetScaleUI then shows the new
		/// values. One click changes both radio buttons, so this can run twice; the second pass
		/// repeats the same result.
		/// </summary>
		private void radScale_CheckedChanged(object sender, System.EventArgs e) {
			if(updating) {
				return;
			}

			axis.IsScaleComputed = (radScale100.Checked);

			if(axis.IsHundredPercent && axis.IsScaleComputed) {
				axis.SetAxis100Percent();
			}

			axis.CalculateAxisScale(); 

			SetScaleUI();	
		}

		/// <summary>
		/// Raises updating so that setting the radio buttons here does not re-enter
		/// radScale_CheckedChanged. The min, max and interval fields and their labels are enabled
		/// only for a manual scale.
		/// </summary>
		public void SetScaleUI() {
			updating = true;

			radScale100.Checked = axis.IsScaleComputed;
			radScalenormsl.Checked = !axis.IsScaleComputed; 
			txtMaxscale.Text = axis.ScaleMaxValue.ToString();

			txtMinScale.Text = axis.ScaleMinValue.ToString();
			txtInterval.Text = axis.MajorScaleInterval.ToString();
		
			lblMaxScale.Enabled = !axis.IsScaleComputed;			
			lblMinScale.Enabled = !axis.IsScaleComputed; 
			lblMajorInterval.Enabled = !axis.IsScaleComputed; 
			txtMaxscale.Enabled = !axis.IsScaleComputed; 
			txtMinScale.Enabled = !axis.IsScaleComputed;
			txtInterval.Enabled = !axis.IsScaleComputed; 
		
			updating = false;
		}
		
		public void RefereshCombos() {
			formatEditor.RefreshCombos();
		}

		/// <summary>
		/// Validated follows only a Validating pass that was not cancelled, so the text parses
		/// here; the value is stored only for a manual scale.
		/// </summary>
		private void txtMinScale_Validated(object sender, System.EventArgs e) {
			if(!axis.IsScaleComputed) {
				axis.ScaleMinValue = Convert.ToDouble(txtMinScale.Text);
			}		
		}

		/// <summary>
		/// The checks run in order. A log axis rejects values of zero or less, and any value above
		/// the current ScaleMaxValue is rejected. A value above axis.MinValue asks Yes/No/Cancel,
		/// and any answer but Yes cancels. For example, with ScaleMaxValue 100, typing 150 shows a
		/// warning and the text goes back to the old minimum, selected, while focus stays in the
		/// box. Unparsable text goes to the catch block, with the same reset.
		/// </summary>
		private void txtMinScale_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				double val = Convert.ToDouble(txtMinScale.Text);
				
				if(axis is LogAxis && val <= 0) {
					RuntimeUserMessage.DisplayWarningMessage(this, logError);
					e.Cancel = true;
				}
				else if(val > axis.ScaleMaxValue) {
					RuntimeUserMessage.DisplayWarningMessage(this, Resources.The_Min_Value_must_be_less_tha);
					e.Cancel = true;
				}
				else if(val > axis.MinValue) {
					DialogResult result = RuntimeUserMessage.DisplayUserMessage(this, Resources.This_value_for_Min_is_greater_, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if(result != DialogResult.Yes) {
						e.Cancel = true;
					}
				}
		
				if(e.Cancel) {
					txtMinScale.Text = axis.ScaleMinValue.ToString();
					txtMinScale.Select(0, txtMinScale.Text.Length);
				}
			} 
			catch(Exception ) {
				RuntimeUserMessage.DisplayUserMessage(this, RuntimeUserMessage.InvalidNumber, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;				
				txtMinScale.Text = axis.ScaleMinValue.ToString();
				txtMinScale.Select(0,txtMinScale.Text.Length);
			}
		}

		private void txtMaxscale_Validated(object sender, System.EventArgs e) {
			if(!axis.IsScaleComputed) {
				axis.ScaleMaxValue = Convert.ToDouble(txtMaxscale.Text);
			}
		}
		
		/// <summary>
		/// Mirrors the minimum check. A value below ScaleMinValue is rejected with the
		/// invalid-number message, and the Yes/No/Cancel prompt for a value below axis.MaxValue is
		/// skipped for hundred-percent axes.
		/// </summary>
		private void txtMaxscale_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				double val = Convert.ToDouble(txtMaxscale.Text);
				
				if(axis is LogAxis && val <= 0) {
					RuntimeUserMessage.DisplayWarningMessage(this, logError);
					e.Cancel = true;
				}
				else if(val < axis.ScaleMinValue) {
					RuntimeUserMessage.DisplayWarningMessage(this, RuntimeUserMessage.InvalidNumber);
					e.Cancel = true;
				}
				else if(!axis.IsHundredPercent && val < axis.MaxValue) {
					DialogResult result = RuntimeUserMessage.DisplayUserMessage(this, Resources.This_value_for_Max_is_less_tha, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if(result != DialogResult.Yes) {
						e.Cancel = true;
					}
				}

				if(e.Cancel) {
					txtMaxscale.Text = axis.ScaleMaxValue.ToString();
					txtMaxscale.Select(0,txtMaxscale.Text.Length);
				}
			} 
			catch(Exception ) {
				RuntimeUserMessage.DisplayWarningMessage(this, RuntimeUserMessage.InvalidNumber);
				e.Cancel = true;			
				txtMaxscale.Text = axis.ScaleMaxValue.ToString();
				txtMaxscale.Select(0, txtMaxscale.Text.Length);
			}
		}
		
		private void txtInterval_Validated(object sender, System.EventArgs e) {
			if(!axis.IsScaleComputed) {
				axis.MajorScaleInterval = Convert.ToDouble(txtInterval.Text);
			}
		}

		/// <summary>
		/// Only strictly positive intervals pass, so entering 0 or -5 shows a warning and restores
		/// the current MajorScaleInterval.
		/// </summary>
		private void txtInterval_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				double val = Convert.ToDouble(txtInterval.Text);
				
				if(val <= 0) {											
					RuntimeUserMessage.DisplayWarningMessage(this, Resources.The_Tick_Interval_must_be_posi);
					e.Cancel = true;
					txtInterval.Text = axis.MajorScaleInterval.ToString();
					txtInterval.Select(0,txtInterval.Text.Length);
				}				
			}
			catch(Exception ) {
				RuntimeUserMessage.DisplayWarningMessage(this, RuntimeUserMessage.InvalidNumber);
				e.Cancel = true;
				txtInterval.Text = axis.MajorScaleInterval.ToString();
				txtInterval.Select(0,txtInterval.Text.Length);
			}
		}
		
		/// <summary>
		/// Checked means the axis is hidden. Its three dependent options are then forced checked
		/// and disabled, and unchecking enables and clears them.
		/// </summary>
		private void chkVisible_CheckedChanged(object sender, System.EventArgs e) {
			chkShowMajorTicks.Enabled = !chkVisible.Checked;
			chkShowMajorTicks.Checked = chkVisible.Checked;
			chkHideLabels.Enabled = !chkVisible.Checked;
			chkHideLabels.Checked = chkVisible.Checked;
			chkHideAxisTitle.Enabled = !chkVisible.Checked;
			chkHideAxisTitle.Checked = chkVisible.Checked;
		}

		/// <summary>
		/// Replaces this.axis with a new LogAxis or LinearAxis built from the current one. Later
		/// edits apply to the new object, so callers must read Axis to see them. The format editor
		/// is refreshed, the scale is recalculated, and the fields are rewritten for the new type;
		/// log axes hide the interval field.
		/// </summary>
		private void chkLogarithmic_CheckedChanged(object sender, System.EventArgs e) {
			if(updating) {
				return;
			}

			if(chkLogarithmic.Checked) {
				axis = new LogAxis(axis, axis.NumberFormat);		
				// Assigning the value the box already has raises no CheckedChanged event.
				chkLogarithmic.Checked = true;
				txtInterval.Visible = false;
				lblMajorInterval.Visible = false;
			}
			else  {
				axis = new LinearAxis(axis, axis.NumberFormat);
				chkLogarithmic.Checked = false;
				txtInterval.Visible = true;
				lblMajorInterval.Visible = true;
			}

			formatEditor.RefreshNumberFormat(axis.NumberFormat, !axis.IsHundredPercent);
		
			axis.CalculateAxisScale(); 
			SetScaleUI();
		}

		/// <summary>
		/// Runs while updating is true, so setting chkLogarithmic below does not rebuild the axis.
		/// </summary>
		private void InitializeUI() {
			if(!convert) {
				chkLogarithmic.Visible = false;				
			}

			if(axis is LogAxis) {
				chkLogarithmic.Checked = true;
				txtInterval.Visible = false;				
				lblMajorInterval.Visible = false;
			}
			else {
				chkLogarithmic.Checked = false;
				txtInterval.Visible = true;
				lblMajorInterval.Visible = true;
			}

			txtTitle.Text = axis.Title;			
			// This assignment can fire chkVisible_CheckedChanged, which forces the dependent
			// boxes. The lines after it then overwrite them from the axis, so this line must stay
			// before them.
			chkVisible.Checked = !axis.Visible;
			chkHideLabels.Enabled = axis.Visible;
			chkHideLabels.Checked = axis.AreLabelsHidden;
			chkShowMajorTicks.Enabled = axis.Visible;
			chkShowMajorTicks.Checked = axis.AreTickMarksHidden;
			chkHideAxisTitle.Checked = axis.IsAxisLabelHidden;
		
			SetScaleUI();	
		}
		
		/// <summary>
		/// Pushes the remaining control values into the axis, then returns the result of its Clone.
		/// </summary>
		public LinearAxis Axis {
			get {
				updateAxis();
				return (LinearAxis)axis.Clone();
			}
		}

		/// <summary>
		/// Inverted mappings: chkVisible checked means Visible is false, and chkShowMajorTicks
		/// checked means tick marks are hidden.
		/// </summary>
		private void updateAxis() {
			axis.Title = txtTitle.Text;
			axis.Visible = !chkVisible.Checked;
			axis.AreTickMarksHidden = chkShowMajorTicks.Checked;
			axis.AreLabelsHidden = chkHideLabels.Checked;
			axis.NumberFormat = formatEditor.NumberFormat;
			axis.IsAxisLabelHidden = chkHideAxisTitle.Checked;
		}

		/// <summary>
		/// An empty title checks the hide-title box. Otherwise the first character sets the text
		/// direction, which is assigned only when it differs from the current one.
		/// </summary>
		private void txtTitle_TextChanged(object sender, System.EventArgs e) {
			chkHideAxisTitle.Checked = txtTitle.Text.Length <= 0;

			if(txtTitle.Text.Length <= 0) {
				return;
			}

			RightToLeft setTitleFontToRTL = RightToLeft.No;

			if(SYROREL.Utils.CharType.IsCharacterRTL(txtTitle.Text[0])) {
				setTitleFontToRTL = RightToLeft.Yes;
			}

			if(txtTitle.RightToLeft != setTitleFontToRTL) {
				txtTitle.RightToLeft = setTitleFontToRTL;
			}		
		}

		/// <summary>
		/// Inverted: checking the box hides the zero line.
		/// </summary>
		private void chkZeroLine_CheckedChanged(object sender, EventArgs e) {
			axis.IsZeroLineVisible = !chkZeroLine.Checked;
		}
									
		private void chkReverse_CheckedChanged(object sender, EventArgs e) {
			axis.IsScaleReversed = chkReverse.Checked;
		}

		#endregion
	}
}
