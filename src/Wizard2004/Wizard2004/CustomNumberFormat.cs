/*
 * A modal dialog where the user types a custom unit and/or currency text, sees a sample number
 * formatted with them, and reads the result through the NumberFormat property. The constructor
 * applies fonts from Settings and draws the first preview, then hooks both text boxes so every
 * edit rebuilds the preview through GetUnit and GetCurrency. Closing is blocked, unless cancelled,
 * while both boxes are blank.
 */
namespace Wizard2004
	{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for CustomNumberFormat.
	/// </summary>
	public class CustomNumberFormat : System.Windows.Forms.Form
		{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBoxNumberFormat;
		private System.Windows.Forms.GroupBox groupBoxSample;
		private System.Windows.Forms.Label labelCurrency;
		private System.Windows.Forms.TextBox textBoxCurrency;
		private System.Windows.Forms.TextBox textBoxUnit;
		private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelSample;

		const double SampleNumberToFormat = 123.4000015258789;
		const string DefaultText = "123.4";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CustomNumberFormat()
			{
			InitializeComponent();

			// set the current icon from the resources
			// normalizing it in case it changes
			this.Icon = WizardResourceManager.FormIcon;

			this.textBoxCurrency.Font = new Font(Settings.Current.InputFontName, 8.0f);
			this.textBoxUnit.Font = new Font(Settings.Current.InputFontName, 8.0f);
			this.labelSample.Font = new Font(Settings.Current.OutputFontName, 12.0f);

			// Runs before the TextChanged handlers are attached, so the preview is drawn once at
			// open; with both boxes empty, the unit and currency are both null.
			this.UpdateSampleText();

			this.textBoxCurrency.TextChanged += new EventHandler( textBoxCurrency_TextChanged );
			this.textBoxUnit.TextChanged += new EventHandler( textBoxUnit_TextChanged );
			this.Closing += new CancelEventHandler( CustomNumberFormat_Closing );
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			}

		/// <summary>
		/// Each read builds a new NumberFormat from the current box texts, so the caller should
		/// read it after the dialog closes with OK.
		/// </summary>
		public NumberFormat NumberFormat
			{
			get
				{
				return new NumberFormat(false)
					{
					UnitInfo     = this.GetUnit(),
					CurrencyInfo = this.GetCurrency()
					};
				}
			}

		protected override void Dispose(bool disposing)
			{
			if(disposing)
				{
				if(this.components != null)
					{
					this.components.Dispose();
					}
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomNumberFormat));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxNumberFormat = new System.Windows.Forms.GroupBox();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.textBoxCurrency = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.groupBoxSample = new System.Windows.Forms.GroupBox();
            this.labelSample = new System.Windows.Forms.Label();
            this.groupBoxNumberFormat.SuspendLayout();
            this.groupBoxSample.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // groupBoxNumberFormat
            // 
            resources.ApplyResources(this.groupBoxNumberFormat, "groupBoxNumberFormat");
            this.groupBoxNumberFormat.Controls.Add(this.textBoxUnit);
            this.groupBoxNumberFormat.Controls.Add(this.textBoxCurrency);
            this.groupBoxNumberFormat.Controls.Add(this.labelUnit);
            this.groupBoxNumberFormat.Controls.Add(this.labelCurrency);
            this.groupBoxNumberFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxNumberFormat.Name = "groupBoxNumberFormat";
            this.groupBoxNumberFormat.TabStop = false;
            // 
            // textBoxUnit
            // 
            resources.ApplyResources(this.textBoxUnit, "textBoxUnit");
            this.textBoxUnit.Name = "textBoxUnit";
            // 
            // textBoxCurrency
            // 
            resources.ApplyResources(this.textBoxCurrency, "textBoxCurrency");
            this.textBoxCurrency.Name = "textBoxCurrency";
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            // 
            // labelCurrency
            // 
            resources.ApplyResources(this.labelCurrency, "labelCurrency");
            this.labelCurrency.Name = "labelCurrency";
            // 
            // groupBoxSample
            // 
            resources.ApplyResources(this.groupBoxSample, "groupBoxSample");
            this.groupBoxSample.Controls.Add(this.labelSample);
            this.groupBoxSample.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxSample.Name = "groupBoxSample";
            this.groupBoxSample.TabStop = false;
            // 
            // labelSample
            // 
            resources.ApplyResources(this.labelSample, "labelSample");
            this.labelSample.Name = "labelSample";
            // 
            // CustomNumberFormat
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxSample);
            this.Controls.Add(this.groupBoxNumberFormat);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomNumberFormat";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxNumberFormat.ResumeLayout(false);
            this.groupBoxNumberFormat.PerformLayout();
            this.groupBoxSample.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Rebuilt from scratch on every keystroke in either box, so the label always matches both
		/// texts together.
		/// </summary>
		private void UpdateSampleText()
			{
			NumberFormat format = new NumberFormat(false);
			format.UnitInfo     = this.GetUnit();
			format.CurrencyInfo = this.GetCurrency();

			this.labelSample.Text = format.FormattedString(SampleNumberToFormat, true);
			}


		private void textBoxUnit_TextChanged(object sender, System.EventArgs e)
			{
			this.UpdateSampleText();
			}

		private void textBoxCurrency_TextChanged(object sender, System.EventArgs e)
			{
			this.UpdateSampleText();
			}

		private NumberFormat.Unit GetUnit()
			{
			// Only trailing whitespace is removed: "  kg " becomes the unit "  kg", and a box
			// holding only spaces counts as blank and yields null.
			string text = this.textBoxUnit.Text.TrimEnd();
			if( text != string.Empty )
				return new NumberFormat.Unit(0, 0, text);

			return null;
			}

		private NumberFormat.Currency GetCurrency()
			{
			string text = this.textBoxCurrency.Text.TrimEnd();
			if( text != string.Empty )
				return new NumberFormat.Currency(true, 0, text);

			return null;
			}

		/// <summary>
		/// At least one of unit or currency must be non-blank; both may be set.
		/// </summary>
		private bool ValidateForm()
			{
			// must have one of these set
			if( this.GetUnit() != null )
				return true;

			if( this.GetCurrency() != null )
				return true;

			return false;
			}

		/// <summary>
		/// Any close whose DialogResult is not Cancel, such as OK or Enter through AcceptButton, is
		/// validated; on failure, setting e.Cancel keeps the dialog open after the warning.
		/// </summary>
		private void CustomNumberFormat_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
			if( (this.DialogResult != DialogResult.Cancel) && (!this.ValidateForm()) )
				{
				MessageBox.Show(this, Resources.Please_provide_a_custom_unit_o, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				}
			}
		}
	}
