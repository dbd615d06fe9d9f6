using System;
using System.Text;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    partial class PatternPopup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternPopup));
            this.checkBoxAutoStyle = new DevExpress.XtraEditors.CheckEdit();
            this.patternOptions = new global::Wizard2004.PatternOptions();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxAutoStyle
            // 
            resources.ApplyResources(this.checkBoxAutoStyle, "checkBoxAutoStyle");
            this.checkBoxAutoStyle.Name = "checkBoxAutoStyle";
            this.checkBoxAutoStyle.Properties.Caption = resources.GetString("checkBoxAutoColor.Properties.Caption");
            this.checkBoxAutoStyle.Click += new System.EventHandler(this.checkBoxAutoStyle_Click);
            // 
            // patternOptions
            // 
            resources.ApplyResources(this.patternOptions, "patternOptions");
            this.patternOptions.Name = "patternOptions";
            this.patternOptions.Pattern = null;
            this.patternOptions.PatternClicked += new global::Wizard2004.PatternOptions.PatternSingleClicked(this.patternOptions_PatternClicked);
            // 
            // PatternPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.patternOptions);
            this.Controls.Add(this.checkBoxAutoStyle);
            this.Name = "PatternPopup";
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoStyle.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkBoxAutoStyle;
        private PatternOptions patternOptions;
    }
}
