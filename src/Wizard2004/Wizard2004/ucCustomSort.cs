/*
 * A user control that lets the user reorder a list of bars or series in a grid by dragging rows,
 * by the four move buttons, or by Ctrl with Up, Down, PageUp or PageDown. FillDataSet loads the
 * items into the Order table of a typed data set, one row per item holding its name, a
 * DisplayOrder and the item itself, and the grid shows rows sorted by DisplayOrder. MoveRow
 * renumbers DisplayOrder values, and AcceptChanges commits the table, copies the new orders back
 * onto the items and raises CustomSortChanged. While dragging, rows move on every DragOver without
 * a commit; a drop commits them and a cancelled drag rolls them back with RejectChanges.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

#endregion

namespace Wizard2004
{
    public class ucCustomSort : UserControl
    {
        private ArrayList barList = new ArrayList();
        /// <summary>
        /// Hit info of a plain left-button press on a data row; null when no drag may start.
        /// </summary>
        private GridHitInfo downHitInfo;
        /// <summary>
        /// Row handle of the row being dragged; DragOver moves it along with the pointer, and it is
        /// -1 when the pointer has not left the drag rectangle.
        /// </summary>
        private int sourceRow = -1;

        private IContainer components;
        private GridControl uxGControl;
        private DevExpress.XtraGrid.Views.Grid.GridView uxGView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private dsSortOrder ds;
        private BindingSource bs;
        private DevExpress.XtraEditors.PanelControlEx panel3;
        private DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.SimpleButton buttonMoveFirst;
        private DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        private DevExpress.XtraEditors.SimpleButton buttonMoveLast;

        public ucCustomSort()
        {
            InitializeComponent();

            uxGControl.QueryContinueDrag += uxGControl_QueryContinueDrag;
        }

        public event EventHandler<EventArgs> CustomSortChanged;

        /// <summary>
        /// Overload with an event-handler signature that forwards to the parameterless version.
        /// </summary>
        protected void OnCustomSortChanged(object sender, EventArgs e)
        {
            OnCustomSortChanged();
        }

        protected void OnCustomSortChanged()
        {
            if (CustomSortChanged != null)
            {
                CustomSortChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the table from the bars in their current display order, keeping each bar's own
        /// DisplayOrder value.
        /// </summary>
        public void FillDataSet(IBarSorting barsSorting)
        {
            ds.Order.Clear();
            foreach (IBar bar in barsSorting.BarsDisplayOrder)
            {
                ds.Order.AddOrderRow(bar.Description, bar.DisplayOrder, false, bar);
            }
            ds.Order.DefaultView.Sort = "DisplayOrder";
            // Makes the loaded rows the baseline, so a later RejectChanges returns to them rather
            // than to an empty table.
            ds.Order.AcceptChanges();
        }

        /// <summary>
        /// Sorts a copy of the series with SeriesComparer, then adds a row only for
        /// StackedBarSeries and BubbleSeries items. Each row's DisplayOrder is the row count when
        /// it is added, so the kept series are numbered 0, 1, 2 in comparer order; for example
        /// stacked A, line B, bubble C gives A=0 and C=1, and B gets no row.
        /// </summary>
        public void FillDataSet(ICollection seriesToDisplay, SortTypeEnum sortType)
        {
            ds.Order.Clear();
            ArrayList arrSeriesToDisplay = new ArrayList();
            arrSeriesToDisplay.AddRange(seriesToDisplay);
            arrSeriesToDisplay.Sort(new SeriesComparer(sortType));

            var nbBubbleSeries = 0;
            foreach (ISeries iSeries in arrSeriesToDisplay)
            {
                if (iSeries is StackedBarSeries || iSeries is BubbleSeries)
                    nbBubbleSeries++;
            }

            for (int seriesIndex = 0; seriesIndex < arrSeriesToDisplay.Count; seriesIndex++)
            {
                StackedBarSeries series = arrSeriesToDisplay[seriesIndex] as StackedBarSeries;
                if (series != null)
                    ds.Order.AddOrderRow(series.Description, ds.Order.Rows.Count, false, series);
                else
                {
                    var bubbleSeries = arrSeriesToDisplay[seriesIndex] as BubbleSeries;
                    if (bubbleSeries != null)
                        ds.Order.AddOrderRow(bubbleSeries.Description, ds.Order.Rows.Count, false, bubbleSeries);
                }
            }

            ds.Order.DefaultView.Sort = "DisplayOrder";
            ds.Order.AcceptChanges();
        }

        /// <summary>
        /// Escape or another cancel undoes every live move made during the drag since the last
        /// commit; a drop commits them.
        /// </summary>
        private void uxGControl_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.Action == DragAction.Cancel)
            {
                RejectChanges();
                return;
            }
            if (e.Action == DragAction.Drop)
            {
                AcceptChanges();
            }
        }

        /// <summary>
        /// A press with any modifier key held, or one outside a data row or on the new-item row,
        /// leaves downHitInfo null so MouseMove starts no drag.
        /// </summary>
        private void uxGView_MouseDown(object sender, MouseEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            downHitInfo = null;

            var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }

            if (e.Button == MouseButtons.Left && hitInfo.InRow && hitInfo.RowHandle != GridControl.NewItemRowHandle)
            {
                downHitInfo = hitInfo;
            }
        }

        private void uxGView_MouseMove(object sender, MouseEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                Size dragSize = SystemInformation.DragSize;
                // Example: with a DragSize of 4x4 and a press at (100,50), the rectangle spans x
                // 98 to 101 and y 48 to 51, so a move to (102,50) starts the drag.
                var dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);


                // If the mouse moves outside the rectangle, start the drag.
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    sourceRow = downHitInfo.RowHandle;
                    // The data passed is the hit info itself, which DragOver checks for;
                    // downHitInfo is cleared after the call so a further move does not start a
                    // second drag.
                    view.GridControl.DoDragDrop(downHitInfo, DragDropEffects.All);
                    downHitInfo = null;
                }
                else sourceRow = -1;
            }
        }

        /// <summary>
        /// Each time the pointer reaches a different row, the dragged row is moved there at once
        /// and sourceRow follows it, so the list reorders live; over empty space no drop is shown.
        /// </summary>
        private void uxGControl_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof (GridHitInfo)))
            {
                if (e.Data.GetData(typeof (GridHitInfo)) is GridHitInfo)
                {
                    GridHitInfo hitInfo = uxGView.CalcHitInfo(uxGControl.PointToClient(new Point(e.X, e.Y)));
                    int targetRow = hitInfo.RowHandle;
                    if (hitInfo.InRow)
                    {
                        if (targetRow != sourceRow)
                        {
                            MoveRow(sourceRow, targetRow);
                            sourceRow = targetRow;
                            e.Effect = DragDropEffects.Move;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                    else e.Effect = DragDropEffects.None;
                }
            }
        }

        private void uxGControl_DragDrop(object sender, DragEventArgs e)
        {
            AcceptChanges();
        }

        /// <summary>
        /// Acts only when Ctrl alone is held, and then marks every such key as handled. Ctrl+Up and
        /// Ctrl+Down move one step; Ctrl+PageUp and Ctrl+PageDown move the focused row to the first
        /// or last position.
        /// </summary>
        private void uxGControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                var focusedRowHandle = uxGView.FocusedRowHandle;
                e.Handled = true;
                if (e.KeyCode == Keys.Up)
                {
                    MoveRowUp();
                }
                if (e.KeyCode == Keys.Down)
                {
                    MoveRowDown();
                }
                if (e.KeyCode == Keys.PageUp && focusedRowHandle > 0)
                {
                    MoveRow(focusedRowHandle, 0);
                    AcceptChanges();
                }
                if (e.KeyCode == Keys.PageDown && focusedRowHandle < (uxGView.DataRowCount - 1))
                {
                    MoveRow(focusedRowHandle, uxGView.DataRowCount - 1);
                    AcceptChanges();
                }
            }
        }

        private void buttonMoveFirst_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = uxGView.FocusedRowHandle;
            if (focusedRowHandle > 0)
            {
                MoveRow(focusedRowHandle, 0);
                AcceptChanges();
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            MoveRowUp();
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            MoveRowDown();
        }

        private void buttonMoveLast_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = uxGView.FocusedRowHandle;
            if (focusedRowHandle < (uxGView.DataRowCount - 1))
            {
                MoveRow(focusedRowHandle, uxGView.DataRowCount - 1);
                AcceptChanges();
            }
        }

        /// <summary>
        /// Puts the row at sourceRow at position targetRow by shifting every row in between by one
        /// and giving the moved row targetRow. It treats row handles as positions in the
        /// DisplayOrder-sorted view, with orders numbered 0 to n-1. Example: A0 B1 C2 D3, moving 0
        /// to 2 gives B0 C1 A2 D3; moving 3 to 1 gives A0 D1 B2 C3.
        /// </summary>
        private void MoveRow(int sourceRow, int targetRow)
        {
            if (sourceRow == targetRow || targetRow < 0)
            {
                return;
            }

            // The moved row is fetched before any renumbering, because changing DisplayOrder
            // re-sorts the view and shifts the positions.
            var order = (dsSortOrder.OrderRow) uxGView.GetDataRow(sourceRow);

            // Rows are gathered first and only then renumbered, since each change re-sorts
            // DefaultView and later index lookups would hit the wrong rows.
            var rowsToMove = new System.Collections.Generic.List<dsSortOrder.OrderRow>();

            if (sourceRow <= targetRow)
            {
                for (int targetIndex = sourceRow + 1; targetIndex <= targetRow; targetIndex++)
                {
                    var classToMove = (dsSortOrder.OrderRow) ds.Order.DefaultView[targetIndex].Row;
                    rowsToMove.Add(classToMove);
                }

                foreach (var row in rowsToMove)
                {
                    // Keeps DisplayOrder from going below zero.
                    if (row.DisplayOrder > 0)
                    {
                        row.DisplayOrder -= 1;
                    }
                }
            }
            else
            {
                for (var targetIndex = targetRow; targetIndex < sourceRow; targetIndex++)
                {
                    var classToMove = (dsSortOrder.OrderRow) ds.Order.DefaultView[targetIndex].Row;
                    rowsToMove.Add(classToMove);
                }

                foreach (var row in rowsToMove)
                {
                    row.DisplayOrder += 1;
                }
            }
            order.DisplayOrder = targetRow;
            // Keeps focus on the moved row, so repeated button presses or keys keep moving the
            // same item.
            uxGView.FocusedRowHandle = targetRow;
        }

        private void MoveRowAndAcceptChanges(int src, int dst)
        {
            MoveRow(src, dst);
            AcceptChanges();
        }

        private void MoveRowUp()
        {
            int focusedRowHandle = uxGView.FocusedRowHandle;
            if (focusedRowHandle > 0)
            {
                MoveRowAndAcceptChanges(focusedRowHandle, focusedRowHandle - 1);
            }
        }

        private void MoveRowDown()
        {
            int focusedRowHandle = uxGView.FocusedRowHandle;
            if (focusedRowHandle < (uxGView.DataRowCount - 1))
            {
                MoveRowAndAcceptChanges(focusedRowHandle, focusedRowHandle + 1);
            }
        }

        /// <summary>
        /// Restores every DisplayOrder to its value at the last AcceptChanges.
        /// </summary>
        private void RejectChanges()
        {
            ds.Order.RejectChanges();
        }

        /// <summary>
        /// Commits the table, then writes each row's DisplayOrder to its item: bars get
        /// DisplayOrder, series get CustomSortOrder, and an item that is both gets both. The event
        /// is raised on every commit, even when no order changed.
        /// </summary>
        private void AcceptChanges()
        {
            ds.Order.AcceptChanges();
            foreach (dsSortOrder.OrderRow order in ds.Order)
            {
                var stackedBar = order.ObjectData as IStackedBar;
                if (stackedBar != null)
                    stackedBar.DisplayOrder = order.DisplayOrder;
                var series = order.ObjectData as ISeries;
                if (series != null)
                    series.CustomSortOrder = order.DisplayOrder;
            }
            OnCustomSortChanged();
        }

        private void uxGControl_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is bound through bs to the Order table and sorted by colOrder ascending,
        /// read-only and without headers, sorting, grouping or filtering, so rows change order only
        /// through this control's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof (ucCustomSort));
            uxGControl = new GridControl();
            bs = new BindingSource(components);
            ds = new dsSortOrder();
            uxGView = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            panel3 = new DevExpress.XtraEditors.PanelControlEx();
            buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            buttonMoveFirst = new DevExpress.XtraEditors.SimpleButton();
            buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            buttonMoveLast = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize) uxGControl).BeginInit();
            ((ISupportInitialize) bs).BeginInit();
            ((ISupportInitialize) ds).BeginInit();
            ((ISupportInitialize) uxGView).BeginInit();
            ((ISupportInitialize) panel3).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // uxGControl
            // 
            uxGControl.AllowDrop = true;
            uxGControl.DataSource = bs;
            resources.ApplyResources(uxGControl, "uxGControl");
            uxGControl.MainView = uxGView;
            uxGControl.Name = "uxGControl";
            uxGControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {uxGView});
            uxGControl.Click += uxGControl_Click;
            uxGControl.DragDrop += uxGControl_DragDrop;
            uxGControl.DragOver += uxGControl_DragOver;
            uxGControl.QueryContinueDrag += uxGControl_QueryContinueDrag;
            uxGControl.KeyDown += uxGControl_KeyDown;
            // 
            // bs
            // 
            bs.DataMember = "Order";
            bs.DataSource = ds;
            // 
            // ds
            // 
            ds.DataSetName = "dsSortOrder";
            ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uxGView
            // 
            uxGView.Appearance.FocusedCell.BackColor2 = (Color) resources.GetObject("uxGView.Appearance.FocusedCell.BackColor2");
            uxGView.Appearance.SelectedRow.BackColor2 = (Color) resources.GetObject("uxGView.Appearance.SelectedRow.BackColor2");
            uxGView.Appearance.SelectedRow.Font = (Font) resources.GetObject("uxGView.Appearance.SelectedRow.Font");
            uxGView.Appearance.SelectedRow.Options.UseFont = true;
            uxGView.Columns.AddRange(new[] {colName, colOrder});
            uxGView.GridControl = uxGControl;
            uxGView.Name = "uxGView";
            uxGView.OptionsBehavior.Editable = false;
            uxGView.OptionsBehavior.ReadOnly = true;
            uxGView.OptionsCustomization.AllowColumnMoving = false;
            uxGView.OptionsCustomization.AllowColumnResizing = false;
            uxGView.OptionsCustomization.AllowFilter = false;
            uxGView.OptionsCustomization.AllowGroup = false;
            uxGView.OptionsCustomization.AllowQuickHideColumns = false;
            uxGView.OptionsCustomization.AllowSort = false;
            uxGView.OptionsMenu.EnableColumnMenu = false;
            uxGView.OptionsSelection.EnableAppearanceFocusedCell = false;
            uxGView.OptionsSelection.UseIndicatorForSelection = false;
            uxGView.OptionsView.ShowColumnHeaders = false;
            uxGView.OptionsView.ShowGroupPanel = false;
            uxGView.OptionsView.ShowIndicator = false;
            uxGView.SortInfo.AddRange(new[]
            {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colOrder, DevExpress.Data.ColumnSortOrder.Ascending)
            });
            uxGView.MouseDown += uxGView_MouseDown;
            uxGView.MouseMove += uxGView_MouseMove;
            // 
            // colName
            // 
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(colName, "colName");
            // 
            // colOrder
            // 
            colOrder.FieldName = "DisplayOrder";
            colOrder.Name = "colOrder";
            colOrder.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(colOrder, "colOrder");
            // 
            // panel3
            // 
            panel3.Appearance.BackColor = (Color) resources.GetObject("panel3.Appearance.BackColor");
            panel3.Appearance.Options.UseBackColor = true;
            panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel3.Controls.Add(buttonMoveUp);
            panel3.Controls.Add(buttonMoveFirst);
            panel3.Controls.Add(buttonMoveDown);
            panel3.Controls.Add(buttonMoveLast);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // buttonMoveUp
            // 
            buttonMoveUp.Image = (Image) resources.GetObject("buttonMoveUp.Image");
            resources.ApplyResources(buttonMoveUp, "buttonMoveUp");
            buttonMoveUp.Name = "buttonMoveUp";
            buttonMoveUp.Click += buttonMoveUp_Click;
            // 
            // buttonMoveFirst
            // 
            buttonMoveFirst.Image = (Image) resources.GetObject("buttonMoveFirst.Image");
            resources.ApplyResources(buttonMoveFirst, "buttonMoveFirst");
            buttonMoveFirst.Name = "buttonMoveFirst";
            buttonMoveFirst.Click += buttonMoveFirst_Click;
            // 
            // buttonMoveDown
            // 
            buttonMoveDown.Image = (Image) resources.GetObject("buttonMoveDown.Image");
            resources.ApplyResources(buttonMoveDown, "buttonMoveDown");
            buttonMoveDown.Name = "buttonMoveDown";
            buttonMoveDown.Click += buttonMoveDown_Click;
            // 
            // buttonMoveLast
            // 
            buttonMoveLast.Image = (Image) resources.GetObject("buttonMoveLast.Image");
            resources.ApplyResources(buttonMoveLast, "buttonMoveLast");
            buttonMoveLast.Name = "buttonMoveLast";
            buttonMoveLast.Click += buttonMoveLast_Click;
            // 
            // ucCustomSort
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(uxGControl);
            Controls.Add(panel3);
            Name = "ucCustomSort";
            ((ISupportInitialize) uxGControl).EndInit();
            ((ISupportInitialize) bs).EndInit();
            ((ISupportInitialize) ds).EndInit();
            ((ISupportInitialize) uxGView).EndInit();
            ((ISupportInitialize) panel3).EndInit();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
