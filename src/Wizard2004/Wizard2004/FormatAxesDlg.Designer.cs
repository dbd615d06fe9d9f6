using System;
using System.ComponentModel;
using System.Windows.Forms;
using SYROREL.Utils;
namespace Wizard2004
{
	public partial class FormatAxesDlg
	{
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>		
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatAxesDlg));
            this.bubbleTabPage = new System.Windows.Forms.TabPage();
            this.referenceLabel = new System.Windows.Forms.Label();
            this.visibilityGroupBox = new System.Windows.Forms.GroupBox();
            this.cbHideLabel = new System.Windows.Forms.CheckBox();
            this.cbHideBubble = new System.Windows.Forms.CheckBox();
            this.autoManualGroupBox = new System.Windows.Forms.GroupBox();
            this.value2 = new System.Windows.Forms.NumericUpDown();
            this.cbAutomatic = new System.Windows.Forms.CheckBox();
            this.nfEditor = new NumberFormatEditor();
            this.referenceBubbleTitleTextBox = new System.Windows.Forms.TextBox();
            this.yAxisTabPage = new System.Windows.Forms.TabPage();
            this.yAxisControl = new Wizard2004.LinearAxisControl();
            this.secondaryYAxisTabPage = new System.Windows.Forms.TabPage();
            this.secYAxisControl = new Wizard2004.LinearAxisControl();
            this.xAxisTabPage = new System.Windows.Forms.TabPage();
            this.xAxisControl = new Wizard2004.CategoricalAxisControl();
            this.tabControl.SuspendLayout();
            this.bubbleTabPage.SuspendLayout();
            this.visibilityGroupBox.SuspendLayout();
            this.autoManualGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.value2)).BeginInit();
            this.yAxisTabPage.SuspendLayout();
            this.secondaryYAxisTabPage.SuspendLayout();
            this.xAxisTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.yAxisTabPage);
            this.tabControl.Controls.Add(this.secondaryYAxisTabPage);
            this.tabControl.Controls.Add(this.xAxisTabPage);
            this.tabControl.Controls.Add(this.bubbleTabPage);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.FormatAxesDlg_TabIndexChanged);
            // 
            // bubbleTabPage
            // 
            resources.ApplyResources(this.bubbleTabPage, "bubbleTabPage");
            this.bubbleTabPage.Controls.Add(this.referenceLabel);
            this.bubbleTabPage.Controls.Add(this.visibilityGroupBox);
            this.bubbleTabPage.Controls.Add(this.autoManualGroupBox);
            this.bubbleTabPage.Controls.Add(this.nfEditor);
            this.bubbleTabPage.Controls.Add(this.referenceBubbleTitleTextBox);
            this.bubbleTabPage.Name = "bubbleTabPage";
            // 
            // referenceLabel
            // 
            resources.ApplyResources(this.referenceLabel, "referenceLabel");
            this.referenceLabel.Name = "referenceLabel";
            // 
            // visibilityGroupBox
            // 
            resources.ApplyResources(this.visibilityGroupBox, "visibilityGroupBox");
            this.visibilityGroupBox.Controls.Add(this.cbHideLabel);
            this.visibilityGroupBox.Controls.Add(this.cbHideBubble);
            this.visibilityGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.visibilityGroupBox.Name = "visibilityGroupBox";
            this.visibilityGroupBox.TabStop = false;
            // 
            // cbHideLabel
            // 
            resources.ApplyResources(this.cbHideLabel, "cbHideLabel");
            this.cbHideLabel.Name = "cbHideLabel";
            // 
            // cbHideBubble
            // 
            resources.ApplyResources(this.cbHideBubble, "cbHideBubble");
            this.cbHideBubble.Name = "cbHideBubble";
            this.cbHideBubble.CheckedChanged += new System.EventHandler(this.cbHideBubble_CheckedChanged);
            // 
            // autoManualGroupBox
            // 
            resources.ApplyResources(this.autoManualGroupBox, "autoManualGroupBox");
            this.autoManualGroupBox.Controls.Add(this.value2);
            this.autoManualGroupBox.Controls.Add(this.cbAutomatic);
            this.autoManualGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.autoManualGroupBox.Name = "autoManualGroupBox";
            this.autoManualGroupBox.TabStop = false;
            // 
            // value2
            // 
            resources.ApplyResources(this.value2, "value2");
            this.value2.DecimalPlaces = 2;
            this.value2.Increment = new System.Decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.value2.Maximum = new System.Decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.value2.Name = "value2";
            this.value2.Validating += new System.ComponentModel.CancelEventHandler(this.value2_Validating);
            // 
            // cbAutomatic
            // 
            resources.ApplyResources(this.cbAutomatic, "cbAutomatic");
            this.cbAutomatic.CausesValidation = false;
            this.cbAutomatic.Name = "cbAutomatic";
            this.cbAutomatic.CheckedChanged += new System.EventHandler(this.cbAutomatic_CheckedChanged);
            // 
            // nfEditor
            // 
            resources.ApplyResources(this.nfEditor, "nfEditor");
            this.nfEditor.Name = "nfEditor";
            // 
            // textBox1
            // 
            this.referenceBubbleTitleTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.referenceBubbleTitleTextBox, "textBox1");
            this.referenceBubbleTitleTextBox.Name = "textBox1";
            this.referenceBubbleTitleTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // yAxisTabPage
            // 
            resources.ApplyResources(this.yAxisTabPage, "yAxisTabPage");
            this.yAxisTabPage.Controls.Add(this.yAxisControl);
            this.yAxisTabPage.Name = "yAxisTabPage";
            // 
            // yAxisControl
            // 
            resources.ApplyResources(this.yAxisControl, "yAxisControl");
            this.yAxisControl.AllowReverse = false;
            this.yAxisControl.AllowZeroLine = false;
            this.yAxisControl.Name = "yAxisControl";
            // 
            // secondaryYAxisTabPage
            // 
            resources.ApplyResources(this.secondaryYAxisTabPage, "secondaryYAxisTabPage");
            this.secondaryYAxisTabPage.Controls.Add(this.secYAxisControl);
            this.secondaryYAxisTabPage.Name = "secondaryYAxisTabPage";
            // 
            // secYAxisControl
            // 
            resources.ApplyResources(this.secYAxisControl, "secYAxisControl");
            this.secYAxisControl.AllowReverse = false;
            this.secYAxisControl.AllowZeroLine = false;
            this.secYAxisControl.Name = "secYAxisControl";
            // 
            // xAxisTabPage
            // 
            resources.ApplyResources(this.xAxisTabPage, "xAxisTabPage");
            this.xAxisTabPage.Controls.Add(this.xAxisControl);
            this.xAxisTabPage.Name = "xAxisTabPage";
            // 
            // xAxisControl
            // 
            resources.ApplyResources(this.xAxisControl, "xAxisControl");
            this.xAxisControl.Name = "xAxisControl";
            // 
            // FormatAxesDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormatAxesDlg";
            this.Tag = "0";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormatChartDlg_HelpRequested);
            this.tabControl.ResumeLayout(false);
            this.bubbleTabPage.ResumeLayout(false);
            this.bubbleTabPage.PerformLayout();
            this.visibilityGroupBox.ResumeLayout(false);
            this.autoManualGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.value2)).EndInit();
            this.yAxisTabPage.ResumeLayout(false);
            this.secondaryYAxisTabPage.ResumeLayout(false);
            this.xAxisTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Clean-up code
		/// </summary>
		/// <param name="disposing">Whether managed components need to be disposed of.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
    }
}
