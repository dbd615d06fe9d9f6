/*
 * Edits the colour palette held by a PreferenceData object, the per-element colour choices that
 * refer to palette names, and the draw-order lists of those names. Setting CurrentData fills
 * lstColors from the palette, validates and shows every ColorSelect value, and loads the draw
 * order for the active tab into lstOrder. Button and list handlers change currentData, then rebind
 * and repaint picBox. lstOrder and the picBox preview both show drawOrder reversed, so its last
 * entry is on top. Palette and order edits raise OnStatusChanged, while selector edits only set
 * the Modified flag. CurrentData must be set before any handler runs, because they all use
 * currentData without a null check.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SYROREL.Mekko5;
namespace SYROREL.Priravio5
{
    using Wizard2004;


    public partial class _ucColorsAndDrawOrders6 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Preferences being edited. It is set only through CurrentData, and every handler reads or
        /// writes it directly.
        /// </summary>
        private SYROREL.PreferenceData currentData;

        /// <summary>
        /// SortedList of colour names for the draw order shown on the active tab. RebindDrawOrder
        /// points it at DrawOrder, DrawOrderLines or DrawOrderBW, and edits go to whichever list
        /// that property returned.
        /// </summary>
        private System.Collections.SortedList drawOrder;

        /// <summary>
        /// True after a wired selector's value changes. Every RebindColors call resets it to false,
        /// so it only covers selector edits made since the last rebind.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Font for the owner-drawn list items. It is created before InitializeComponent so it
        /// already exists when either list box first draws.
        /// </summary>
        private System.Drawing.Font comboFont;

        /// <summary>
        /// Reading returns whatever was last assigned. Assigning a non-null value replaces the data
        /// and rebinds both the palette side and the draw-order side.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SYROREL.PreferenceData CurrentData
        {
            set
            {
                // A null value is ignored, so the control keeps showing the previous data instead
                // of failing in the rebind methods.
                if (value != null)
                {
                    this.currentData = value;
                    // RebindColors(false) does not call UpdateData first, so the values stored in
                    // the new data replace whatever the selectors showed. Missing names are then
                    // fixed up through CheckColor.
                    this.RebindColors(false);
                    this.RebindDrawOrder();
                }
            }
            get
            {
                return this.currentData;
            }
        }

        /// <summary>
        /// Raised for palette and draw-order changes. The move handlers raise it once for each item
        /// moved, so a multi-selection move fires it several times.
        /// </summary>
        public event EventHandler<StatusChagedEventArgs> OnStatusChanged;

        /// <summary>
        /// Shorthand that reports the Modified status. Every change handler in this control uses
        /// it.
        /// </summary>
        private void RaiseStatusChangedEvent()
        {
            this.RaiseStatusChangedEvent(StatusEnum.Modified);
        }

        private void RaiseStatusChangedEvent(StatusEnum status)
        {
            if (this.OnStatusChanged != null)
            {
                this.OnStatusChanged((object)this, new StatusChagedEventArgs(status));
            }
        }


        /// <summary>
        /// Builds the designer layout, then starts on the first tab and hides two of the six tab
        /// pages.
        /// </summary>
        public _ucColorsAndDrawOrders6()
        {
            this.comboFont = new System.Drawing.Font("Tahoma", 8f);
            this.InitializeComponent();
            this.GetType().Assembly.GetName();
            // Index 0 is xtabDrawOrder, the first page in the designer's AddRange. Changing the
            // selection fires SelectedPageChanged, which parents the draw-order table there.
            // RebindDrawOrder does nothing at this point because currentData is still null.
            this.xtcChartStyle.SelectedTabPageIndex = 0;
            // The black-and-white and no-shading pages are removed from the tab control, so users
            // cannot select them from here.
            this.xtcChartStyle.TabPages.Remove(this.xtabBW);
            this.xtcChartStyle.TabPages.Remove(this.xtabNoShading);
        }

        /// <summary>
        /// Moves each selected palette entry up one place with SwitchColors. Indices are handled in
        /// ascending order so that adjacent selections move as a block. Example: with 2 and 3
        /// selected, 2 swaps with 1, then 3 swaps with the new 2, so both items end up at 1 and 2.
        /// </summary>
        private void btnColorsUp_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstColors.SelectedIndices;
            int[] array = new int[selectedIndices.Count];
            for (int i = 0; i < selectedIndices.Count; i++)
            {
                int num = (int)selectedIndices[i];
                // An entry already at index 0 is not moved. Its slot in array keeps the default
                // value 0, so it is reselected where it is.
                if (num > 0)
                {
                    this.currentData.SwitchColors(num, (num - 1));
                    array[i] = (num - 1);
                    this.RaiseStatusChangedEvent();
                }
            }
            // The true argument makes RebindColors save the current selector choices through
            // UpdateData before it revalidates them. Selection is cleared and then rebuilt from
            // the new positions recorded in array.
            this.RebindColors(true);
            this.lstColors.ClearSelected();
            int[] array2 = array;
            for (int j = 0; j < array2.Length; j++)
            {
                int index = array2[j];
                this.lstColors.SetSelected(index, true);
            }
        }

        /// <summary>
        /// Mirror of btnColorsUp. Indices are handled from the highest down so that adjacent
        /// selections move together. Example: with 4 and 5 selected in a list of 8, 5 swaps with 6,
        /// then 4 swaps with 5.
        /// </summary>
        private void btnColorsDown_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstColors.SelectedIndices;
            int[] array = new int[selectedIndices.Count];
            for (int i = selectedIndices.Count - 1; i >= 0; i--)
            {
                int num = (int)selectedIndices[i];
                if (num < this.lstColors.Items.Count - 1)
                {
                    this.currentData.SwitchColors(num, (num + 1));
                    array[i] = (num + 1);
                    this.RaiseStatusChangedEvent();
                }
                else
                {
                    // The last entry cannot move down, so it stays selected at the same index.
                    array[i] = num;
                }
            }
            this.RebindColors(true);
            this.lstColors.ClearSelected();
            int[] array2 = array;
            for (int j = 0; j < array2.Length; j++)
            {
                int index = array2[j];
                this.lstColors.SetSelected(index, true);
            }
        }

        /// <summary>
        /// SelectedValue is null while the list has no selection or no binding. The button states
        /// are only recalculated when there is a value.
        /// </summary>
        private void lstColors_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lstColors.SelectedValue != null)
            {
                // With nothing selected, Edit and Delete keep whatever state they had before.
                this.SetColorButtons();
            }
        }

        /// <summary>
        /// A null second argument opens the dialog with no existing colour. On OK, the palette is
        /// rebound so any change the dialog made to currentData.Colors becomes visible. The new
        /// name is then selected through SelectedValue, which matches against the Name ValueMember.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            ColorEditWithName colorEditWithName = new ColorEditWithName(currentData.Colors, null);
            if (colorEditWithName.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.RebindColors(true);
                this.RaiseStatusChangedEvent();
                this.lstColors.SelectedItems.Clear();
                this.lstColors.SelectedValue = colorEditWithName.WizColor.Name;
            }
        }

        /// <summary>
        /// Opens the dialog for the single selected colour name. A rename is passed to
        /// UpdateDrawOrder so that draw-order entries keep pointing at the colour. The draw order
        /// and preview are then rebuilt because their labels and colours may have changed.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (this.lstColors.SelectedValue == null)
            {
                return;
            }
            string text = this.lstColors.SelectedValue.ToString();
            ColorEditWithName colorEditWithName = new ColorEditWithName(currentData.Colors, text);
            if (colorEditWithName.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (text != colorEditWithName.WizColor.Name)
                {
                    currentData.UpdateDrawOrder(text, colorEditWithName.WizColor.Name);
                }
                this.RebindColors(true);
                this.lstColors.SelectedItems.Clear();
                this.lstColors.SelectedValue = colorEditWithName.WizColor.Name;
                this.RebindDrawOrder();
                this.picBox.Invalidate();
                this.RaiseStatusChangedEvent();
            }
        }
        /// <summary>
        /// Asks for confirmation before deleting every selected colour. An empty selection, or one
        /// whose value converts to an empty string, only shows an error message.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lstColors.SelectedValue == null || this.lstColors.SelectedValue.ToString().Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.Please_select_a_Color_from_the, Wizard2004.Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.The_Color_s_you_selected_will_, Wizard2004.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.DeleteColors(this.lstColors.SelectedItems);
            }
        }

        /// <summary>
        /// Removes each listed colour by name, skipping names for which IsROnlyName is true. After
        /// the rebind, the first palette entry is selected and the draw order and preview are
        /// rebuilt, because they may have listed the removed names.
        /// </summary>
        private void DeleteColors(System.Collections.IList items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                // Each item is cast to WizColor, so the list passed in must hold the WizColor
                // objects that lstColors is bound to.
                string name = ((Wizard2004.WizColor)items[i]).Name;
                if (!this.currentData.IsROnlyName(name))
                {
                    this.currentData.RemoveColor(name);
                }
            }
            this.RebindColors(true);
            this.RebindDrawOrder();
            this.picBox.Invalidate();
            this.lstColors.ClearSelected();
            this.lstColors.SetSelected(0, true);
            this.RaiseStatusChangedEvent();
        }

        /// <summary>
        /// With one item selected, Edit and Delete are both enabled only if the name is not
        /// read-only. With several selected, Edit is disabled and Delete stays enabled, because
        /// DeleteColors skips read-only names itself.
        /// </summary>
        private void SetColorButtons()
        {
            System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = this.lstColors.SelectedItems;
            if (selectedItems.Count == 1)
            {
                btnEdit.Enabled = btnDelete.Enabled = !this.currentData.IsROnlyName(this.lstColors.SelectedValue.ToString());
                return;
            }
            if (selectedItems.Count > 1)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = true;
            }
        }

        private void btnAddToOrder_Click(object sender, System.EventArgs e)
        {
            this.AddToDrawOrderList();
        }

        private void btnRemoveFromOrder_Click(object sender, System.EventArgs e)
        {
            this.RemoveFromDrawOrderList();
        }

        private void lstColors_DoubleClick(object sender, System.EventArgs e)
        {
            this.AddToDrawOrderList();
        }

        private void lstOrder_DoubleClick(object sender, System.EventArgs e)
        {
            this.RemoveFromDrawOrderList();
        }

        /// <summary>
        /// Removes the selected lstOrder entries from drawOrder. It mirrors them as a selection in
        /// lstColors first, then rebuilds the list, selects the top entry and repaints. Any
        /// exception is swallowed, so a failed removal leaves the display as it was.
        /// </summary>
        private void RemoveFromDrawOrderList()
        {
            try
            {
                if (this.drawOrder.Count <= 0)
                {
                    return;
                }
                System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstOrder.SelectedIndices;
                if (selectedIndices.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.Please_select_a_color_to_remov);
                }
                else
                {
                    // The palette selection is replaced with the colours being removed, looked up
                    // by name, so they stay highlighted on the left after they leave the order.
                    this.lstColors.SelectedItems.Clear();
                    this.lstColors.SelectedItems.Clear();
                    for (int i = 0; i < this.lstOrder.SelectedItems.Count; i++)
                    {
                        this.lstColors.SelectedItems.Add(this.currentData.Colors.GetByName(this.lstOrder.SelectedItems[i].ToString()));
                    }
                    // List indices are handled from the bottom of lstOrder upward, which means the
                    // lowest drawOrder positions go first. Count is read again on each pass.
                    // Example: with 5 entries and list rows 1 and 3 selected, row 3 becomes
                    // position 1 and is removed. Row 1 then becomes 4-1-1 = 2, the shifted
                    // position of the old 3.
                    for (int j = selectedIndices.Count - 1; j >= 0; j--)
                    {
                        int num = (int)selectedIndices[j];
                        if (num >= 0)
                        {
                            // lstOrder shows drawOrder reversed, so list row r is drawOrder
                            // position Count-1-r. With 5 entries, row 0 is position 4.
                            num = this.drawOrder.Count - 1 - num;
                            // A false result means the entry could not be removed, and the only
                            // reason reported to the user is that the draw order cannot become
                            // empty.
                            if (!this.currentData.RemoveFromDrawOrder(num, drawOrder))
                            {
                                System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.Draw_order_cannot_be_empty, Wizard2004.Properties.Resources.Warning);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.Please_select_a_color_to_remov, Wizard2004.Properties.Resources.Warning);
                        }
                    }
                    this.RebindDrawOrder();
                    if (this.lstOrder.Items.Count > 0)
                    {
                        this.lstOrder.SetSelected(0, true);
                    }
                    this.picBox.Invalidate();
                    this.RaiseStatusChangedEvent();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the selected palette colours to the end of drawOrder, which puts them at the top
        /// of lstOrder. It then selects the new rows and repaints the preview. It does nothing when
        /// the palette is empty.
        /// </summary>
        private void AddToDrawOrderList()
        {
            if (this.currentData.Colors.SortedItemList.Length == 0)
            {
                return;
            }
            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstColors.SelectedIndices;
            if (selectedIndices.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.Please_select_a_color_to_add_t);
            }
            else
            {
                for (int i = 0; i < selectedIndices.Count; i++)
                {
                    int num = (int)selectedIndices[i];
                    if (num >= 0)
                    {
                        // Keys are built as current row count + i + 1. Example: with 3 rows and
                        // two colours selected, the keys are 4 and 5. SortedList.Add throws on a
                        // key already present, so this depends on existing keys not going above
                        // the row count. The name comes from SortedItemList, the list lstColors is
                        // bound to.
                        this.drawOrder.Add(this.lstOrder.Items.Count + i + 1, this.currentData.Colors.SortedItemList[num].Name);
                    }
                }
                this.RebindDrawOrder();
                this.picBox.Invalidate();
                this.lstOrder.ClearSelected();
                // The new entries have the highest keys, so after the reversed rebind they occupy
                // the first rows. Selecting rows 0 to n-1 highlights exactly the ones just added.
                for (int j = 0; j < selectedIndices.Count; j++)
                {
                    this.lstOrder.SetSelected(j, true);
                }
                this.RaiseStatusChangedEvent();
            }
        }

        /// <summary>
        /// Moves the selected lstOrder rows up one row each, in ascending order so that adjacent
        /// rows move together. Fewer than two rows leaves nothing to swap. A row already at 0 keeps
        /// the default 0 in array and stays selected.
        /// </summary>
        private void btnOrderUp_Click(object sender, System.EventArgs e)
        {
            if (this.lstOrder.Items.Count < 2)
            {
                return;
            }
            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstOrder.SelectedIndices;
            int[] array = new int[selectedIndices.Count];
            for (int i = 0; i < selectedIndices.Count; i++)
            {
                int num = (int)selectedIndices[i];
                if (num > 0)
                {
                    array[i] = num - 1;
                    // Moving up a row means moving to a higher drawOrder position. Example: with 4
                    // entries, row 2 is position 1 and swaps with position 2, which is row 1.
                    num = this.drawOrder.Count - 1 - num;
                    this.SwitchDrawOrder(num, (num + 1));
                    this.RaiseStatusChangedEvent();
                }
            }
            this.RebindDrawOrder();
            this.picBox.Invalidate();
            this.lstOrder.ClearSelected();
            int[] array2 = array;
            for (int j = 0; j < array2.Length; j++)
            {
                int index = array2[j];
                this.lstOrder.SetSelected(index, true);
            }
        }

        /// <summary>
        /// Mirror of btnOrderUp. Rows are handled from the bottom up and swapped with the next
        /// lower drawOrder position. The bottom row cannot move and is reselected where it is.
        /// </summary>
        private void btnOrderDown_Click(object sender, System.EventArgs e)
        {
            if (this.lstOrder.Items.Count < 2)
            {
                return;
            }
            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = this.lstOrder.SelectedIndices;
            int[] array = new int[selectedIndices.Count];
            for (int i = selectedIndices.Count - 1; i >= 0; i--)
            {
                int num = (int)selectedIndices[i];
                if (num < this.lstOrder.Items.Count - 1)
                {
                    array[i] = num + 1;
                    num = this.drawOrder.Count - 1 - num;
                    this.SwitchDrawOrder(num, (num - 1));
                    this.RaiseStatusChangedEvent();
                }
                else
                {
                    array[i] = num;
                }
            }
            this.RebindDrawOrder();
            this.picBox.Invalidate();
            this.lstOrder.ClearSelected();
            int[] array2 = array;
            for (int j = 0; j < array2.Length; j++)
            {
                int index = array2[j];
                this.lstOrder.SetSelected(index, true);
            }
        }

        /// <summary>
        /// Paints the draw-order preview as horizontal bands, one per lstOrder row, each filled
        /// with its colour and labelled with its name. Errors are swallowed so a bad entry only
        /// cuts the preview short.
        /// </summary>
        private void DrawBars(System.Drawing.Graphics g)
        {
            try
            {
                int num = 0;
                float height = 0f;
                float width = 0f;
                float num2 = 0f;
                float num3 = 0f;
                Wizard2004.WizColor wizColor = null;
                string text = "";
                if (this.drawOrder.Count <= 0)
                {
                    return;
                }
                num2 = (float)this.picBox.ClientRectangle.Top;
                num3 = (float)this.picBox.ClientRectangle.Left;
                // Band height is the picture box height divided by the row count. Example: 200
                // pixels and 8 rows give 25-pixel bands.
                height = (float)((float)this.picBox.ClientRectangle.Height / (float)this.lstOrder.Items.Count);
                width = (float)this.picBox.ClientRectangle.Width;
                // Walking drawOrder from the last position down puts the top band in line with
                // lstOrder's first row.
                num = this.drawOrder.Count - 1;
                while (num >= 0)
                {
                    text = this.drawOrder.GetByIndex(num).ToString();
                    wizColor = this.currentData.Colors.GetByName(text);
                    // A name missing from the palette draws no band and does not move y down, so
                    // later bands move up and empty space is left at the bottom.
                    if (wizColor != null)
                    {
                        using (System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(wizColor.Color))
                        {
                            g.FillRectangle(solidBrush, num3, num2, width, height);
                        }
                        int num4 = 10;
                        System.Drawing.Font font;
                        // Starts at 10-point Tahoma and drops one point at a time until the font's
                        // line height fits inside the band.
                        for (font = new System.Drawing.Font("Tahoma", (float)num4); (float)font.Height > height; font = new System.Drawing.Font("Tahoma", (float)num4))
                        {
                            num4--;
                        }
                        if (num4 == 0)
                        {
                            font = new System.Drawing.Font("Tahoma", 1f);
                        }
                        System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                        stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                        // Black text on colours marked Light, white text on all others, so the
                        // label contrasts with the band fill.
                        using (System.Drawing.SolidBrush solidBrush2 = (wizColor.Intensity == Wizard2004.ColorIntensityEnum.Light) ? new System.Drawing.SolidBrush(System.Drawing.Color.Black) : new System.Drawing.SolidBrush(System.Drawing.Color.White))
                        {
                            g.DrawString(text.ToLocal(), font, solidBrush2, new System.Drawing.RectangleF(num3, (float)((double)num2 + 1.0), (float)((double)width - 2.0), (float)((double)height - 2.0)), stringFormat);
                        }
                        // y only advances after a band is drawn, which keeps the bands packed
                        // together.
                        num2 += height;
                    }
                    num--;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Paint errors are caught here as well, so nothing thrown while drawing escapes the Paint
        /// event.
        /// </summary>
        private void picBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                this.DrawBars(e.Graphics);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws one row of lstColors. The row is looked up by position in SortedItemList, which
        /// works because lstColors is bound to that same list. A negative index, as for an empty
        /// list, draws the Not Set text instead.
        /// </summary>
        private void DrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            // Rows at or beyond the palette count are skipped, so nothing is drawn while the list
            // is briefly out of step with the data.
            if (this.currentData != null && this.currentData.Colors != null && this.currentData.Colors.Count > e.Index)
            {
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                if (e.Index < 0)
                {
                    e.Graphics.DrawString(Wizard2004.Properties.Resources.Not_Set, this.comboFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF((float)e.Bounds.Left, (float)((double)e.Bounds.Top + 1.0), (float)((double)e.Bounds.Width - 2.0), (float)((double)e.Bounds.Height - 2.0)), stringFormat);
                    return;
                }
                this.DrawColorItem(e, this.currentData.Colors.SortedItemList[e.Index]);
            }
        }

        /// <summary>
        /// Draws one colour item, shared by both list boxes: a full-row background, then a swatch
        /// of the colour, then its name centred on the swatch. A null colour draws nothing, which
        /// leaves the row blank.
        /// </summary>
        private void DrawColorItem(System.Windows.Forms.DrawItemEventArgs e, Wizard2004.WizColor wizColor)
        {
            if (wizColor != null)
            {
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                System.Drawing.Rectangle bounds = e.Bounds;
                // Outside a combo edit box, the swatch is inset 4 pixels on each side so the
                // background shows at the row ends.
                if ((e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) == System.Windows.Forms.DrawItemState.None)
                {
                    bounds.X += 4;
                    bounds.Y = bounds.Y;
                    bounds.Width -= 8;
                    bounds.Height = bounds.Height;
                }
                // A selected row gets a navy background, and the swatch shrinks 2 pixels at the
                // top and bottom so the navy frame stays visible around it.
                if ((e.State & System.Windows.Forms.DrawItemState.Selected) != System.Windows.Forms.DrawItemState.None)
                {
                    using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Navy))
                    {
                        e.Graphics.FillRectangle(brush, e.Bounds);
                    }
                    bounds.Y += 2;
                    bounds.Height -= 4;
                }
                else
                {
                    using (System.Drawing.Brush brush2 = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                    {
                        e.Graphics.FillRectangle(brush2, e.Bounds);
                    }
                }
                using (System.Drawing.Brush brush3 = new System.Drawing.SolidBrush(wizColor.Color))
                {
                    e.Graphics.FillRectangle(brush3, bounds);
                }
                // The name is passed through ToLocal and drawn in black on Light colours and in
                // white otherwise, the same rule the preview uses.
                e.Graphics.DrawString(wizColor.Name.ToLocal(), this.comboFont, (wizColor.Intensity == Wizard2004.ColorIntensityEnum.Light) ? System.Drawing.Brushes.Black : System.Drawing.Brushes.White, new System.Drawing.RectangleF((float)bounds.Left, (float)((double)bounds.Top + 1.0), (float)((double)bounds.Width - 2.0), (float)((double)bounds.Height - 2.0)), stringFormat);
                if ((e.State & System.Windows.Forms.DrawItemState.Focus) != System.Windows.Forms.DrawItemState.None)
                {
                    e.DrawFocusRectangle();
                }
            }
        }

        private void lstColors_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            this.DrawItem(e);
        }

        /// <summary>
        /// Draws one lstOrder row by looking up drawOrder by key, not by position. Key Count-row
        /// gives the reversed order when the keys run from 1 to Count. Example: with keys 1 to 3,
        /// row 0 reads key 3.
        /// </summary>
        private void lstOrder_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // A key that is not present returns null from the SortedList indexer, and the row is
            // then left undrawn.
            if (this.currentData != null && this.currentData.Colors != null && e.Index >= 0 && this.drawOrder.Count - e.Index >= 0 && this.drawOrder[this.drawOrder.Count - e.Index] != null)
            {
                this.DrawColorItem(e, this.currentData.Colors.GetByName(this.drawOrder[this.drawOrder.Count - e.Index].ToString()));
            }
        }

        /// <summary>
        /// Returns colorName if the palette has it, otherwise defaultName if the palette has that,
        /// otherwise an empty string. Example: a stored Navy that was deleted, with default Black,
        /// comes back as Black.
        /// </summary>
        private string CheckColor(string colorName, string defaultName)
        {
            Wizard2004.WizColor byName = this.currentData.Colors.GetByName(colorName);
            if (byName != null)
            {
                return byName.Name;
            }
            byName = this.currentData.Colors.GetByName(defaultName);
            if (byName != null)
            {
                return byName.Name;
            }
            return "";
        }

        /// <summary>
        /// Rebinds lstColors to the palette, then for every colour selector checks the stored name
        /// against the palette, writes the checked name back into currentData and shows it. With
        /// preserveSelection true, the selectors' current values are first copied into currentData,
        /// so pending picks survive the rebind.
        /// </summary>
        private void RebindColors(bool preserveSelection)
        {
            // Clearing DataSource first makes the ListBox rebuild its items even if the same list
            // object is assigned again.
            if (this.lstColors.DataSource != null)
            {
                this.lstColors.DataSource = null;
            }
            this.lstColors.DataSource = this.currentData.Colors.SortedItemList;
            this.lstColors.DisplayMember = "Name";
            this.lstColors.ValueMember = "Name";
            // This must run before the CheckColor calls below, because they read currentData and
            // would otherwise put back the older stored values.
            if (preserveSelection)
            {
                UpdateData();
            }
            this.currentData.NoShadingColor = this.CheckColor(this.currentData.NoShadingColor, "Black");
            this.uxNoShading.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxNoShading.ColorName = this.currentData.NoShadingColor;

            this.currentData.NoShadingLinesColor = this.CheckColor(this.currentData.NoShadingLinesColor, "Black");
            this.uxNoShadingLines.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxNoShadingLines.ColorName = this.currentData.NoShadingLinesColor;

            this.currentData.NoShadingBubblesColor = this.CheckColor(this.currentData.NoShadingBubblesColor, "Black");
            this.uxNoShadingBubbles.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxNoShadingBubbles.ColorName = this.currentData.NoShadingBubblesColor;

            this.currentData.NoShadingScattersColor = this.CheckColor(this.currentData.NoShadingScattersColor, "Black");
            this.uxNoShadingScatters.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxNoShadingScatters.ColorName = this.currentData.NoShadingScattersColor;
            // Segment borders are set here from SegmentBorderColor and again further down from
            // ChartLinesColors. The later SetControl call decides what uxSegmetBorders finally
            // shows.
            this.currentData.SegmentBorderColor = this.CheckColor(this.currentData.SegmentBorderColor, "White");
            this.uxSegmetBorders.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxSegmetBorders.ColorName = this.currentData.SegmentBorderColor;

            // Each call checks that chart line type's stored name against the palette with the
            // given default, stores the result and shows it.
            SetControl(uxAxes, ChartLineType.AxesLines, "Black");            
            SetControl(uxDataColumnTotal, ChartLineType.DataColumnTotals, "Black");            
            SetControl(uxAxisBreakLines, ChartLineType.AxesBreakLines, "Black");
            SetControl(uxGridLines, ChartLineType.GridLines, "Black");
            SetControl(uxNetLineSeries, ChartLineType.NetLines, "Black");
            SetControl(uxSegmentLink, ChartLineType.SegmentLink, "Black");
            SetControl(uxAnnotationLines, ChartLineType.Annotation, "Black");
            SetControl(uxAverageLines, ChartLineType.AverageLines, "Black");
            SetControl(uxVerticalLines, ChartLineType.VerticalLines, "Black");
            SetControl(uxGrowthLines, ChartLineType.GrowthLines, "Black");
            SetControl(uxBarComparisonLines, ChartLineType.BarComparisonLines, "Black");
            SetControl(uxSegmentComparisonLines, ChartLineType.SegmentComparisonLines, "Black");
            SetControl(uxSegmentProjectingLines, ChartLineType.SegmentProjectingLines, "Black");
            SetControl(uxNormativeBandLines, ChartLineType.NormativeBandLines, "Black");
            SetControl(uxQuadrantLines, ChartLineType.QuadrantLines, "Black");
            SetControl(uxGrowthGrothLines, ChartLineType.GrowthGrowthLines, "Black");
            SetControl(uxGrowthShare, ChartLineType.GrowthShareLines, "Black");
            SetControl(uxChartBorder, ChartLineType.ChartBorder, "Black");            
            SetControl(uxSegmetBorders, ChartLineType.SegmentBorders, "White");
            SetControl(uxLegendBorder, ChartLineType.Legend, "Black");
            SetControl(uxRefBubbleBorder, ChartLineType.RefBubble, "Black");

            this.currentData.BubblesScattersBackgroundColor = this.CheckColor(this.currentData.BubblesScattersBackgroundColor, "White");
            this.uxBubblesScattersBackground.ColorsList = this.currentData.Colors.SortedItemList;
            this.uxBubblesScattersBackground.ColorName = this.currentData.BubblesScattersBackgroundColor;

            // Gantt entries without an explicit default fall back to Black through SetControl's
            // optional parameter.
            SetControl(uxGanttHeaderBackground, GanttColorsEnum.HeaderBackground, "White");
            SetControl(uxGanttChartLines, GanttColorsEnum.ChartLines);
            SetControl(uxGanttTaskZebraShading, GanttColorsEnum.TaskZebraShading, "White");
            SetControl(uxGanttTaskSeparators, GanttColorsEnum.TaskSeparators);
            SetControl(uxGanttTaskList, GanttColorsEnum.TaskList, "White");
            SetControl(uxGanttTaskGridlines, GanttColorsEnum.TaskGridlines);
            SetControl(uxGanttTimeShading, GanttColorsEnum.TimeShading, "White");
            SetControl(uxGanttTimeSeparators, GanttColorsEnum.TimeSeparators);
            SetControl(uxGanttProcessBackground, GanttColorsEnum.ProcessBackground);
            SetControl(uxGanttProcessBorder, GanttColorsEnum.ProcessBorder);
            SetControl(uxGanttBarBackground, GanttColorsEnum.BarBackground);
            SetControl(uxGanttBarBorder, GanttColorsEnum.BarBorder);
            SetControl(uxGanttDateShading, GanttColorsEnum.DateShading, "White");
            SetControl(uxGanttShadingBorder, GanttColorsEnum.ShadingBorder);
            SetControl(uxGanttLineBracket, GanttColorsEnum.LineBracket);
            SetControl(uxGanttMilestone, GanttColorsEnum.Milestone);
            SetControl(uxGanttDateline, GanttColorsEnum.Dateline);
            SetControl(uxGanttProcessBackgroundAlt, GanttColorsEnum.ProcessBackgroundAlt, "White");
            SetControl(uxGanttProcessBorderAlt, GanttColorsEnum.ProcessBorderAlt);
            SetControl(uxGanttBarBackgroundAlt, GanttColorsEnum.BarBackgroundAlt, "White");
            SetControl(uxGanttBarBorderAlt, GanttColorsEnum.BarBorderAlt);
            SetControl(uxGanttDateShadingAlt, GanttColorsEnum.DateShadingAlt, "White");
            SetControl(uxGanttShadingBorderAlt, GanttColorsEnum.ShadingBorderAlt);
            SetControl(uxGanttLineBracketAlt, GanttColorsEnum.LineBracketAlt);
            SetControl(uxGanttMilestoneAlt, GanttColorsEnum.MilestoneAlt);
            SetControl(uxGanttDatelineAlt, GanttColorsEnum.DatelineAlt);
            // Rebinding sets selector values, which can fire the wired change handlers. Resetting
            // the flag last keeps those programmatic changes from counting as user edits.
            this.modified = false;
        }

        /// <summary>
        /// Repairs one Gantt colour entry against the palette, stores it back in GanttColors, and
        /// binds the selector to the palette and that name.
        /// </summary>
        protected void SetControl(ColorSelect control, GanttColorsEnum ganttType, string defaultColor = "Black")
        {
            this.currentData.GanttColors[ganttType] = this.CheckColor(this.currentData.GanttColors[ganttType], defaultColor);
            control.ColorsList = this.currentData.Colors.SortedItemList;
            control.ColorName = this.currentData.GanttColors[ganttType];
        }

        /// <summary>
        /// Same as the Gantt overload, but for an entry in ChartLinesColors.
        /// </summary>
        protected void SetControl(ColorSelect control, Wizard2004.ChartLineType lineType, string defaultColor = "Black")
        {
            this.currentData.ChartLinesColors[lineType] = this.CheckColor(this.currentData.ChartLinesColors[lineType], defaultColor);
            control.ColorsList = this.currentData.Colors.SortedItemList;
            control.ColorName = this.currentData.ChartLinesColors[lineType];
        }

        /// <summary>
        /// Chooses the drawOrder list for the active tab and shows its names in reverse order in
        /// lstOrder. On any other tab, drawOrder keeps the list it had before. Exceptions are
        /// swallowed, including the case where drawOrder is still null.
        /// </summary>
        private void RebindDrawOrder()
        {
            try
            {
                if (this.currentData != null)
                {
                    if (this.xtcChartStyle.SelectedTabPage == this.xtabBW)
                    {
                        this.drawOrder = this.currentData.DrawOrderBW;
                    }
                    else if (this.xtcChartStyle.SelectedTabPage == this.xtabDrawOrder)
                    {
                        this.drawOrder = this.currentData.DrawOrder;

                    }
                    else if (this.xtcChartStyle.SelectedTabPage == this.xtabDrawOrderLines)
                    {
                        this.drawOrder = this.currentData.DrawOrderLines;
                    }

                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(this.drawOrder.Count);
                    // Copying from the last position to the first puts the end of drawOrder at row
                    // 0, which every index conversion in this control relies on.
                    for (int num = this.drawOrder.Count - 1; num >= 0; num--)
                    {
                        list.Add(this.drawOrder.GetByIndex(num).ToString());
                    }
                    // Each call binds a new List, so the ListBox always refreshes its rows.
                    this.lstOrder.DataSource = list;
                    this.lstOrder.DisplayMember = "";
                    this.lstOrder.ValueMember = "";
                    this.picBox.Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// All three owner-drawn controls are repainted on resize, because item widths and preview
        /// band sizes depend on the current client size.
        /// </summary>
        private void ColorsAndDrawOrders_Resize(object sender, System.EventArgs e)
        {
            this.lstColors.Invalidate();
            this.lstOrder.Invalidate();
            this.picBox.Invalidate();
        }

        /// <summary>
        /// Loads the matching draw order first, then moves the single draw-order table, with its
        /// lists, buttons and preview, onto whichever of the three draw-order tabs is now active.
        /// Removing it from a page that does not hold it has no effect.
        /// </summary>
        private void xtcChartStyle_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.RebindDrawOrder();
            if (this.xtcChartStyle.SelectedTabPage == this.xtabBW)
            {
                this.xtabDrawOrder.Controls.Remove(this.tableLayoutPanel1);
                this.xtabDrawOrderLines.Controls.Remove(this.tableLayoutPanel1);
                this.xtabBW.Controls.Add(this.tableLayoutPanel1);
            }
            if (this.xtcChartStyle.SelectedTabPage == this.xtabDrawOrder)
            {
                this.xtabBW.Controls.Remove(this.tableLayoutPanel1);
                this.xtabDrawOrderLines.Controls.Remove(this.tableLayoutPanel1);
                this.xtabDrawOrder.Controls.Add(this.tableLayoutPanel1);
            }
            if (this.xtcChartStyle.SelectedTabPage == this.xtabDrawOrderLines)
            {
                this.xtabBW.Controls.Remove(this.tableLayoutPanel1);
                this.xtabDrawOrder.Controls.Remove(this.tableLayoutPanel1);
                this.xtabDrawOrderLines.Controls.Add(this.tableLayoutPanel1);
            }
        }

        /// <summary>
        /// Removes the entry at zero-based position index when the keys run from 1 to Count.
        /// Example: keys 1 to 4 holding A, B, C and D with index 1 become A, C, D. Key 2 takes key
        /// 3's value, key 3 takes key 4's, and the last entry is dropped. It returns false for a
        /// list of one entry, or on any exception.
        /// </summary>
        private bool RemoveFromDrawOrder(int index)
        {
            try
            {
                if (this.drawOrder.Count == 1)
                {
                    return false;
                }
                // Removing the last position needs no shifting, only the RemoveAt below.
                if (index < this.drawOrder.Count - 1)
                {
                    for (int i = index + 1; i < this.drawOrder.Count; i++)
                    {
                        this.drawOrder[i] = this.drawOrder[i + 1];
                    }
                }
                this.drawOrder.RemoveAt(this.drawOrder.Count - 1);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Swaps the names at two positions while each position keeps its key, so the sort order of
        /// keys is unchanged. Out-of-range positions throw inside the try and are ignored, leaving
        /// drawOrder unchanged.
        /// </summary>
        public void SwitchDrawOrder(int selected, int target)
        {
            try
            {
                string byIndex = this.drawOrder.GetByIndex(selected).ToString();
                string byIndex2 = this.drawOrder.GetByIndex(target).ToString();
                this.drawOrder.SetByIndex(selected, byIndex2);
                this.drawOrder.SetByIndex(target, byIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports a Modified status change for any sender.
        /// </summary>
        private void cmbColor_SelectionChangeCommittedX(object sender, System.EventArgs e)
        {
            this.RaiseStatusChangedEvent();
        }

        /// <summary>
        /// Copies every selector's current name into currentData. RebindColors(true) calls it so
        /// that selector choices are saved before revalidation, and it is public so the host can
        /// collect the values.
        /// </summary>
        public void UpdateData()
        {
            this.currentData.NoShadingColor = uxNoShading.ColorName;
            this.currentData.NoShadingLinesColor = uxNoShadingLines.ColorName;
            this.currentData.NoShadingBubblesColor = uxNoShadingBubbles.ColorName;
            this.currentData.NoShadingScattersColor = uxNoShadingScatters.ColorName;
            // Some selectors feed several settings. uxAxes sets AxesLinesColor and both the
            // AxesTicks and AxesLines entries, and uxAverageLines sets AdornmentLinesColor as well
            // as AverageLines.
            this.currentData.AxesLinesColor = uxAxes.ColorName;
            this.currentData.AdornmentLinesColor = uxAverageLines.ColorName;
            this.currentData.NetLinesColor = uxNetLineSeries.ColorName;
            this.currentData.ChartBorderColor = this.uxChartBorder.ColorName;
            this.currentData.SegmentBorderColor = this.uxSegmetBorders.ColorName;
            this.currentData.BubblesScattersBackgroundColor = this.uxBubblesScattersBackground.ColorName;
            // Axis ticks have no selector of their own and always take the axes colour.
            currentData.ChartLinesColors[ChartLineType.AxesTicks] = uxAxes.ColorName;
            currentData.ChartLinesColors[ChartLineType.AxesLines] = uxAxes.ColorName;
            currentData.ChartLinesColors[ChartLineType.DataColumnTotals] = uxDataColumnTotal.ColorName;
            currentData.ChartLinesColors[ChartLineType.AxesBreakLines] = uxAxisBreakLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.GridLines] = uxGridLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.NetLines] = uxNetLineSeries.ColorName;
            currentData.ChartLinesColors[ChartLineType.SegmentLink] = uxSegmentLink.ColorName;
            currentData.ChartLinesColors[ChartLineType.Annotation] = uxAnnotationLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.AverageLines] = uxAverageLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.VerticalLines] = uxVerticalLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.GrowthLines] = uxGrowthLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.BarComparisonLines] = uxBarComparisonLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.SegmentComparisonLines] = uxSegmentComparisonLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.SegmentProjectingLines] = uxSegmentProjectingLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.NormativeBandLines] = uxNormativeBandLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.QuadrantLines] = uxQuadrantLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.GrowthGrowthLines] = uxGrowthGrothLines.ColorName;
            currentData.ChartLinesColors[ChartLineType.GrowthShareLines] = uxGrowthShare.ColorName;
            currentData.ChartLinesColors[ChartLineType.ChartBorder] = uxChartBorder.ColorName;
            currentData.ChartLinesColors[ChartLineType.SegmentBorders] = uxSegmetBorders.ColorName;
            currentData.ChartLinesColors[ChartLineType.Legend] = uxLegendBorder.ColorName;
            currentData.ChartLinesColors[ChartLineType.RefBubble] = uxRefBubbleBorder.ColorName;

            this.currentData.GanttColors[GanttColorsEnum.HeaderBackground] = uxGanttHeaderBackground.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ChartLines] = uxGanttChartLines.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TaskZebraShading] = uxGanttTaskZebraShading.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TaskSeparators] = uxGanttTaskSeparators.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TaskGridlines] = uxGanttTaskGridlines.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TaskList] = uxGanttTaskList.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TimeShading] = uxGanttTimeShading.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.TimeSeparators] = uxGanttTimeSeparators.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.DateShading] = uxGanttDateShading.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ShadingBorder] = uxGanttShadingBorder.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.LineBracket] = uxGanttLineBracket.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.Milestone] = uxGanttMilestone.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.Dateline] = uxGanttDateline.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ProcessBackground] = uxGanttProcessBackground.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ProcessBorder] = uxGanttProcessBorder.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.BarBackground] = uxGanttBarBackground.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.BarBorder] = uxGanttBarBorder.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ProcessBackgroundAlt] = uxGanttProcessBackgroundAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ProcessBorderAlt] = uxGanttProcessBorderAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.BarBackgroundAlt] = uxGanttBarBackgroundAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.BarBorderAlt] = uxGanttBarBorderAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.DateShadingAlt] = uxGanttDateShadingAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.ShadingBorderAlt] = uxGanttShadingBorderAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.LineBracketAlt] = uxGanttLineBracketAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.MilestoneAlt] = uxGanttMilestoneAlt.ColorName;
            this.currentData.GanttColors[GanttColorsEnum.DatelineAlt] = uxGanttDatelineAlt.ColorName;
        }

        /// <summary>
        /// True when a wired selector changed after the last RebindColors. Palette and draw-order
        /// edits are reported through OnStatusChanged instead.
        /// </summary>
        public bool Modified
        {
            get
            {
                return this.modified;
            }
        }
        private void uxColorNoShading_EditValueChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
        }
        private void uxNoShadingLines_EditValueChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// The designer attaches this to the eight selectors in the upper Gantt table, from header
        /// background to time shading.
        /// </summary>
        private void uxGanttColor_EditValueChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Deletes every palette colour after the user confirms. Read-only colours are still
        /// skipped by DeleteColors.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Wizard2004.Properties.Resources.All_Colors_will_be_removed_fro, Wizard2004.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                this.DeleteAllColors();
        }
        /// <summary>
        /// Passes all of lstColors' items to DeleteColors, with no confirmation at this level.
        /// </summary>
        public void DeleteAllColors()
        {
            DeleteColors(lstColors.Items);
        }

        private void uxNoShadingBubbles_EditValueChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        private void uxNoShadingScatters_EditValueChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }
    }
}
