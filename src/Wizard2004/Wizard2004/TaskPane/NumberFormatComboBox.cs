/*
 * Hosts a DevExpress popup-container edit whose drop-down holds a number-format editor driven by a
 * NumberFormatPresenter. InitNumberFormat gives the presenter a format along with currency and
 * unit sources, then shows a sample number formatted with it in the edit. Each time the presenter
 * reports a change, that sample is formatted again and ValueChanged is raised.
 */
namespace Wizard2004.TaskPane
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Wizard2004;
    using Wizard2004.TaskPane;

    public class NumberFormatComboBox : BaseControl
    {
        private NumberFormatPresenter nfPresenter;
        private IContainer components;
        private PopupContainerEdit popupContainerEditNF;
        private PopupContainerControl popupNFormat;
        private ucNumberFormat uxNumberFormat;

        /// <summary>
        /// Format being edited. It is assigned only by InitNumberFormat and is read by the change
        /// handler to build the preview.
        /// </summary>
        public NumberFormat numberFormat { get; protected set; }

        public NumberFormatComboBox()
        {
            this.InitializeComponent();
            // Built after InitializeComponent because the presenter needs the uxNumberFormat
            // instance created there.
            this.nfPresenter = new NumberFormatPresenter(this.uxNumberFormat);
            // Runs on every presenter change: it rebuilds the preview with the fixed sample
            // 1234.56789, then notifies listeners.
            this.nfPresenter.ValueChanged += delegate (object sender, NumberFormatChangedEventArgs e) {
                this.popupContainerEditNF.EditValue = this.numberFormat.FormattedString(1234.56789, false);
                this.OnValueChanged();
            };
        }

        public void InitNumberFormat(NumberFormat nf, bool allowChangeShowAs, bool showUnitAsOthers = true, bool newLineEnable = false)
        {
            // The inherited initializing flag stays set while the presenter loads the format and
            // the preview is written, and is cleared once both are done.
            this.initializing = true;
            this.numberFormat = nf;
            this.nfPresenter.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());
            this.nfPresenter.Present(nf, true);
            this.popupContainerEditNF.EditValue = this.numberFormat.FormattedString(1234.56789, false);
            this.initializing = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NumberFormatComboBox));
            this.popupContainerEditNF = new PopupContainerEdit();
            this.popupNFormat = new PopupContainerControl();
            this.uxNumberFormat = new ucNumberFormat();
            this.popupContainerEditNF.Properties.BeginInit();
            this.popupNFormat.BeginInit();
            this.popupNFormat.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.popupContainerEditNF, "popupContainerEditNF");
            this.popupContainerEditNF.Name = "popupContainerEditNF";
            this.popupContainerEditNF.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("popupContainerEditNF.Properties.Buttons")) });
            this.popupContainerEditNF.Properties.PopupControl = this.popupNFormat;
            this.popupContainerEditNF.Properties.PopupSizeable = false;
            this.popupContainerEditNF.Properties.ShowPopupCloseButton = false;
            this.popupContainerEditNF.QueryPopUp += new CancelEventHandler(this.popupContainerEditNF_QueryPopUp);
            resources.ApplyResources(this.popupNFormat, "popupNFormat");
            this.popupNFormat.Controls.Add(this.uxNumberFormat);
            this.popupNFormat.Name = "popupNFormat";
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
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.popupNFormat);
            base.Controls.Add(this.popupContainerEditNF);
            base.Name = "NumberFormatComboBox";
            this.popupContainerEditNF.Properties.EndInit();
            this.popupNFormat.EndInit();
            this.popupNFormat.ResumeLayout(false);
            this.popupNFormat.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void popupContainerEditNF_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Sets both the minimum and the current popup form size to the container's size.
        /// </summary>
        private void SetPopupContainerEditPopupFormSize()
        {
            this.popupNFormat.PopupContainerProperties.PopupFormMinSize = new Size(this.popupNFormat.Size.Width, this.popupNFormat.Size.Height);
            this.popupNFormat.PopupContainerProperties.PopupFormSize = new Size(this.popupNFormat.Size.Width, this.popupNFormat.Size.Height);
        }
    }
}
