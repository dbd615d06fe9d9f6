/*
 * Shows the picked font symbol in a popup edit box whose dropdown hosts the symbol picker.
 * SetControl passes the font and symbol to the picker and marks its symbols as not loaded, so they
 * load the next time the popup opens. Picking a symbol closes the popup, redraws the box text and
 * raises ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    public partial class FontSymbolComboBox : UserControl
    {
        /// <summary>
        /// Cleared by SetControl and set by BeforePopup, so symbols load once per SetControl, on
        /// first opening.
        /// </summary>
        protected bool symbolsLoaded = false;

        public FontSymbolComboBox()
        {
            InitializeComponent();
            uxFontSymbols.Changed += new System.EventHandler<System.EventArgs>(uxFontSymbols_Changed);
            uxSymbolsContainer.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(uxSymbolsContainer_Closed);
            uxSymbolsContainer.BeforePopup += new System.EventHandler(uxSymbolsContainer_BeforePopup);
        } 

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Symbol
        {
            get
            {
                return uxFontSymbols.Symbol;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FontFamily
        {
            get
            {
                return uxFontSymbols.FontFamily;
            }
        }

        public void SetControl(string fontFamily, string symbol)
        {
            uxFontSymbols.SetControl(fontFamily, symbol);
            SetText();
            symbolsLoaded = false;
        }

        public void SetText()
        {
            // Keeps the current size and changes only the family, so the symbol is drawn in its
            // own font.
            uxSymbolsContainer.Font = new Font(FontFamily, uxSymbolsContainer.Font.Size);
            uxSymbolsContainer.Text = Symbol;
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this, new System.EventArgs());
        }

        private void uxFontSymbols_SizeChanged(object sender, EventArgs e)
        {
            // The popup follows the picker's size; this is skipped at design time.
            if (!this.DesignMode)
                this.popupContainer.Size = uxFontSymbols.Size;
        }

        private void uxSymbolsContainer_BeforePopup(object sender, EventArgs e)
        {
            if (!symbolsLoaded)
            {
                uxFontSymbols.LoadSymbols();
                symbolsLoaded = true;
            }
        }

        private void uxFontSymbols_Changed(object sender, System.EventArgs e)
        {
            // Closes the popup and updates the text before notifying, so ValueChanged handlers
            // read the new Symbol and FontFamily.
            uxSymbolsContainer.ClosePopup();
            SetText();
            OnValueChanged();
        }

        private void uxSymbolsContainer_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Runs when the popup closes without a new pick.
            if (!uxFontSymbols.SymbolChanged)
                uxFontSymbols.ReloadSymbols();
        }
    }
}
