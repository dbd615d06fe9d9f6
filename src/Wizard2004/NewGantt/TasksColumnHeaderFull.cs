/*
 * Holds the task-list header made of three column headers and drives their layout, drawing and
 * hit-testing according to a shared header style. Calculate must run before Draw or CheckObject so
 * that each column has its rectangle. The style decides whether column 1 stretches over the whole
 * header or the three columns sit side by side. Copies get their own cloned columns bound to a
 * given style controller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using Wizard2004;

namespace NewGantt
{
    public partial class TasksColumnHeaderFull
    {
        /// <summary>
        /// A null caption becomes an empty string, so every column always has non-null text.
        /// </summary>
        public TasksColumnHeaderFull(StyleController styleController)
        {
            style = styleController.TaskColumnHeaderStyle;
            column1 = new TasksColumnHeader(1, styleController) { Text = styleController.TasksColumnCaption ?? "" };
            column2 = new TasksColumnHeader(2, styleController) { Text = styleController.TasksColumn2Caption ?? "" };
            column3 = new TasksColumnHeader(3, styleController) { Text = styleController.TasksColumn3Caption ?? "" };
        }

        /// <summary>
        /// Style and the last calculated Rect are copied from src, but each column is cloned with
        /// the new controller rather than shared with src.
        /// </summary>
        public TasksColumnHeaderFull(TasksColumnHeaderFull src, StyleController styleController)
        {
            style = src.style;
            Rect = src.Rect;
            column1 = src.column1.Clone(styleController);
            column2 = src.column2.Clone(styleController);
            column3 = src.column3.Clone(styleController);
        }

        /// <summary>
        /// The rectangle of the last Calculate.
        /// </summary>
        public RectangleF Rect { get; protected set; }

        TaskColumnHeaderStyle style;

        public TaskColumnHeaderStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        TasksColumnHeader column1 = null;

        public TasksColumnHeader Column1
        {
            get { return column1; }
            protected set { column1 = value; }
        }

        TasksColumnHeader column2 = null;

        public TasksColumnHeader Column2
        {
            get { return column2; }
            protected set { column2 = value; }
        }

        TasksColumnHeader column3 = null;

        public TasksColumnHeader Column3
        {
            get { return column3; }
            protected set { column3 = value; }
        }

        public TasksColumnHeaderFull Clone(StyleController styleController)
        {
            return new TasksColumnHeaderFull(this, styleController);
        }

        /// <summary>
        /// widths needs at least four entries: indices 1 to 3 are the column widths, and index 0
        /// only counts toward the sum used below.
        /// </summary>
        public void Calculate(RectangleF rect, List<float> widths)
        {
            Rect = rect;
            float col2Width = widths[1];
            if (Style != TaskColumnHeaderStyle.MultiColumn)
            {
                // Outside MultiColumn, column 1 spans every width combined. With widths {10, 100,
                // 50, 40}, column 1 gets 200 instead of 100.
                col2Width = widths.Sum();
            }
            float x = rect.Location.X;
            Column1.Calculate(new RectangleF(x, rect.Location.Y, col2Width, rect.Height));
            // x advances by widths[1] rather than col2Width, so columns 2 and 3 keep their
            // multi-column positions in every style. With the example widths they start at X+100
            // and X+150.
            x += widths[1];
            Column2.Calculate(new RectangleF(x, rect.Location.Y, widths[2], rect.Height));
            x += widths[2];
            Column3.Calculate(new RectangleF(x, rect.Location.Y, widths[3], rect.Height));
        }

        /// <summary>
        /// Column 1 is drawn in every style except DoNotShow, and columns 2 and 3 only in
        /// MultiColumn. Columns that are not visible are never drawn.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (Column1.ColumnVisible)
            {
                if (Style != TaskColumnHeaderStyle.DoNotShow)
                {
                    Column1.Draw(g);
                }
            }
            if (Column2.ColumnVisible)
            {
                if (Style == TaskColumnHeaderStyle.MultiColumn)
                {
                    Column2.Draw(g);
                }
            }
            if (Column3.ColumnVisible)
            {
                if (Style == TaskColumnHeaderStyle.MultiColumn)
                {
                    Column3.Draw(g);
                }
            }
        }

        /// <summary>
        /// Visible columns are tested in order 1, 2, 3, and the first non-null hit wins; null means
        /// nothing was hit.
        /// </summary>
        public IHSelectable CheckObject(PointF pt)
        {
            if (Column1.ColumnVisible)
            {
                IHSelectable obj = Column1.CheckObject(pt);
                if (obj != null)
                {
                    // Under DoNotShow, a label hit in column 1 is skipped and the search goes on
                    // to columns 2 and 3. Any other object hit there is still returned.
                    if (!(obj is IWizLabel) || Style != TaskColumnHeaderStyle.DoNotShow)
                        return obj;
                }
            }
            if (Column2.ColumnVisible)
            {
                IHSelectable obj = Column2.CheckObject(pt);
                if (obj != null)
                {
                    return obj;
                }
            }
            if (Column3.ColumnVisible)
            {
                IHSelectable obj = Column3.CheckObject(pt);
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }   
    }
}
