namespace Wizard2004.TaskPane.AdornmentLines
{
    using Wizard2004;
    using DevExpress.XtraEditors;

	public partial class FormatAverageLine
	{
        #region Component Designer generated code
		
		/// <summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatAverageLine));
            this.panelScroll = new DevExpress.XtraEditors.PanelControlEx();
            this.panel1 = new DevExpress.XtraEditors.PanelControlEx();
            this.SetGraphicsDrawer = new DevExpress.XtraEditors.SimpleButton();
            this.numberFormatEditor1 = new Wizard2004.TaskPane.NumberFormatEditor();
            this.grpSelYAxis = new DevExpress.XtraEditors.GroupControl();
            this.rgSelYAxis = new DevExpress.XtraEditors.RadioGroup();
            this.grpLineValue = new DevExpress.XtraEditors.GroupControl();
            this.txbLineValue = new DevExpress.XtraEditors.TextEdit();
            this.rgLineValue = new DevExpress.XtraEditors.RadioGroup();
            this.aaControl = new LineAppearance();
            this.ctlLineLabelDisplay = new LineLabelDisplay();
            this.scrlpanel_Main = new DevExpress.XtraEditors.XtraScrollableControlEx();
            ((System.ComponentModel.ISupportInitialize)(this.panelScroll)).BeginInit();
            this.panelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelYAxis)).BeginInit();
            this.grpSelYAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgSelYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLineValue)).BeginInit();
            this.grpLineValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbLineValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLineValue.Properties)).BeginInit();
            this.scrlpanel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScroll
            // 
            this.panelScroll.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelScroll.Appearance.BackColor")));
            this.panelScroll.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelScroll, "panelScroll");
            this.panelScroll.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelScroll.Controls.Add(this.panel1);
            this.panelScroll.Controls.Add(this.numberFormatEditor1);
            this.panelScroll.Controls.Add(this.grpSelYAxis);
            this.panelScroll.Controls.Add(this.grpLineValue);
            this.panelScroll.Controls.Add(this.aaControl);
            this.panelScroll.Controls.Add(this.ctlLineLabelDisplay);
            this.panelScroll.Name = "panelScroll";
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.SetGraphicsDrawer);
            this.panel1.Name = "panel1";
            // 
            // SetGraphicsDrawer
            // 
            this.SetGraphicsDrawer.Appearance.Options.UseTextOptions = true;
            this.SetGraphicsDrawer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.SetGraphicsDrawer, "SetGraphicsDrawer");
            this.SetGraphicsDrawer.Name = "SetGraphicsDrawer";
            this.SetGraphicsDrawer.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // numberFormatEditor1
            // 
            resources.ApplyResources(this.numberFormatEditor1, "numberFormatEditor1");
            this.numberFormatEditor1.Name = "numberFormatEditor1";
            this.numberFormatEditor1.ValueChanged += new System.EventHandler<System.EventArgs>(this.formatEditor1_ValueChanged);
            // 
            // grpSelYAxis
            // 
            resources.ApplyResources(this.grpSelYAxis, "grpSelYAxis");
            this.grpSelYAxis.Controls.Add(this.rgSelYAxis);
            this.grpSelYAxis.Name = "grpSelYAxis";
            this.rgSelYAxis.AutoSizeInLayoutControl = true;
            // 
            // rgSelYAxis
            // 
            resources.ApplyResources(this.rgSelYAxis, "rgSelYAxis");
            this.rgSelYAxis.Name = "rgSelYAxis";
            this.rgSelYAxis.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgSelYAxis.Properties.Appearance.BackColor")));
            this.rgSelYAxis.Properties.Appearance.Options.UseBackColor = true;
            this.rgSelYAxis.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgSelYAxis.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgSelYAxis.Properties.Items"), resources.GetString("rgSelYAxis.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgSelYAxis.Properties.Items2"), resources.GetString("rgSelYAxis.Properties.Items3"))});
            this.rgSelYAxis.EditValueChanged += new System.EventHandler(this.rgSelYAxis_EditValueChanged);
            // 
            // grpLineValue
            // 
            this.grpLineValue.Controls.Add(this.txbLineValue);
            this.grpLineValue.Controls.Add(this.rgLineValue);
            resources.ApplyResources(this.grpLineValue, "grpLineValue");
            this.grpLineValue.Name = "grpLineValue";
            // 
            // txbLineValue
            // 
            resources.ApplyResources(this.txbLineValue, "txbLineValue");
            this.txbLineValue.Name = "txbLineValue";
            this.txbLineValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txbLineValue.Properties.Mask.MaskType")));
            this.txbLineValue.EditValueChanged += new System.EventHandler(this.groupLineValue_EditValueChanged);
            this.txbLineValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txbLineValue_EditValueChanging);
            // 
            // rgLineValue
            // 
            resources.ApplyResources(this.rgLineValue, "rgLineValue");
            this.rgLineValue.Name = "rgLineValue";
            this.rgLineValue.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgLineValue.Properties.Appearance.BackColor")));
            this.rgLineValue.Properties.Appearance.Options.UseBackColor = true;
            this.rgLineValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgLineValue.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgLineValue.Properties.Items"), resources.GetString("rgLineValue.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgLineValue.Properties.Items2"), resources.GetString("rgLineValue.Properties.Items3"))});
            this.rgLineValue.EditValueChanged += new System.EventHandler(this.groupLineValue_EditValueChanged);
            // 
            // aaControl
            // 
            resources.ApplyResources(this.aaControl, "aaControl");
            this.aaControl.Name = "aaControl";
            this.aaControl.ValueChanged += new System.EventHandler<System.EventArgs>(this.ctlLinearAaControl_AALinearAaControlChanged);
            // 
            // ctlLineLabelDisplay
            // 
            resources.ApplyResources(this.ctlLineLabelDisplay, "ctlLineLabelDisplay");
            this.ctlLineLabelDisplay.Name = "ctlLineLabelDisplay";
            this.ctlLineLabelDisplay.ValueChanged += new System.EventHandler<System.EventArgs>(this.ctlLineLabelDisplay1_ControlChanged);
            // 
            // scrlpanel_Main
            // 
            resources.ApplyResources(this.scrlpanel_Main, "scrlpanel_Main");
            this.scrlpanel_Main.Controls.Add(this.panelScroll);
            this.scrlpanel_Main.Name = "scrlpanel_Main";
            // 
            // FormatAverageLine
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrlpanel_Main);
            this.Name = "FormatAverageLine";
            ((System.ComponentModel.ISupportInitialize)(this.panelScroll)).EndInit();
            this.panelScroll.ResumeLayout(false);
            this.panelScroll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSelYAxis)).EndInit();
            this.grpSelYAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgSelYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLineValue)).EndInit();
            this.grpLineValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txbLineValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLineValue.Properties)).EndInit();
            this.scrlpanel_Main.ResumeLayout(false);
            this.scrlpanel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private GroupControl grpLineValue;
        private Wizard2004.TaskPane.NumberFormatEditor numberFormatEditor1;
        private RadioGroup rgLineValue;
        private TextEdit txbLineValue;
        private LineLabelDisplay ctlLineLabelDisplay;
        private LineAppearance aaControl;
        private SimpleButton SetGraphicsDrawer;
        private PanelControlEx panel1;
        private XtraScrollableControlEx scrlpanel_Main;
        private PanelControlEx panelScroll;
        private GroupControl grpSelYAxis;
        private RadioGroup rgSelYAxis;

        private System.ComponentModel.IContainer components = null;
	}
}
