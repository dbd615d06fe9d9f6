/*
 * A modal dialog where the user either picks one of the chart's existing series or types a name
 * for a new one. The constructor fills the drop-down from the IOtherSeries it is given, then
 * checks a radio button depending on whether that list is empty. The radio handler switches which
 * input is enabled and focused. The Closing handler blocks an OK that would add a series with a
 * blank name. After an OK close, callers read ExistingSeriesAsOther or NewOtherSeriesName,
 * depending on which radio was checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
	public class AssignOtherSeriesDlg : Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupMain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboSeriesList;
		private System.Windows.Forms.RadioButton radioExisting;
		/// <summary>
		/// Source of the drop-down items; only the constructor reads it.
		/// </summary>
		private IOtherSeries chartOtherSeries;
		private System.Windows.Forms.TextBox textBoxAdd;
		private System.Windows.Forms.RadioButton radioAdd;
		private System.ComponentModel.Container components;

		public AssignOtherSeriesDlg(IOtherSeries chartOtherSeries)
		{
			InitializeComponent();

			this.Icon = WizardResourceManager.FormIcon;

			this.Icon = WizardResourceManager.FormIcon;
			LoadStringResources();

			this.chartOtherSeries = chartOtherSeries;

			// The name box uses the configured input font at 8 points, so typed names look like
			// other input fields.
			textBoxAdd.Font = new Font(Settings.Current.InputFontName, 8);

			// BeginUpdate and EndUpdate hold back redrawing while the list is rebuilt.
			comboSeriesList.BeginUpdate();
			comboSeriesList.Items.Clear();

			foreach(ISeries s in this.chartOtherSeries.GetOtherSeriesList())
			{
				// The ISeries objects themselves are stored as items, so the drop-down shows their
				// ToString text and the property below can cast the selection back.
				comboSeriesList.Items.Add(s);
			}

			comboSeriesList.EndUpdate();

			// Checking radioExisting runs radio_CheckedChanged, which enables the list and selects
			// its first item.
			if(comboSeriesList.Items.Count > 0)
			{
				radioExisting.Checked = true;
			}
			else
			{
				radioAdd.Checked = true;			
			}
		}

		private void LoadStringResources()
		{
			this.Text = WizardResourceManager.String("AssignOtherSeries");
			label1.Text = WizardResourceManager.String("AssignOtherSeriesLabel");
			radioAdd.Text = WizardResourceManager.String("AssignOtherSeriesRadioAdd");
			radioExisting.Text = WizardResourceManager.String("AssignOtherSeriesRadioExisting");
			buttonOK.Text = WizardResourceManager.String("buttonOK");
			buttonCancel.Text = WizardResourceManager.String("buttonCancel");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignOtherSeriesDlg));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupMain = new System.Windows.Forms.GroupBox();
			this.textBoxAdd = new System.Windows.Forms.TextBox();
			this.radioAdd = new System.Windows.Forms.RadioButton();
			this.comboSeriesList = new System.Windows.Forms.ComboBox();
			this.radioExisting = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.groupMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.textBoxAdd);
			this.groupMain.Controls.Add(this.radioAdd);
			this.groupMain.Controls.Add(this.comboSeriesList);
			this.groupMain.Controls.Add(this.radioExisting);
			this.groupMain.Controls.Add(this.label1);
			this.groupMain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.groupMain, "groupMain");
			this.groupMain.Name = "groupMain";
			this.groupMain.TabStop = false;
			// 
			// textBoxAdd
			// 
			resources.ApplyResources(this.textBoxAdd, "textBoxAdd");
			this.textBoxAdd.Name = "textBoxAdd";
			// 
			// radioAdd
			// 
			resources.ApplyResources(this.radioAdd, "radioAdd");
			this.radioAdd.Name = "radioAdd";
			// 
			// comboSeriesList
			// 
			this.comboSeriesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboSeriesList, "comboSeriesList");
			this.comboSeriesList.Name = "comboSeriesList";
			// 
			// radioExisting
			// 
			resources.ApplyResources(this.radioExisting, "radioExisting");
			this.radioExisting.Name = "radioExisting";
			this.radioExisting.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// AssignOtherSeriesDlg
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupMain);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AssignOtherSeriesDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AssignOtherSeriesDlg_Closing);
			this.groupMain.ResumeLayout(false);
			this.groupMain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired only to radioExisting, but CheckedChanged fires on both check and uncheck, so this
		/// one handler covers switching to either radio.
		/// </summary>
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioExisting.Checked)
			{
				textBoxAdd.Enabled = false;
				comboSeriesList.Enabled = true;
				comboSeriesList.Focus();
				if(comboSeriesList.Items.Count > 0)
				{
					comboSeriesList.SelectedIndex = 0;
				}
				// Clears any selection left by SelectAll from the add mode.
				textBoxAdd.SelectionLength = 0;
			}
			else
			{
				textBoxAdd.Enabled = true;
				comboSeriesList.Enabled = false;
				textBoxAdd.Focus();
				// Selecting all lets a new name overwrite whatever was typed before.
				textBoxAdd.SelectAll();
			}
		}

		/// <summary>
		/// Only an OK close is checked; choosing "add" with an empty or whitespace-only name shows
		/// a warning and cancels the close, so the dialog stays open.
		/// </summary>
		private void AssignOtherSeriesDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.DialogResult == DialogResult.OK)
			{
				if(radioAdd.Checked && textBoxAdd.Text.Trim().Length == 0)
				{		
					RuntimeUserMessage.DisplayWarningMessage(this, NameRequired);
					// Setting Cancel keeps the form open, so the user can enter a name and press
					// OK again.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Returns -1 when "add" is chosen or nothing is selected. List items must be
		/// StackedBarSeries, or the cast throws.
		/// </summary>
		public int ExistingSeriesAsOther
		{
			get
			{
				int rowIndex = -1;

				if(radioExisting.Checked && comboSeriesList.SelectedItem != null)
				{
					// Casts the chosen item to Series to read its RowIndex, which is the value the
					// caller receives.
					rowIndex = ((Series)(StackedBarSeries)comboSeriesList.SelectedItem).RowIndex;
				}

				return rowIndex;
			}
		}

		/// <summary>
		/// Returns an empty string unless "add" is chosen; the name is trimmed.
		/// </summary>
		public string NewOtherSeriesName
		{
			get 
			{
				string name = "";

				if(radioAdd.Checked)
				{
					name = textBoxAdd.Text.Trim();
				}

				return name;
			}
		}

		/// <summary>
		/// Read from resources once, when the type is first used, and shared by every instance.
		/// </summary>
		private static string NameRequired = Wizard2004.Properties.Resources.Enter_a_name_for_the_new_serie;
	}
}
