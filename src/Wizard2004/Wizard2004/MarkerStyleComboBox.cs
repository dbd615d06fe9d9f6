using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace Wizard2004 {
	/// <summary>
	/// This combo box lists a collection of MarkerStyle's to choose from
	/// </summary>
	public class MarkerStyleComboBox : DevExpress.XtraEditors.ComboBoxEditEx {
        private System.ComponentModel.Container components = null;
        private WizColor markerColor;

        private const string NONE = "None";

        /// <summary>
        /// Constructor
        /// </summary>
        public MarkerStyleComboBox() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // A fixed 16-pixel row height sets the space each marker is scaled to fit.
            this.Properties.DropDownItemHeight = 16;
        }

        /// <summary>
        /// Loads this ComboBox with a list of SetMarkers to display
        /// </summary>
        /// <param name="markerStyles"> MarkerStyle[] </param>
        public void Initialize(MarkerStyle[] markerStyles, WizColor color) {
            // The colour is stored before the items are added, so rows drawn afterwards use it.
            this.markerColor = color;
            this.Properties.Items.Clear();
            // One row is shown per marker style, so the full list opens without scrolling.
            this.Properties.DropDownRows = markerStyles.Length;
            foreach (MarkerStyle ms in markerStyles) {
                this.Properties.Items.Add(ms.Type);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.MarkerStyleComboBox_DrawItem);
        }
        #endregion

        private void MarkerStyleComboBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs lArgs) {

            Rectangle rect = lArgs.Bounds;
            Graphics g = lArgs.Cache.Graphics;

            // Only the selected row gets its background filled; other rows keep the default
            // background.
            if ((lArgs.State & DrawItemState.Selected) == DrawItemState.Selected) {
                g.FillRectangle(new SolidBrush(lArgs.Appearance.GetBackColor()), lArgs.Bounds);
            }

            // Items hold MarkerStyleEnum values, so this cast only holds while Initialize is the
            // sole way items are added.
            MarkerStyleEnum item = (MarkerStyleEnum)this.Properties.Items[lArgs.Index];
            bool selected = (lArgs.State & DrawItemState.Selected) == DrawItemState.Selected;
            CustomDrawItem(item, rect, g, selected);
            lArgs.Handled = true;
        }

        private void CustomDrawItem(MarkerStyleEnum? markerStyle, Rectangle rect, Graphics g, bool selected = false) {
            if (!markerStyle.HasValue) {
                return;
            }

            // Past the HasValue check, this cast cannot throw.
            MarkerStyleEnum value = (MarkerStyleEnum)markerStyle;
            if (value != MarkerStyleEnum.None) {
                // The marker is sized from the row height less 4, so a 16-pixel row gives 12
                // pixels before the per-shape adjustment.
                float markerSize = MarkerStyle.GetMarkerSizeForComboDisplay(value, rect.Height - 4);

                // The marker is centred in the row; a row at X 0, width 100, Y 32, height 16 is
                // centred at (50, 40).
                PointF midPoint = new PointF(rect.Width / 2 + rect.X, rect.Height / 2 + rect.Y);

                if (selected) {
                    MarkerStyle.Draw(g, value, SystemColors.HighlightText, LineStyle.DEFAULT_LINE_WIDTH,
                                                midPoint, new SizeF(markerSize, markerSize), true);
                }
                else {
                    MarkerStyle.Draw(g, value, this.markerColor.Color, LineStyle.DEFAULT_LINE_WIDTH,
                                             midPoint, new SizeF(markerSize, markerSize), true);
                }
            }
            else {
                // The text is centred horizontally from this point and starts at the top of the
                // row.
                Point txtPoint = new Point(rect.Width / 2 + rect.X, rect.Top);
                StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
                stringFormat.Alignment = StringAlignment.Center;
                // Create a brush for the text
                using (Brush textBrush = selected ? new SolidBrush(SystemColors.HighlightText) : new SolidBrush(SystemColors.WindowText)) {
                    g.DrawString(NONE, this.Font, textBrush, txtPoint, stringFormat);
                }
            }
        }

        /// <summary>
        /// Sets the color of the SetMarkers in this ComboBox
        /// </summary>
        public void SetMarkerColor(WizColor color) {
            this.markerColor = color;
            // Refresh repaints at once so the markers show the new colour.
            this.Refresh();
        }


    }
}
