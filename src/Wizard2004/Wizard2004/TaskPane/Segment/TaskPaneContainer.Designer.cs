namespace Wizard2004.TaskPane.Segment
{
    partial class TaskPaneContainer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.view = new Wizard2004.WizardUITypes.TaskPane.Segment._FormatSegment2();
            this.SuspendLayout();
            // 
            // TaskPaneContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.view);
            this.Name = "FormatSegmentContainer";
            this.Size = new System.Drawing.Size(600, 1027);
            this.ResumeLayout(false);
        }

        private Wizard2004.WizardUITypes.TaskPane.Segment._FormatSegment2 view;
    }
}
