#pragma warning disable 1591
namespace Wizard2004
{
	partial class AverageLineDlg
	{
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.TextBox valueTextBox;
		private System.Windows.Forms.TextBox labelTextBox;
		private System.Windows.Forms.Label lineTypeLabel;
		private System.Windows.Forms.Label labelTextLabel;
		private ColorComboBox colorComboBox;
		private System.Windows.Forms.Label styleLabel;
		private System.Windows.Forms.GroupBox labelGroupBox;
		private System.Windows.Forms.GroupBox lineStyleGroupBox;
		private System.Windows.Forms.Label colorLabel;
		private System.Windows.Forms.Label widthLabel;
		private System.Windows.Forms.NumericUpDown widthUpDown;
		private System.ComponentModel.Container components;
		private LineStyleComboBox lineStyleComboBox;
		private System.Windows.Forms.RadioButton userValueRadioButton;
		private System.Windows.Forms.RadioButton calculatedValueRadioButton;
		private System.Windows.Forms.ComboBox axisComboBox;
		private System.Windows.Forms.GroupBox valueGroupBox;
		private NumberFormatEditor numberFormatEditor;
		private System.Windows.Forms.Button defaultsButton;
		private System.Windows.Forms.GroupBox previewGroupBox;
		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.RadioButton titleAndValueRadioButton;
		private System.Windows.Forms.RadioButton valueOnlyRadioButton;
		private System.Windows.Forms.RadioButton titleOnlyRadioButton;

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (AverageLineDlg));
			this.labelGroupBox = new System.Windows.Forms.GroupBox();
			this.titleAndValueRadioButton = new System.Windows.Forms.RadioButton();
			this.valueOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.titleOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.labelTextBox = new System.Windows.Forms.TextBox();
			this.labelTextLabel = new System.Windows.Forms.Label();
			this.lineTypeLabel = new System.Windows.Forms.Label();
			this.axisComboBox = new System.Windows.Forms.ComboBox();
			this.userValueRadioButton = new System.Windows.Forms.RadioButton();
			this.calculatedValueRadioButton = new System.Windows.Forms.RadioButton();
			this.valueTextBox = new System.Windows.Forms.TextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.lineStyleGroupBox = new System.Windows.Forms.GroupBox();
			this.previewGroupBox = new System.Windows.Forms.GroupBox();
			this.previewPanel = new System.Windows.Forms.Panel();
			this.lineStyleComboBox = new LineStyleComboBox();
			this.widthUpDown = new System.Windows.Forms.NumericUpDown();
			this.widthLabel = new System.Windows.Forms.Label();
			this.colorComboBox = new ColorComboBox();
			this.colorLabel = new System.Windows.Forms.Label();
			this.styleLabel = new System.Windows.Forms.Label();
			this.valueGroupBox = new System.Windows.Forms.GroupBox();
			this.numberFormatEditor = new NumberFormatEditor();
			this.defaultsButton = new System.Windows.Forms.Button();
			this.labelGroupBox.SuspendLayout();
			this.lineStyleGroupBox.SuspendLayout();
			this.previewGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).BeginInit();
			this.valueGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGroupBox
			// 
			resources.ApplyResources(this.labelGroupBox, "lokW5F4vde");
			this.labelGroupBox.Controls.Add(this.titleAndValueRadioButton);
			this.labelGroupBox.Controls.Add(this.valueOnlyRadioButton);
			this.labelGroupBox.Controls.Add(this.titleOnlyRadioButton);
			this.labelGroupBox.Controls.Add(this.labelTextBox);
			this.labelGroupBox.Controls.Add(this.labelTextLabel);
			this.labelGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroupBox.Name = "lokW5F4vde";
			this.labelGroupBox.TabStop = false;
			// 
			// titleAndValueRadioButton
			// 
			resources.ApplyResources(this.titleAndValueRadioButton, "JjabV4Gy4g");
			this.titleAndValueRadioButton.Name = "KJJV4GY4G";
			this.titleAndValueRadioButton.TabStop = true;
			this.titleAndValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// valueOnlyRadioButton
			// 
			resources.ApplyResources(this.valueOnlyRadioButton, "THXbqutu1G");
			this.valueOnlyRadioButton.Name = "THXBQUTU1G";
			this.valueOnlyRadioButton.TabStop = true;
			this.valueOnlyRadioButton.UseVisualStyleBackColor = true;
			// 
			// titleOnlyRadioButton
			// 
			resources.ApplyResources(this.titleOnlyRadioButton, "NFBBH008CX");
			this.titleOnlyRadioButton.Name = "NFBBH008CX";
			this.titleOnlyRadioButton.TabStop = true;
			this.titleOnlyRadioButton.UseVisualStyleBackColor = true;
			this.titleOnlyRadioButton.CheckedChanged += new System.EventHandler(this.OnTitleOnlyCheckedChanged);
			// 
			// labelTextBox
			// 
			resources.ApplyResources(this.labelTextBox, "BhIWduLAiQ");
			this.labelTextBox.Name = "BHIWDULAIQ";
			// 
			// labelTextLabel
			// 
			resources.ApplyResources(this.labelTextLabel, "lODWfY0Tnh");
			this.labelTextLabel.Name = "LODWFY0TNH";
			// 
			// lineTypeLabel
			// 
			resources.ApplyResources(this.lineTypeLabel, "QewWlF5lxi");
			this.lineTypeLabel.Name = "QEWWLF5LXI";
			// 
			// axisComboBox
			// 
			resources.ApplyResources(this.axisComboBox, "DUmW7PoyQP");
			this.axisComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.axisComboBox.Name = "DUMW7POYQP";
			this.axisComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAxisChanged);
			// 
			// userValueRadioButton
			// 
			resources.ApplyResources(this.userValueRadioButton, "WE9WN9QI2X");
			this.userValueRadioButton.Name = "WE9WN9QI2X";
			this.userValueRadioButton.Click += new System.EventHandler(this.OnUserValueClicked);
			// 
			// calculatedValueRadioButton
			// 
			resources.ApplyResources(this.calculatedValueRadioButton, "UD1WYEDZKC");
			this.calculatedValueRadioButton.Checked = true;
			this.calculatedValueRadioButton.Name = "UD1WYEDZKC";
			this.calculatedValueRadioButton.TabStop = true;
			this.calculatedValueRadioButton.Click += new System.EventHandler(this.OnCalculatedValueClicked);
			// 
			// valueTextBox
			// 
			resources.ApplyResources(this.valueTextBox, "G4YWMRYZK9");
			this.valueTextBox.Name = "G4YWMRYZK9";
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "TWRWC4SRTA");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Name = "TWRWC4SRTA";
			// 
			// addButton
			// 
			resources.ApplyResources(this.addButton, "TGKWSYENK6");
			this.addButton.Name = "TGKWSYENK6";
			this.addButton.Click += new System.EventHandler(this.OnAddClicked);
			// 
			// lineStyleGroupBox
			// 
			resources.ApplyResources(this.lineStyleGroupBox, "NRBWWNDXJL");
			this.lineStyleGroupBox.Controls.Add(this.previewGroupBox);
			this.lineStyleGroupBox.Controls.Add(this.lineStyleComboBox);
			this.lineStyleGroupBox.Controls.Add(this.widthUpDown);
			this.lineStyleGroupBox.Controls.Add(this.widthLabel);
			this.lineStyleGroupBox.Controls.Add(this.colorComboBox);
			this.lineStyleGroupBox.Controls.Add(this.colorLabel);
			this.lineStyleGroupBox.Controls.Add(this.styleLabel);
			this.lineStyleGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lineStyleGroupBox.Name = "NRBWWNDXJL";
			this.lineStyleGroupBox.TabStop = false;
			// 
			// previewGroupBox
			// 
			resources.ApplyResources(this.previewGroupBox, "DVQW6CAD1J");
			this.previewGroupBox.Controls.Add(this.previewPanel);
			this.previewGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.previewGroupBox.Name = "DVQW6CAD1J";
			this.previewGroupBox.TabStop = false;
			// 
			// previewPanel
			// 
			resources.ApplyResources(this.previewPanel, "NDSWAAWK7R");
			this.previewPanel.Name = "NDSWAAWK7R";
			this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
			// 
			// lineStyleComboBox
			// 
			resources.ApplyResources(this.lineStyleComboBox, "OLZWKBR0QK");
			this.lineStyleComboBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lineStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lineStyleComboBox.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.lineStyleComboBox.Name = "OLZWKBR0QK";
			this.lineStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.OnLineStyleChanged);
			// 
			// widthUpDown
			// 
			resources.ApplyResources(this.widthUpDown, "MYYWPQVMPL");
			this.widthUpDown.Minimum = new decimal(new int[] {1, 0, 0, 65536});
			this.widthUpDown.Name = "MYYWPQVMPL";
			this.widthUpDown.Value = new decimal(new int[] {1, 0, 0, 65536});
			this.widthUpDown.ValueChanged += new System.EventHandler(this.OnWidthChanged);
			// 
			// widthLabel
			// 
			resources.ApplyResources(this.widthLabel, "EBFW8M4ABR");
			this.widthLabel.Name = "EBFW8M4ABR";
			// 
			// colorComboBox
			// 
			resources.ApplyResources(this.colorComboBox, "POLW4JC6AR");
			this.colorComboBox.Colors = null;
			this.colorComboBox.Name = "POLW4JC6AR";
			this.colorComboBox.SelectedColor = null;
			this.colorComboBox.ColorChange += new ColorComboBox.ColorChanged(this.OnColorChanged);
			// 
			// colorLabel
			// 
			resources.ApplyResources(this.colorLabel, "DXEWBZM5AJ");
			this.colorLabel.Name = "DXEWBZM5AJ";
			// 
			// styleLabel
			// 
			resources.ApplyResources(this.styleLabel, "RPDWONBCT2");
			this.styleLabel.Name = "RPDWONBCT2";
			// 
			// valueGroupBox
			// 
			resources.ApplyResources(this.valueGroupBox, "TGPWS4WTNV");
			this.valueGroupBox.Controls.Add(this.lineTypeLabel);
			this.valueGroupBox.Controls.Add(this.userValueRadioButton);
			this.valueGroupBox.Controls.Add(this.numberFormatEditor);
			this.valueGroupBox.Controls.Add(this.calculatedValueRadioButton);
			this.valueGroupBox.Controls.Add(this.axisComboBox);
			this.valueGroupBox.Controls.Add(this.valueTextBox);
			this.valueGroupBox.Name = "TGPWS4WTNV";
			this.valueGroupBox.TabStop = false;
			// 
			// numberFormatEditor
			// 
			resources.ApplyResources(this.numberFormatEditor, "JCEWRRUE7U");
			this.numberFormatEditor.Name = "JCEWRRUE7U";
			this.numberFormatEditor.ValueChange += new NumberFormatEditor.ValueChanged(this.OnNumberFormatChanged);
			// 
			// defaultsButton
			// 
			resources.ApplyResources(this.defaultsButton, "ENCWXIH5ZI");
			this.defaultsButton.Name = "ENCWXIH5ZI";
			this.defaultsButton.UseVisualStyleBackColor = true;
			this.defaultsButton.Click += new System.EventHandler(this.OnDefaultsClicked);
			// 
			// AverageLineDlg
			// 
			this.AcceptButton = this.addButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.defaultsButton);
			this.Controls.Add(this.valueGroupBox);
			this.Controls.Add(this.lineStyleGroupBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.labelGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AverageLineDlg";
			this.ShowInTaskbar = false;
			this.Tag = "86057";
			this.Load += new System.EventHandler(this.OnDialogLoad);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.labelGroupBox.ResumeLayout(false);
			this.labelGroupBox.PerformLayout();
			this.lineStyleGroupBox.ResumeLayout(false);
			this.previewGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).EndInit();
			this.valueGroupBox.ResumeLayout(false);
			this.valueGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
#pragma warning restore 1591
