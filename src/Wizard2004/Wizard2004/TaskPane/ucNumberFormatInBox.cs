/*
 * Wraps one ucNumberFormat editor in a GroupControl. The editor is created and configured entirely
 * in InitializeComponent.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Wizard2004.TaskPane
{
    /// <summary>
    /// Hosts a ucNumberFormat inside a titled group box. The inner editor is a public field, so
    /// callers read and set its format properties directly. This class raises no events of its own.
    /// </summary>
    public class ucNumberFormatInBox : System.Windows.Forms.UserControl
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        #endregion
        private GroupControl groupBoxNF;
        public ucNumberFormat uxNumberFormat;

        public ucNumberFormatInBox()
        {
            InitializeComponent();
        }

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

        /// <summary>
        /// The inner editor starts with no currency or unit selected (index -1), zero decimal
        /// places that are not automatic, and every sign, percent, separator and new-line option
        /// off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNumberFormatInBox));
            this.groupBoxNF = new DevExpress.XtraEditors.GroupControl();
            this.uxNumberFormat = new Wizard2004.TaskPane.ucNumberFormat();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNF)).BeginInit();
            this.groupBoxNF.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNF
            // 
            resources.ApplyResources(this.groupBoxNF, "groupBoxNF");
            this.groupBoxNF.Controls.Add(this.uxNumberFormat);
            this.groupBoxNF.Name = "groupBoxNF";
            // 
            // uxNumberFormat
            // 
            resources.ApplyResources(this.uxNumberFormat, "uxNumberFormat");
            this.uxNumberFormat.CurrencySelectedIndex = -1;
            this.uxNumberFormat.DecimalPlaces = 0;
            this.uxNumberFormat.DecimalPlacesIsAuto = false;
            this.uxNumberFormat.Name = "uxNumberFormat";
            this.uxNumberFormat.NewLine = false;
            this.uxNumberFormat.ShowAsPercent = false;
            this.uxNumberFormat.ShowPercentInBrackets = false;
            this.uxNumberFormat.ShowPercentSign = false;
            this.uxNumberFormat.ShowPlusSign = false;
            this.uxNumberFormat.ShowThousandsSeparator = false;
            this.uxNumberFormat.UnitSelectedIndex = -1;
            // 
            // ucNumberFormatInBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNF);
            this.Name = "ucNumberFormatInBox";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNF)).EndInit();
            this.groupBoxNF.ResumeLayout(false);
            this.groupBoxNF.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
    }
}
