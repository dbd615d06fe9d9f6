using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004 {
	/// <summary>
	/// This combo box lists a collection of LineStyle's to choose from
	/// </summary>
	public class LineStyleComboBox : DevExpress.XtraEditors.ComboBoxEditEx {
        private System.ComponentModel.Container components = null;
        private float lineWidth = 2;

        /// <summary>
        /// Main Constructor
        /// </summary>
        public LineStyleComboBox() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.ForeColor = WizColor.FieldColor.Color;
            this.BackColor = WizColor.FieldBackgroundColor.Color;
        }

        /// <summary>
        /// Loads this ComboBox with a list of LineStyles to display
        /// </summary>
        /// <param name="lineStyles"> LineStyles[] </param>
        public void Initialize(LineStyle[] lineStyles, Color color, float width) {
            // Colour and width are stored before the items are added, so rows drawn afterwards use
            // the new values.
            this.ForeColor = color;
            this.lineWidth = width;

            // Clearing first lets Initialize be called again without duplicating entries.
            this.Properties.Items.Clear();
            foreach (LineStyle ls in lineStyles) {
                this.Properties.Items.Add(ls.DashStyle);
            }
        }

        /// <summary>
        /// The Windows combo box settings the older dialogs set: a drop-down list takes no typed
        /// text; the rows are drawn by DrawItem whatever DrawMode says.
        /// </summary>
        public DrawMode DrawMode { get; set; }

        public ComboBoxStyle DropDownStyle {
            get { return this.Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
            set { this.Properties.TextEditStyle = value == ComboBoxStyle.DropDownList ? DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor : DevExpress.XtraEditors.Controls.TextEditStyles.Standard; }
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
            this.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.LineStyleComboBox_DrawItem);
        }
        #endregion

        private void LineStyleComboBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs lArgs) {
            Graphics g = lArgs.Cache.Graphics;
            // Items hold DashStyle values, so this cast only holds while Initialize is the sole
            // way items are added.
            DashStyle item = (DashStyle)this.Properties.Items[lArgs.Index];
            bool selected = (lArgs.State & DrawItemState.Selected) == DrawItemState.Selected;

            // Only the selected row gets its background filled; other rows keep the default
            // background.
            if ((lArgs.State & DrawItemState.Selected) == DrawItemState.Selected) {
                g.FillRectangle(new SolidBrush(lArgs.Appearance.GetBackColor()), lArgs.Bounds);
            }

            CustomDrawItem(item, lArgs.Bounds, g, selected);
            lArgs.Handled = true;
        }

        private void CustomDrawItem(DashStyle item, Rectangle rect, Graphics g, bool selected = false) {
            // Selected rows draw in the highlight text colour so the line stays visible on the
            // highlight fill.
            using (Pen p = selected ? new Pen(SystemColors.HighlightText, this.lineWidth) : new Pen(this.ForeColor, this.lineWidth)) {
                // The line is inset 4 pixels from each side so dash ends do not touch the row
                // edges.
                int margin = 4;
                // The line sits on the vertical middle of the row; a row at Y 20 with height 16
                // draws at y 28.
                float y = (rect.Height / 2) + rect.Y;
                p.DashStyle = item;
                g.DrawLine(p, new PointF(rect.Left + margin, y), new PointF(rect.Right - margin, y));
            }
        }
        
        /// <summary>
        /// Sets the color of the lines
        /// </summary>
        /// <param name="color">Color</param>
        public void SetLineColor(Color color) {
            this.ForeColor = color;
            // Invalidate makes the rows redraw with the new colour.
            this.Invalidate();
        }
    }
}
