namespace NewGantt.WinUI
{
	partial class ucDateFormatView
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDateFormatView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxCulture = new DevExpress.XtraEditors.LookUpEditEx();
            this.sourceCultures = new System.Windows.Forms.BindingSource();
            this.uxFormat = new DevExpress.XtraEditors.LookUpEditEx();
            this.sourceFormats = new System.Windows.Forms.BindingSource();
            this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupFormat = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCulture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCultures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFormats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFormat)).BeginInit();
            this.groupFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxCulture, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxFormat, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxAuto, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxCulture
            // 
            resources.ApplyResources(this.uxCulture, "uxCulture");
            this.uxCulture.Name = "uxCulture";
            this.uxCulture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxCulture.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxCulture.Properties.Buttons1"))), resources.GetString("uxCulture.Properties.Buttons2"), ((int)(resources.GetObject("uxCulture.Properties.Buttons3"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons4"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons5"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("uxCulture.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("uxCulture.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("uxCulture.Properties.Buttons9"), resources.GetObject("uxCulture.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxCulture.Properties.Buttons11"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons12"))))});
            this.uxCulture.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxCulture.Properties.Columns"), resources.GetString("uxCulture.Properties.Columns1"), ((int)(resources.GetObject("uxCulture.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("uxCulture.Properties.Columns3"))), resources.GetString("uxCulture.Properties.Columns4"), ((bool)(resources.GetObject("uxCulture.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxCulture.Properties.Columns6"))))});
            this.uxCulture.Properties.DataSource = this.sourceCultures;
            this.uxCulture.Properties.DisplayMember = "EnglishName";
            this.uxCulture.Properties.DropDownRows = 20;
            this.uxCulture.Properties.NullText = resources.GetString("uxCulture.Properties.NullText");
            this.uxCulture.Properties.ShowFooter = false;
            this.uxCulture.Properties.ShowHeader = false;
            this.uxCulture.Properties.ValueMember = "LCID";
            this.uxCulture.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxCulture_ButtonClick);
            this.uxCulture.EditValueChanged += new System.EventHandler(this.uxCulture_EditValueChanged);
            // 
            // sourceCultures
            // 
            this.sourceCultures.DataSource = typeof(System.Globalization.CultureInfo);
            // No Sort: the cultures come sorted by EnglishName (CultureInfoExt.GetCultures). .NET skips a sort
            // on this list, which cannot sort; Mono's BindingSource throws.
            // 
            // uxFormat
            // 
            resources.ApplyResources(this.uxFormat, "uxFormat");
            this.uxFormat.Name = "uxFormat";
            this.uxFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFormat.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFormat.Properties.Buttons1"))), resources.GetString("uxFormat.Properties.Buttons2"), ((int)(resources.GetObject("uxFormat.Properties.Buttons3"))), ((bool)(resources.GetObject("uxFormat.Properties.Buttons4"))), ((bool)(resources.GetObject("uxFormat.Properties.Buttons5"))), ((bool)(resources.GetObject("uxFormat.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("uxFormat.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("uxFormat.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("uxFormat.Properties.Buttons9"), resources.GetObject("uxFormat.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxFormat.Properties.Buttons11"))), ((bool)(resources.GetObject("uxFormat.Properties.Buttons12"))))});
            this.uxFormat.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxFormat.Properties.Columns"), resources.GetString("uxFormat.Properties.Columns1"), ((int)(resources.GetObject("uxFormat.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("uxFormat.Properties.Columns3"))), resources.GetString("uxFormat.Properties.Columns4"), ((bool)(resources.GetObject("uxFormat.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxFormat.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxFormat.Properties.Columns7"), ((int)(resources.GetObject("uxFormat.Properties.Columns8"))), resources.GetString("uxFormat.Properties.Columns9"))});
            this.uxFormat.Properties.DataSource = this.sourceFormats;
            this.uxFormat.Properties.DisplayMember = "Format";
            this.uxFormat.Properties.DropDownRows = 20;
            this.uxFormat.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxFormat.Properties.NullText = resources.GetString("uxFormat.Properties.NullText");
            this.uxFormat.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.uxFormat.Properties.ShowFooter = false;
            this.uxFormat.Properties.ShowHeader = false;
            this.uxFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxFormat.Properties.ValueMember = "ID";
            this.uxFormat.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.uxFormat_ProcessNewValue);
            this.uxFormat.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxFormat_ButtonClick);
            this.uxFormat.EditValueChanged += new System.EventHandler(this.uxFormat_EditValueChanged);
            // 
            // sourceFormats
            // 
            this.sourceFormats.DataSource = typeof(NewGantt.DateFormat);
            // 
            // uxAuto
            // 
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.AutoWidth = true;
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAuto.CheckedChanged += new System.EventHandler(this.uxAuto_CheckedChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupFormat
            // 
            this.groupFormat.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupFormat, "groupFormat");
            this.groupFormat.Name = "groupFormat";
            // 
            // ucDateFormatView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupFormat);
            this.Name = "ucDateFormatView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCulture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCultures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFormats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFormat)).EndInit();
            this.groupFormat.ResumeLayout(false);
            this.groupFormat.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.GroupControl groupFormat;
		private System.Windows.Forms.BindingSource sourceCultures;
		private DevExpress.XtraEditors.LookUpEditEx uxCulture;
		private DevExpress.XtraEditors.LookUpEditEx uxFormat;
		private System.Windows.Forms.BindingSource sourceFormats;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private System.Collections.Generic.List<NewGantt.DateFormat> availableFormats = new System.Collections.Generic.List<NewGantt.DateFormat>();
		private DevExpress.XtraEditors.CheckEdit uxAuto;
	}
}
