/*
 * Lets the user pick one symbol character from a font. A combo lists the fonts, and a scrollable
 * panel shows one button for each symbol that the chosen font supports. SetControl records the
 * committed font and symbol, and LoadSymbols fills the combo and rebuilds the buttons for the
 * chosen font. Clicking a button commits the font and symbol and reports the change through
 * OnChanged. Choosing another font in the combo only rebuilds the button grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Wizard2004;

namespace NewGantt.WinUI
{
    public class ucFontSymbols : GanttUserControlBase
    {
        private string symbol;
        private string fontFamily;
        /// <summary>
        /// This is the font whose symbols are on display. It differs from fontFamily after the user
        /// browses to another font without clicking a symbol.
        /// </summary>
        private string changingFontFamily;
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ComboBoxEditEx uxFontFamily;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl buttonsPanel;

        public ucFontSymbols()
        {
            InitializeComponent();
            uxFontFamily.EditValueChanged += uxFontFamily_EditValueChanged;
        }

        public bool SymbolChanged { get; protected set; }

        public string Symbol
        {
            get { return symbol; }
        }

        public string FontFamily
        {
            get { return fontFamily; }
        }

        public void SetControl(string fontFamily, string symbol)
        {
            // Both fields start out equal, so ReloadSymbols does nothing until the user browses;
            // LoadSymbols must be called to fill the grid.
            this.fontFamily = this.changingFontFamily = fontFamily;
            this.symbol = symbol;
        }

        public void LoadSymbols()
        {
            init = true;
            SymbolChanged = false;
            List<SimpleButton> buttons = new List<SimpleButton>();
            uxFontFamily.Properties.Appearance.BackColor = Color.Empty;
            uxFontFamily.Properties.Items.Clear();
            using (var g = this.CreateGraphics())
                uxFontFamily.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(g).ToArray());
            // If the wanted font is not listed, the current selection is kept, or the first font
            // is chosen when nothing is selected.
            if (uxFontFamily.Properties.Items.Contains(changingFontFamily))
                uxFontFamily.SelectedItem = changingFontFamily;
            else if (uxFontFamily.SelectedIndex == -1)
                uxFontFamily.SelectedIndex = 0;

            int x = 0, y = 0;
            var oldButtons = new Control[buttonsPanel.Controls.Count];
            buttonsPanel.Controls.CopyTo(oldButtons, 0);
            buttonsPanel.Controls.Clear();
            // Each button was given its own Font by an earlier load, so that font is disposed
            // along with the button.
            foreach (var old in oldButtons)
            {
                var oldFont = old.Font;
                old.Dispose();
                oldFont.Dispose();
            }
            buttonsPanel.SuspendLayout();
            xtraScrollableControl1.AutoScroll = false;
            int h = buttonsPanel.MinimumSize.Height;
            buttonsPanel.Height = buttonsPanel.MinimumSize.Height;
            xtraScrollableControl1.HorizontalScroll.Value = 0;
            // The grid is built from the combo's text rather than changingFontFamily, so a font
            // that is not listed falls back to the selected item.
            var fontFamily = new FontFamily(uxFontFamily.Text);
            // Scans all 65,536 UTF-16 code units and keeps the non-control symbol characters that
            // the font supports.
            for (int i = 0; i <= 0xFFFF; i++)
            {
                char c = Convert.ToChar(i);
                if (!char.IsControl(c) && char.IsSymbol(c) && FontChecker.IsCharSupported(fontFamily.Name, c))
                {
                    // Adds one 21-pixel row to the panel whenever the next row would start at or
                    // below the current height.
                    if (y >= h)
                    {
                        buttonsPanel.Height += 21;
                        h += 21;
                    }
                    var bt = new SimpleButton();
                    bt.Size = new Size(24, 20);
                    bt.Left = x;
                    bt.Top = y;
                    bt.Font = new Font(fontFamily, 10);
                    bt.Text = c.ToString();
                    bt.Click += bt_Click;
                    buttons.Add(bt);
                    x += 25;
                    // Buttons are 24 pixels wide on a 25-pixel step, and x reaches 125 after the
                    // fifth button, so each row holds five buttons at x = 0, 25, 50, 75 and 100.
                    if (x >= 100 + 25)
                    {
                        x = 0;
                        y += 21;
                    }
                }
            }
            buttonsPanel.HorizontalScroll.Enabled = false;
            buttonsPanel.VerticalScroll.Enabled = false;
            buttonsPanel.Controls.AddRange(buttons.ToArray());
            uxFontFamily.SetDropDownRows();
            buttonsPanel.ResumeLayout();

            buttonsPanel.HorizontalScroll.Enabled = true;
            buttonsPanel.VerticalScroll.Enabled = true;
            xtraScrollableControl1.AutoScroll = true;
            init = false;
        }

        public void ReloadSymbols()
        {
            // Reloads only when the user browsed away from the committed font, which puts the grid
            // back on that font.
            if (changingFontFamily != fontFamily)
            {
                changingFontFamily = fontFamily;
                LoadSymbols();
            }
        }

        private void bt_Click(object sender, EventArgs e)
        {
            SimpleButton bt = sender as SimpleButton;
            if (bt != null)
            {
                fontFamily = this.uxFontFamily.Text;
                symbol = bt.Text;
                this.SymbolChanged = true;
                OnChanged();
            }
        }

        private void uxFontFamily_EditValueChanged(object sender, EventArgs e)
        {
            if (init) return;
            // IsModified filters out selection changes made by code, so only the user's own picks
            // rebuild the grid.
            if (!uxFontFamily.IsModified) return;
            changingFontFamily = uxFontFamily.Text;
            LoadSymbols();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFontSymbols));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.uxFontFamily = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.buttonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontFamily.Properties)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxFontFamily, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.xtraScrollableControl1, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // uxFontFamily
            // 
            resources.ApplyResources(this.uxFontFamily, "uxFontFamily");
            this.uxFontFamily.Name = "uxFontFamily";
            this.uxFontFamily.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFontFamily.Properties.Buttons"))))});
            this.uxFontFamily.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.buttonsPanel);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // buttonsPanel
            // 
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            // 
            // ucFontSymbols
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "ucFontSymbols";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontFamily.Properties)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
