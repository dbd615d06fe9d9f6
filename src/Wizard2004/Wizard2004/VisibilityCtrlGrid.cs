using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Collections;

namespace Wizard2004
{
    public partial class VisibilityCtrlGrid : UserControl
    {
        #region Fields

        private System.Data.DataTable gridItemsTb;
        private System.Data.DataRow datarow;
        private VisibilityCtrlTypeEnum ControlType;
        private SortedList currenciesOrder;
        private SortedList unitsOrder;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when if item is changed.
        /// </summary>
        public event ItemChangedHandler ItemChanged;
        /// <summary>
        /// Occurs when text changed.
        /// </summary>
        public event TotalTextChangedHandler TotalTextChanged;
        /// <summary>
        /// Occurs when numberformat changed.
        /// </summary>
        public event NumberFormatChangedHandler NumberFormatChanged;

        #endregion

        #region Propertie's

        /// <summary>
        /// read or set the Datatable format.
        /// </summary>
        public NumberFormat DataTableNumberFormat { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the type of the control.
        /// </summary>
        /// <param name="type">The type.</param>
        public void SetControlType(VisibilityCtrlTypeEnum type)
        {
            this.ControlType = type;
            switch (this.ControlType)
            {
                // Types not listed leave the columns as they are.
                default:
                    return;

                case VisibilityCtrlTypeEnum.Raw:
                    // Raw shows only the name and visible columns.
                    IsFixed.Visible = Format.Visible = Total.Visible = Properties.Visible = false;
                    VisibleColumn.Caption = Resources.Visible;
                    VisibleColumn.Width = 60;
                    return;

                // All hides the total text and properties columns but keeps fixed and format.
                case VisibilityCtrlTypeEnum.All:
                    Total.Visible = Properties.Visible = false;
                    break;

                // Minimal keeps every column as designed.
                case VisibilityCtrlTypeEnum.Minimal:
                    return;
            }
        }

        /// <summary>
        /// Read or set the name column caption.
        /// </summary>
        public string NameColumnCaption
        {
            get
            {
                return NameColumn.Caption;
            }
            set
            {
                NameColumn.Caption = value;
            }
        }

        /// <summary>
        /// Clears all items that have been added.
        /// </summary>
        public void Clear()
        {
            gridItemsTb.Rows.Clear();
        }

        /// <summary>
        /// Add a item to grid.
        /// </summary>
        /// <param name="obj">item to add.</param>
        /// <param name="text">item text</param>
        /// <param name="visible">item is visible or not</param>
        /// <param name="format">item data format</param>
        /// <param name="numberFormat">item number format</param>
        /// <param name="isCustom">is item custom format</param>
        /// <param name="total">item total value</param>
        public void Add(object obj, string text, bool visible, DataTableFormatEnum format, NumberFormat numberFormat, bool isCustom, string total)
        {
            // This maps a DataTableFormatEnum onto the three tick boxes, the reverse of
            // UpdateFormat. Subtotal gives visible and fixed, Total gives fixed only, Sheet gives
            // sum only, and None keeps the caller's visible flag.
            bool vis = format == DataTableFormatEnum.None ? visible : format == DataTableFormatEnum.Subtotal;
            bool readOnly = format == DataTableFormatEnum.Total || format == DataTableFormatEnum.Subtotal;
            bool isSum = format == DataTableFormatEnum.Sheet;
            // The format column shows 1234.56789 as a preview in the item's number format. For
            // None the preview is empty and numberFormat is not touched, so the shorter overload
            // can pass null.
            string str = format == DataTableFormatEnum.None ? "" : numberFormat.FormattedString(1234.56789, false);

            // The values must stay in the same order as the columns of gridItemsTb, with the
            // number format's position also matching the "NumberFormat" column that later code
            // reads back.
            gridItemsTb.Rows.Add(new object[] { text, vis, readOnly, isSum, str, total, obj, numberFormat, isCustom });
        }

        /// <summary>
        /// Add a item to grid.
        /// </summary>
        /// <param name="o">item to add.</param>
        /// <param name="text">item text</param>
        /// <param name="visible">item is visible or not</param>
        public void Add(object o, string text, bool visible)
        {
            // A plain item has format None, no number format and no total text.
            Add(o, text, visible, DataTableFormatEnum.None, null, false, "");
        }

        /// <summary>
        /// Add a item to grid.
        /// </summary>
        /// <param name="o">item to add.</param>
        /// <param name="text">item text</param>
        /// <param name="visible">item is visible or not</param>
        /// <param name="format">item data format</param>
        /// <param name="numberFormat">item number format</param>
        /// <param name="isCustom">is item custom format</param>
        public void Add(object o, string text, bool visible, DataTableFormatEnum format, NumberFormat numberFormat, bool isCustom)
        {
            Add(o, text, visible, format, numberFormat, isCustom, "");
        }


        /// <summary>
        /// Updates the UI.
        /// </summary>
        private void UpdatUI()
        {
            // datarow is null until a row has been focused.
            if (datarow == null) return;

            // The format and total text cells can be edited only for fixed or sum items. Focus and
            // read-only follow the same flag.
            Properties.OptionsColumn.AllowEdit = Format.OptionsColumn.AllowEdit = (bool)datarow["Editable"] || (bool)datarow["Sum"];
            Properties.OptionsColumn.AllowFocus = Format.OptionsColumn.AllowFocus = Properties.OptionsColumn.AllowEdit;
            Properties.OptionsColumn.ReadOnly = Format.OptionsColumn.ReadOnly = !Properties.OptionsColumn.AllowFocus;
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Gets call back on FocusdRowChanged event.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">FocusedRowChangedEventArgs.</param>
        private void FocuedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            datarow = (System.Data.DataRow)ItemsView.GetFocusedDataRow();
            UpdatUI();
        }

        /// <summary>
        ///  Gets call back on CheckedChanged event of Editfixed.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void IsFixedCheckedChanged(object sender, EventArgs e)
        {
            // Closing the editor and updating the current row writes the tick into datarow first.
            // Without this the check below would read the value from before the click.
            ItemsView.CloseEditor();
            ItemsView.UpdateCurrentRow();
            // Fixed or visible cannot be combined with sum, so either one clears the sum tick.
            if ((bool)datarow["Editable"] || (bool)datarow["Visible"])
            {
                datarow["Sum"] = false;
            }
            // A default number format is loaded only when the item is fixed after the click.
            // Unticking fixed keeps the current number format.
            UpdateFormat((bool)datarow["Editable"]);
        }

        /// <summary>
        /// Gets call back on CheckedChanged event of Visible.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void VisibleCheckedChanged(object sender, EventArgs e)
        {
            ItemsView.CloseEditor();
            ItemsView.UpdateCurrentRow();
            if ((bool)datarow["Editable"] || (bool)datarow["Visible"])
            {
                datarow["Sum"] = false;
            }
            // Ticking visible never replaces the number format.
            UpdateFormat(false);
        }

        /// <summary>
        /// Gets call back on CheckedChanged event of Sum.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void SumCheckedChanged(object sender, EventArgs e)
        {
            ItemsView.CloseEditor();
            ItemsView.UpdateCurrentRow();
            if ((bool)datarow["Sum"])
            {
                // Sum excludes both fixed and visible, so ticking it clears them.
                datarow["Editable"] = datarow["Visible"] = false;
            }
            UpdateFormat((bool)datarow["Sum"]);
        }

        /// <summary>
        /// Gets call back on ButtonClick event of FormatButton.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void FormatButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            NumberFormatEditorDlg specsDlg;
            // The last argument is the negation of the row's "IsPriravio" value.
            specsDlg = new NumberFormatEditorDlg((NumberFormat)datarow["NumberFormat"], (bool)datarow["IsCustom"], DataTableNumberFormat, unitsOrder, currenciesOrder, false == (bool)datarow["IsPriravio"]);

            if (specsDlg.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's format is cloned before it is stored, so the row does not share an
                // instance with the dialog.
                SetNumberFormat((NumberFormat)specsDlg.NumberFormat.Clone(), specsDlg.IsCustom);
                ItemsView.RefreshRow(ItemsView.FocusedRowHandle);
                // This runs after the new format is stored, so units or currencies the user added
                // are merged into the sorted lists used the next time the dialog opens.
                NumberFormat.AddNewUnitsAndCurrencies(unitsOrder, currenciesOrder);
            }
        }

        /// <summary>
        /// Gets call back on EditValueChanged event of Properties.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs</param>
        private void PropertiesTotalTextChanged(object sender, EventArgs e)
        {
            if (TotalTextChanged != null)
            {
                // Listeners receive the row's "Dataname" value and the edited text.
                TotalTextChanged(this, new TotalTextChangedEventArgs(datarow["Dataname"], ((DevExpress.XtraEditors.TextEdit)sender).Text));
            }
        }

        /// <summary>
        /// Sets the number format.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <param name="isCustom">if set to <c>true</c> [is custom].</param>
        private void SetNumberFormat(NumberFormat number, bool isCustom)
        {
            datarow["NumberFormat"] = number;
            datarow["IsCustom"] = isCustom;

            // A null format is still stored and reported, but the preview text is left as it was.
            if (number != null)
                datarow["Format"] = number.FormattedString(1234.56789, false);

            if (NumberFormatChanged != null)
                NumberFormatChanged(this, new NumberFormatChangedEventArgs(datarow["Dataname"], number, isCustom));
        }
        #endregion

        
        #region Helper Methods

        /// <summary>
        /// Updates the format.
        /// </summary>
        /// <param name="UsingDatatableFormat">if set to <c>true</c> [using datatable format].</param>
        private void UpdateFormat(bool UsingDatatableFormat)
        {
            NumberFormat nf = null;
            DataTableFormatEnum format = DataTableFormatEnum.None;
            bool isvisible;

            // The item counts as visible when any of the three boxes is ticked.
            if ((bool)datarow["Visible"] || (bool)datarow["Editable"] || (bool)datarow["Sum"])
                isvisible = true;
            else
                isvisible = false;

            // The ticks decide the entry type. Sum wins, visible with fixed is Subtotal, fixed
            // alone is Total, and visible alone or nothing ticked is None.
            if ((bool)datarow["Sum"])
                format = DataTableFormatEnum.Sheet;
            else if ((bool)datarow["Visible"] && (bool)datarow["Editable"])
                format = DataTableFormatEnum.Subtotal;
            else if ((bool)datarow["Visible"])
                format = DataTableFormatEnum.None;
            else if ((bool)datarow["Editable"])
                format = DataTableFormatEnum.Total;

            if ((bool)datarow["Editable"] || (bool)datarow["Sum"])
            {
                // DataTableNumberFormat must be set before fixed or sum is ticked with a default
                // requested, because it is cloned here. The clone keeps the control's own instance
                // from being passed on.
                if (UsingDatatableFormat)
                    SetNumberFormat(DataTableEntry.GetDefaultNumberFormat(format, (NumberFormat)DataTableNumberFormat.Clone()), false);
            }
            else
            {
                // Items that are neither fixed nor sum lose their preview and total text.
                datarow["Format"] = "";
                datarow["Total"] = "";
            }

            ItemsView.RefreshRow(ItemsView.FocusedRowHandle);
            UpdatUI();

            // Rows added without a number format hold DBNull, which is reported to listeners as
            // null.
            if (datarow["NumberFormat"] != null && !datarow["NumberFormat"].Equals(DBNull.Value))
                nf = (NumberFormat)datarow["NumberFormat"];

            if (ItemChanged != null)
                ItemChanged(this, new ItemChangedEventArgs(datarow["Dataname"], isvisible, format, nf,
                    (string)datarow["Total"]));
        }

        #endregion
    }
}
