/*
 * Lets the user choose the culture and date format for the chart's timeline labels, stores each
 * choice in styleController, then relabels and recalculates the chart and pushes an undo entry.
 * SetChartPolicy fills the editors from styleController and must run before any handler, since
 * every handler uses chartPolicy. The shared initializing flag makes handlers ignore changes the
 * code itself makes to the editors. Any manual culture or format change unticks uxAuto and marks
 * the format custom.
 */
using System;
using System.Windows.Forms;
using Wizard2004;
using Wizard2004.TaskPane;
using RenreTra;

namespace NewGantt.WinUI
{
	public partial class ucDateFormatView : BaseGanttValueChangedControl
	{
		protected System.Globalization.CultureInfo SystemCulture => StyleController.SystemCulture;
		
		/// <summary>
		/// Unboxes the editor's value, an LCID because ValueMember is LCID, so the editor must hold
		/// one before this is read.
		/// </summary>
		public int CultureID {
			get { return (int)uxCulture.EditValue; }
			protected set { uxCulture.EditValue = value; }
		}

		public string DateFormatString { get; set; }

		public ucDateFormatView()
		{
			InitializeComponent();
			FillCultureInfo();
		}

		private void FillCultureInfo()
		{
			System.Globalization.CultureInfo[] si = CultureInfoExt.GetCultures(System.Globalization.CultureTypes.SpecificCultures, true, true, true);
			this.sourceCultures.DataSource = si;
		}

		public override bool SetChartPolicy(IChartPolicyBase cp)
		{
			chartPolicy = cp as AbsoluteGantChartPolicy_New;

			// Raised while the editors are filled so their change handlers do not write back into
			// styleController or add undo entries.
			initializing = true;
			uxAuto.Checked = !styleController.DateFormatIsCustom;
			uxCulture.EditValue = styleController.CultureID;
			this.CreateAvailableDateFormatsAndSelect(this.styleController.Culture, this.styleController.DateFormat);
			initializing = false;
			return true;
		}

		private void CreateAvailableDateFormatsAndSelect(System.Globalization.CultureInfo ci, string selectedDateFormat)
		{
			FmtDateTime dt = new FmtDateTime(ci, Wizard2004.Settings.Current.CustomDatePatterns);
			// The list is kept so that uxFormat_ProcessNewValue can add typed formats to the same
			// list the editor shows.
			availableFormats = dt.GetAvailableDateFormats(ci, selectedDateFormat);

			sourceFormats.DataSource = availableFormats;
			uxFormat.SetDropDownRows();
			uxFormat.EditValue = selectedDateFormat;
		}

		private void uxCulture_EditValueChanged(Object sender, EventArgs e)
		{
			if (initializing) return;
			// Guards the format reload and the uxAuto change below from re-entering the other
			// handlers.
			initializing = true;

			styleController.DateFormatIsCustom = true;
			styleController.CultureID = this.CultureID;
			this.CreateAvailableDateFormatsAndSelect(styleController.Culture, this.styleController.DateFormat);
			uxAuto.Checked = false;

			initializing = false;
			chartPolicy.UpdateTimelineLablesText();
			chartPolicy.RecalculateChart();
			Wizard2004.Session.UndoStack.Add(chartPolicy, UndoOperationEnum.aLayoutPropertiesChanged, null);

		}

		private void uxCulture_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				// Index 1 is the extra button; setting the value raises
				// uxCulture_EditValueChanged, which applies the system culture as a custom choice.
				uxCulture.EditValue = this.SystemCulture.LCID;
			}
		}

		private void uxFormat_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing) return;
			styleController.DateFormatIsCustom = true;
			styleController.DateFormat = (string)uxFormat.EditValue;
			initializing = true;
			uxAuto.Checked = false;

			initializing = false;
			chartPolicy.UpdateTimelineLablesText();
			chartPolicy.RecalculateChart();
			Wizard2004.Session.UndoStack.Add(chartPolicy, UndoOperationEnum.aLayoutPropertiesChanged, null);
		}
		private void uxFormat_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
		{
			try
			{
				string a = e.DisplayValue.ToString();
				
				// Text with no date formatting characters is left unhandled, so the editor does
				// not accept it.
				if (!FmtDateTime.HasDateFormattingCharacters(a))
					return;
			
				// Throws for a pattern the culture cannot format, which lands in the catch and
				// rejects the input.
				DateTime.Today.ToString(a, styleController.Culture);
				availableFormats.Insert(0, new DateFormat(a));
				e.Handled = true;
				// Raises uxFormat_EditValueChanged, which stores the new pattern.
				uxFormat.EditValue = a;
			}
			catch
			{ 
				// wenn input ungültig ist - nicht annehmen
			}
		}

		private void uxFormat_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				var pattern = Wizard2004.Settings.Current.DateFormatString;
				// example repplace "/" separator with localized one if custom format is chosen
				pattern = pattern.Replace(SystemCulture.DateTimeFormat.DateSeparator,
																	styleController.Culture.DateTimeFormat.DateSeparator);

				if (styleController.DateFormat != pattern)
				{
					styleController.DateFormat = pattern;
					chartPolicy.UpdateTimelineLablesText();
					chartPolicy.RecalculateChart();

					Wizard2004.Session.UndoStack.Add(chartPolicy, UndoOperationEnum.aLayoutPropertiesChanged, null);

				}
			}
		}

		private void uxAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing) return;			
			styleController.DateFormatIsCustom = (!uxAuto.Checked);

			if (uxAuto.Checked)
			{
				styleController.LoadDateFormat(Wizard2004.Settings.Current);

				// Reloads all editors from the settings just loaded, under the initializing guard.
				this.SetChartPolicy(chartPolicy);
			}

			chartPolicy.UpdateTimelineLablesText();
			chartPolicy.RecalculateChart();
			Wizard2004.Session.UndoStack.Add(chartPolicy, UndoOperationEnum.aLayoutPropertiesChanged, null);
		}

	}
}
