namespace Wizard2004
{
    public class DataSeries : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void rabThisTransSKU_CheckedChanged(object sender, System.EventArgs e)
        {
            trnMatch.Enabled = rabThisTransSKU.Checked;
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSeries));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.Src = new System.Windows.Forms.GroupBox();
            this.rabDBName = new System.Windows.Forms.RadioButton();
            this.rabDBID = new System.Windows.Forms.RadioButton();
            this.gbTrans = new System.Windows.Forms.GroupBox();
            this.rabPDK = new System.Windows.Forms.RadioButton();
            this.napSecPDK = new System.Windows.Forms.RadioButton();
            this.trnMatch = new System.Windows.Forms.GroupBox();
            this.rabSuiteSKU = new System.Windows.Forms.RadioButton();
            this.rabThisTransSKU = new System.Windows.Forms.RadioButton();
            this.rabAppPDK = new System.Windows.Forms.RadioButton();
            this.rabSecTrnsPDK = new System.Windows.Forms.RadioButton();
            this.rabPDKSKU = new System.Windows.Forms.RadioButton();
            this.rabTrnsPDK = new System.Windows.Forms.RadioButton();
            this.chkIncltSub = new System.Windows.Forms.CheckBox();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblMatchAs = new System.Windows.Forms.Label();
            this.numSegment = new System.Windows.Forms.NumericUpDown();
            this.numCols = new System.Windows.Forms.NumericUpDown();
            this.panel2.SuspendLayout();
            this.Src.SuspendLayout();
            this.gbTrans.SuspendLayout();
            this.trnMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCols)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Name = "panel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // Src
            // 
            resources.ApplyResources(this.Src, "Src");
            this.Src.Controls.Add(this.rabDBName);
            this.Src.Controls.Add(this.rabDBID);
            this.Src.Name = "Src";
            this.Src.TabStop = false;
            // 
            // rabDBName
            // 
            resources.ApplyResources(this.rabDBName, "rabDBName");
            this.rabDBName.Name = "rabDBName";
            this.rabDBName.UseVisualStyleBackColor = true;
            // 
            // rabDBID
            // 
            resources.ApplyResources(this.rabDBID, "rabDBID");
            this.rabDBID.Checked = true;
            this.rabDBID.Name = "rabDBID";
            this.rabDBID.TabStop = true;
            this.rabDBID.UseVisualStyleBackColor = true;
            // 
            // gbTrans
            // 
            resources.ApplyResources(this.gbTrans, "gbTrans");
            this.gbTrans.Controls.Add(this.rabPDK);
            this.gbTrans.Controls.Add(this.napSecPDK);
            this.gbTrans.Controls.Add(this.rabThisTransSKU);
            this.gbTrans.Controls.Add(this.rabAppPDK);
            this.gbTrans.Name = "gbTrans";
            this.gbTrans.TabStop = false;
            // 
            // rabPDK
            // 
            resources.ApplyResources(this.rabPDK, "rabPDK");
            this.rabPDK.Name = "rabPDK";
            this.rabPDK.UseVisualStyleBackColor = true;
            // 
            // napSecPDK
            // 
            resources.ApplyResources(this.napSecPDK, "napSecPDK");
            this.napSecPDK.Name = "napSecPDK";
            this.napSecPDK.UseVisualStyleBackColor = true;
            // 
            // trnMatch
            // 
            resources.ApplyResources(this.trnMatch, "trnMatch");
            this.trnMatch.Controls.Add(this.rabSecTrnsPDK);
            this.trnMatch.Controls.Add(this.rabPDKSKU);
            this.trnMatch.Controls.Add(this.rabTrnsPDK);
            this.trnMatch.Controls.Add(this.rabSuiteSKU);
            this.trnMatch.Name = "trnMatch";
            this.trnMatch.TabStop = false;
            // 
            // rabSuiteSKU
            // 
            resources.ApplyResources(this.rabSuiteSKU, "rabSuiteSKU");
            this.rabSuiteSKU.Name = "rabSuiteSKU";
            this.rabSuiteSKU.UseVisualStyleBackColor = true;
            // 
            // rabThisTransSKU
            // 
            resources.ApplyResources(this.rabThisTransSKU, "rabThisTransSKU");
            this.rabThisTransSKU.Name = "rabThisTransSKU";
            this.rabThisTransSKU.UseVisualStyleBackColor = true;
            this.rabThisTransSKU.CheckedChanged += new System.EventHandler(this.rabThisTransSKU_CheckedChanged);
            // 
            // rabAppPDK
            // 
            resources.ApplyResources(this.rabAppPDK, "rabAppPDK");
            this.rabAppPDK.Checked = true;
            this.rabAppPDK.Name = "rabAppPDK";
            this.rabAppPDK.TabStop = true;
            this.rabAppPDK.UseVisualStyleBackColor = true;
            // 
            // rabSecTrnsPDK
            // 
            resources.ApplyResources(this.rabSecTrnsPDK, "rabSecTrnsPDK");
            this.rabSecTrnsPDK.Name = "rabSecTrnsPDK";
            this.rabSecTrnsPDK.UseVisualStyleBackColor = true;
            // 
            // rabPDKSKU
            // 
            resources.ApplyResources(this.rabPDKSKU, "rabPDKSKU");
            this.rabPDKSKU.Checked = true;
            this.rabPDKSKU.Name = "rabPDKSKU";
            this.rabPDKSKU.TabStop = true;
            this.rabPDKSKU.UseVisualStyleBackColor = true;
            // 
            // rabTrnsPDK
            // 
            resources.ApplyResources(this.rabTrnsPDK, "rabTrnsPDK");
            this.rabTrnsPDK.Name = "rabTrnsPDK";
            this.rabTrnsPDK.UseVisualStyleBackColor = true;
            // 
            // chkIncltSub
            // 
            resources.ApplyResources(this.chkIncltSub, "chkIncltSub");
            this.chkIncltSub.Name = "chkIncltSub";
            this.chkIncltSub.UseVisualStyleBackColor = true;
            // 
            // lblIn
            // 
            resources.ApplyResources(this.lblIn, "lblIn");
            this.lblIn.Name = "lblIn";
            // 
            // lblMatchAs
            // 
            resources.ApplyResources(this.lblMatchAs, "lblMatchAs");
            this.lblMatchAs.Name = "lblMatchAs";
            // 
            // numSegment
            // 
            resources.ApplyResources(this.numSegment, "numSegment");
            this.numSegment.Name = "numSegment";
            // 
            // numCols
            // 
            resources.ApplyResources(this.numCols, "numCols");
            this.numCols.Name = "numCols";
            // 
            // DataSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.numCols);
            this.Controls.Add(this.numSegment);
            this.Controls.Add(this.lblMatchAs);
            this.Controls.Add(this.lblIn);
            this.Controls.Add(this.chkIncltSub);
            this.Controls.Add(this.trnMatch);
            this.Controls.Add(this.gbTrans);
            this.Controls.Add(this.Src);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSeries";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel2.ResumeLayout(false);
            this.Src.ResumeLayout(false);
            this.Src.PerformLayout();
            this.gbTrans.ResumeLayout(false);
            this.gbTrans.PerformLayout();
            this.trnMatch.ResumeLayout(false);
            this.trnMatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox Src;
        private System.Windows.Forms.GroupBox gbTrans;
        private System.Windows.Forms.GroupBox trnMatch;
        private System.Windows.Forms.CheckBox chkIncltSub;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Label lblMatchAs;
        private System.Windows.Forms.RadioButton rabDBName;
        private System.Windows.Forms.RadioButton rabDBID;
        private System.Windows.Forms.RadioButton rabPDK;
        private System.Windows.Forms.RadioButton napSecPDK;
        private System.Windows.Forms.RadioButton rabThisTransSKU;
        private System.Windows.Forms.RadioButton rabAppPDK;
        private System.Windows.Forms.RadioButton rabSecTrnsPDK;
        private System.Windows.Forms.RadioButton rabPDKSKU;
        private System.Windows.Forms.RadioButton rabTrnsPDK;
        private System.Windows.Forms.RadioButton rabSuiteSKU;
        private System.Windows.Forms.NumericUpDown numSegment;
        private System.Windows.Forms.NumericUpDown numCols;
    }
}
