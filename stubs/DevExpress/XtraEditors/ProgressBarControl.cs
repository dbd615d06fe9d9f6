// Stand-in for DevExpress.XtraEditors.ProgressBarControl: a progress bar whose position is EditValue (an int within Minimum..Maximum).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            EditValue = 0;
        }

        public override string EditorTypeName { get { return "ProgressBarControl"; } }

        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public bool ShowToolTips { get; set; } = true;

        int Position { get { return EditValue == null ? Properties.Minimum : (int)EditValue; } }

        internal override object ConvertEditValue(object value)
        {
            int v = value == null || value is DBNull ? Properties.Minimum : Convert.ToInt32(value);
            return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, v));
        }

        /// <summary>Moves the position on by Properties.Step.</summary>
        public void PerformStep() { EditValue = Position + Properties.Step; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = Rectangle.Inflate(ClientRectangle, -1, -1);
            int range = Math.Max(1, Properties.Maximum - Properties.Minimum);
            float part = (float)(Position - Properties.Minimum) / range;
            Rectangle bar = new Rectangle(r.X, r.Y, (int)(r.Width * part), r.Height);
            Color start = Properties.StartColor.IsEmpty ? SystemColors.Highlight : Properties.StartColor;
            Color end = Properties.EndColor.IsEmpty ? start : Properties.EndColor;
            if (bar.Width > 0) {
                using (Brush b = new LinearGradientBrush(r, start, end, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(b, bar);
                if (Properties.ProgressViewStyle == ProgressViewStyle.Broken)
                    using (Pen p = new Pen(BackColor, 2))
                        for (int x = bar.X + 8; x < bar.Right; x += 10)
                            e.Graphics.DrawLine(p, x, bar.Y, x, bar.Bottom);
            }
            if (Properties.ShowTitle) {
                string title = Properties.PercentView ? ((int)(part * 100)) + "%" : Position.ToString();
                TextRenderer.DrawText(e.Graphics, title, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
