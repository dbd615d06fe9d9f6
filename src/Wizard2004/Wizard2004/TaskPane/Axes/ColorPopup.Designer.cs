using System;
using System.Text;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    partial class ColorPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPopup));
            this.checkBoxAutoColor = new DevExpress.XtraEditors.CheckEdit();
            this.colorOptions = new global::Wizard2004.ColorOptions();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxAutoColor
            // 
            resources.ApplyResources(this.checkBoxAutoColor, "checkBoxAutoColor");
            this.checkBoxAutoColor.Name = "checkBoxAutoColor";
            this.checkBoxAutoColor.Properties.Caption = resources.GetString("checkBoxAutoColor.Properties.Caption");
            this.checkBoxAutoColor.Click += new System.EventHandler(this.checkBoxAutoColor_Click);
            // 
            // colorOptions
            // 
            this.colorOptions.AutoHeight = true;
            this.colorOptions.Color = null;
            resources.ApplyResources(this.colorOptions, "colorOptions");
            this.colorOptions.Name = "colorOptions";
            this.colorOptions.ColorClicked += new global::Wizard2004.ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
            this.colorOptions.Load += new System.EventHandler(this.colorOptions_Load);
            // 
            // ColorPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.colorOptions);
            this.Controls.Add(this.checkBoxAutoColor);
            this.Name = "ColorPopup";
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkBoxAutoColor;
        private ColorOptions colorOptions;
    }
}
