namespace AColorDialog
{
    partial class ucHSL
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucHSL));
            this.pnlL = new AColorDialog.LPanel();
            this.pnlHS = new AColorDialog.HSPanel();
            this.SuspendLayout();
            // 
            // pnlL
            // 
            resources.ApplyResources(this.pnlL, "pnlL");
            this.pnlL.Name = "pnlL";
            // 
            // pnlHS
            // 
            resources.ApplyResources(this.pnlHS, "pnlHS");
            this.pnlHS.Name = "pnlHS";
            // 
            // ucHSL
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlL);
            this.Controls.Add(this.pnlHS);
            this.Name = "ucHSL";
            this.ResumeLayout(false);

        }

        #endregion

        private HSPanel pnlHS;
        private LPanel pnlL;
    }
}
