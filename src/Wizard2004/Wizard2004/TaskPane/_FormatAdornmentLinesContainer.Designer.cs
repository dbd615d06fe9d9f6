namespace Wizard2004.TaskPane
{
    partial class _FormatAdornmentLinesContainer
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
            this.view = new Wizard2004.TaskPane.FormatAdornmentLinesView();
            this.SuspendLayout();
            // 
            // view
            // 
            this.view.ArrowWidth = 1F;
            this.view.ArrowWidthIsAuto = false;
            this.view.AutoSize = true;
            this.view.BackColor = System.Drawing.Color.Transparent;
            this.view.Color = null;
            this.view.ColorIsAuto = false;
            this.view.DashStyleIsAuto = false;
            this.view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view.EndSelectedIndex = -1;
            this.view.LineWidth = 1F;
            this.view.LineWidthIsAuto = false;
            this.view.Location = new System.Drawing.Point(0, 0);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(193, 640);
            this.view.StartSelectedIndex = -1;
            this.view.TabIndex = 0;
            // 
            // _FormatAdornmentLinesContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.view);
            this.Name = "_FormatAdornmentLinesContainer";
            this.Size = new System.Drawing.Size(193, 640);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FormatAdornmentLinesView view;
    }
}
