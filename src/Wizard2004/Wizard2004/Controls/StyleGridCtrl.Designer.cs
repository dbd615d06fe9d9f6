using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using SYROREL.Utils;

namespace Wizard2004.Controls
{
	public partial class StyleGridCtrl : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private System.Windows.Forms.DataGridView dataGridview;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AnotherCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarkersColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreviewColumn;

		#region Color property
		private Color previewBackcolor = SystemColors.ActiveBorder;

		#endregion
		#region Delegates
		public delegate void SelectedItemChangedHandler(object sender, StyleEventArgs e);
		public delegate void ItemCheckHandler(object sender, ItemCheckEventArgs e);
		public delegate void DrawPreviewHandler(object sender, DrawPreviewEventArgs e);
		#endregion
		#region Events
		public event SelectedItemChangedHandler SelectedItemChanged;
		public event ItemCheckHandler ItemCheck;
		public event DrawPreviewHandler DrawPreview;
		#endregion

		#region Properties
		public Color PreviewBackcolor
		{
			get { return previewBackcolor; }
			set { previewBackcolor = value; }
		}
		public int ItemCount
		{
			get {return dataGridview.RowCount; }
		}
		#endregion

		#region Methods
		public void InitHeader(string col1, string col2, bool showPreview)
		{
			dataGridview.Columns[0].Name = col1;
			dataGridview.Columns[1].Name = col2;

            if (showPreview)
            {
                dataGridview.Columns[2].Name = "PreviewColumn";
                dataGridview.Columns[0].Width = (dataGridview.Width / 6);
                dataGridview.Columns[1].Width = dataGridview.Width / 2;
                dataGridview.Columns[2].Width = dataGridview.Width / 3 - 6;
            }
            else
            {
                dataGridview.Columns.RemoveAt(2);
                dataGridview.Columns[0].Width = dataGridview.Width / 4;
                dataGridview.Columns[1].Width = (dataGridview.Width / 4) * 3 - 20;
            }
		}
		public void SetSelection(int rowIndex)
		{
			if (rowIndex < dataGridview.RowCount && rowIndex >= 0) 
				dataGridview.Rows[rowIndex].Selected = true;
		}
		public void RefreshSeriesData(System.Collections.ICollection styleObjects)
		{
			dataGridview.SuspendLayout();
			dataGridview.RowCount = 0;
			dataGridview.RowCount = styleObjects.Count;
			int rowIndex = dataGridview.RowCount - 1;
			foreach (object item in styleObjects)
			{
				if (item is ICustomStyle) //For AreaStyle
				{
					ICustomStyle style = item as ICustomStyle;
					DataGridViewRow row = (DataGridViewRow)dataGridview.Rows[rowIndex];

					row.SetValues(new object[] {!style.Style.IsColorCustom && !style.Style.IsPatternCustom,
												style.ToString(),
												rowIndex
					});
					dataGridview[1, rowIndex].Tag = ((IStyle)item).ObjectKey;
				}
				else if (item is ISeriesLineStyle)
				{
					ISeriesLineStyle style = item as ISeriesLineStyle;
					DataGridViewRow row = (DataGridViewRow)dataGridview.Rows[rowIndex];

					row.SetValues(new object[] {!style.SeriesStyle.CustomSettings, 
												style.ToString(), 
												rowIndex
					});
					dataGridview[1, rowIndex].Tag = ((IStyle)item).ObjectKey;
				}
				rowIndex--;
			}
			SetSelection(0);
			dataGridview.ResumeLayout();
		}
		public void RefreshMilestoneData(System.Collections.ICollection styleObjects)
        {
			dataGridview.SuspendLayout();
            dataGridview.RowCount = 0;
            dataGridview.RowCount = styleObjects.Count;

            int rowIndex = 0;

            foreach (object item in styleObjects)
            {
                WizMilestone mileItem = item as WizMilestone;
                if (mileItem != null)
                {
                    object[] rowValues = new object[3];
                    rowValues[0] = !mileItem.StartMarkerStyle.IsColorCustom && !mileItem.StartMarkerStyle.IsCustom;
                    rowValues[1] = mileItem.ToString();
                    rowValues[2] = null;
                    dataGridview.Rows[rowIndex].SetValues(rowValues);
                    dataGridview[1, rowIndex].Tag = mileItem.ToString();
                    rowIndex++;
                }
            }

            dataGridview.ResumeLayout();
		}
        public void RefreshTimeLineData(System.Collections.ICollection styleObjects)
        {
            dataGridview.SuspendLayout();
            dataGridview.RowCount = 0;
            dataGridview.RowCount = styleObjects.Count;

            int rowIndex = 0;

            foreach (object item in styleObjects)
            {
                WizTimeLine timeLine = item as WizTimeLine;
                if (timeLine != null)
                {
                    object[] rowValues = new object[3];
                    rowValues[0] = timeLine.AutoStyle;
                    rowValues[1] = timeLine.ToString();
                    rowValues[2] = null;
                    dataGridview.Rows[rowIndex].SetValues(rowValues);
                    dataGridview[1, rowIndex].Tag = timeLine.ToString();
                    rowIndex++;
                }
            }
            dataGridview.ResumeLayout();
        }
		public void RefreshTaskData(System.Collections.ICollection styleObjects)
		{
			dataGridview.SuspendLayout();
			dataGridview.RowCount = 0;
			dataGridview.RowCount = styleObjects.Count;

			int rowIndex = 0;

			foreach (object item in styleObjects)
			{
				WizTask task = item as WizTask;
				if (task != null)
				{
					object[] rowValues = new object[3];
					rowValues[0] = task.ShadingColor != null;
					rowValues[1] = task.Name;
					rowValues[2] = null;
					dataGridview.Rows[rowIndex].SetValues(rowValues);
						dataGridview[1, rowIndex].Tag = task.RowIndex;
					rowIndex++;
				}
			}

			dataGridview.ResumeLayout();
		}
		public void SetCheck(int rowIndex, bool check)
		{
			if (rowIndex >= 0 && rowIndex < dataGridview.RowCount)
				dataGridview[0, rowIndex].Value = check;
		}
		public int[] SelectedItems()
		{
			int[] selectedRows = new int[dataGridview.SelectedRows.Count];
			for (int idx = 0; idx < selectedRows.Length; idx++)
				selectedRows[idx] = this.dataGridview.SelectedRows[idx].Index;
			return selectedRows;
		}
		public string ItemKey(int rowIndex)
		{
			if (rowIndex >= 0 && rowIndex < dataGridview.RowCount)
				return dataGridview[1, rowIndex].Tag.ToString();
			else
				throw new ArgumentOutOfRangeException("rowIndex", "Can not identify object key based on wrong row index value.");
		}
        #endregion

		public override void Refresh()
		{
			base.Refresh();
			dataGridview.Invalidate();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleGridCtrl));
            this.dataGridview = new System.Windows.Forms.DataGridView();
            this.AnotherCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MarkersColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreviewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridview)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridview
            // 
            this.dataGridview.AllowUserToAddRows = false;
            this.dataGridview.AllowUserToDeleteRows = false;
            this.dataGridview.AllowUserToResizeRows = false;
            this.dataGridview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridview.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridview.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AnotherCheckColumn,
            this.MarkersColumn,
            this.PreviewColumn});
            resources.ApplyResources(this.dataGridview, "dataGridview");
            this.dataGridview.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridview.Name = "dataGridview";
            this.dataGridview.ReadOnly = true;
            this.dataGridview.RowHeadersVisible = false;
            this.dataGridview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridview.ShowCellErrors = false;
            this.dataGridview.ShowCellToolTips = false;
            this.dataGridview.ShowEditingIcon = false;
            this.dataGridview.ShowRowErrors = false;
            this.dataGridview.StandardTab = true;
            this.dataGridview.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridview_CellMouseClick);
            this.dataGridview.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(DataGridview_CellDoubleClick);
            this.dataGridview.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(dataGridview_CellPainting);
            this.dataGridview.SelectionChanged += new System.EventHandler(dataGridview_SelectionChanged);
            this.dataGridview.KeyDown += new System.Windows.Forms.KeyEventHandler(StyleGridCtrl_KeyDown);
            // 
            // AnotherCheckColumn
            // 
            resources.ApplyResources(this.AnotherCheckColumn, "AnotherCheckColumn");
            this.AnotherCheckColumn.Name = "AnotherCheckColumn";
            this.AnotherCheckColumn.ReadOnly = true;
            // 
            // MarkersColumn
            // 
            resources.ApplyResources(this.MarkersColumn, "MarkersColumn");
            this.MarkersColumn.Name = "Markers";
            this.MarkersColumn.ReadOnly = true;
            // 
            // PreviewColumn
            // 
            resources.ApplyResources(this.PreviewColumn, "PreviewColumn");
            this.PreviewColumn.Name = "PreviewColumn";
            this.PreviewColumn.ReadOnly = true;
            this.PreviewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // StyleGridCtrl
            // 
            this.Controls.Add(this.dataGridview);
            this.Name = "StyleGridCtrl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.dataGridview)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#region Event invocating methods
		protected void OnSelectedItemChanged(StyleEventArgs e)
		{
			if(SelectedItemChanged != null)	SelectedItemChanged(this, e);
		}
		protected void OnItemChecked(ItemCheckEventArgs e)
		{
			if(ItemCheck != null) ItemCheck(this, e);
		}
		protected void OnDrawPreview(DrawPreviewEventArgs e)
		{
			if(DrawPreview != null) DrawPreview(this, e);
		}
		#endregion
		#region Handling Events
        public class StyleEventArgs : System.EventArgs
        {
            protected readonly int index;
            protected readonly string itemKey;

            public StyleEventArgs(int index, string itemKey)
            {
                this.index = index;
                this.itemKey = itemKey;
            }

            public int Index { get { return index; } }
            public string ItemKey { get { return itemKey; } }
        }

		public partial class ItemCheckEventArgs : StyleEventArgs
		{ 
			private readonly bool itemChecked;
			public bool ItemChecked { get { return itemChecked; }}
			public ItemCheckEventArgs(int index, string itemKey, bool itemChecked) : base(index, itemKey)
			{
				this.itemChecked = itemChecked;
			}
		}
		public partial class DrawPreviewEventArgs : StyleEventArgs
		{
			private readonly Rectangle drawingRect;
			private readonly Graphics graphics;
			public Rectangle DrawingRect { get {return drawingRect;}}
			public Graphics Graphics { get {return graphics;}}
			public DrawPreviewEventArgs(int index, string itemKey, Rectangle drawingRect, Graphics graphics) : base(index, itemKey)
			{
				this.drawingRect = drawingRect;
				this.graphics = graphics;
			}
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			switch (key)
			{
				case (Keys.A):
					if ((ModifierKeys & Keys.Control) == Keys.Control)
					{
						dataGridview.SelectAll();
					}
					break;
			}
		}

		private void dataGridview_CellMouseClick(object candidate, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				if (e.RowIndex >= 0)
				{
					try
					{
						string key = dataGridview[1, e.RowIndex].Tag.ToString();
						bool itemChecked = dataGridview[0, e.RowIndex].Value.ToString() == "True";
						OnItemChecked(new ItemCheckEventArgs(e.RowIndex, key, itemChecked));
						dataGridview.Rows[e.RowIndex].Selected = true;
						dataGridview[0, e.RowIndex].Value = itemChecked;
					}
					finally
					{
						dataGridview.Invalidate(); //Turn on Refreshing Forecfullly
					}
				}
			}
		}

        private void dataGridview_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                string caption = e.FormattedValue.ToString();
                if (caption.Length > 0 && CharType.IsCharacterRTL(caption[0]))
                {
                    StringFormat flags = new StringFormat(
                        StringFormatFlags.NoWrap | StringFormatFlags.LineLimit);
                    flags.Trimming = StringTrimming.EllipsisCharacter;
                    flags.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.SelectionBackground);
					Color cellForeColor = dataGridview.SelectedRows.Contains(dataGridview.Rows[e.RowIndex]) ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                    flags.LineAlignment = StringAlignment.Center;
					using (SolidBrush foreBrush = new SolidBrush(cellForeColor))
                    {
                        e.Graphics.DrawString(caption, e.CellStyle.Font, foreBrush,
                            e.CellBounds, flags);
                    }
                    e.Handled = true;
                }
            }

            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.SelectionBackground);
                Rectangle drawingRectangle = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 2, e.CellBounds.Width - 6, e.CellBounds.Height - 6);
                string key = dataGridview[1, e.RowIndex].Tag.ToString();
                OnDrawPreview(new DrawPreviewEventArgs(e.RowIndex, key, drawingRectangle, e.Graphics));
                e.Handled = true;
            }
        }
		private void dataGridview_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGridview.SelectedRows.Count > 0)
				if (dataGridview.SelectedRows[0].Cells[1].Tag != null)
					try
					{
						try
						{
							string key = dataGridview.SelectedRows[0].Cells[1].Tag.ToString();
							OnSelectedItemChanged(new StyleEventArgs(dataGridview.SelectedRows[0].Index, key));
						}
						catch
						{
						}
					}
					finally
					{
						dataGridview.Invalidate(); //Turn on Refreshing Forecfullly
					}
		}
		private void StyleGridCtrl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case (Keys.A):
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        dataGridview.SelectAll();
                    }
                    break;
            }
            return;
        }

        private void DataGridview_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            bool check = !(bool)dataGridview[0, e.RowIndex].Value;
            string key = dataGridview[1, e.RowIndex].Tag.ToString();
            dataGridview[0, e.RowIndex].Value = (bool)check;
            OnItemChecked(new ItemCheckEventArgs(e.RowIndex, key, check));
        }

        #endregion
    }
}
