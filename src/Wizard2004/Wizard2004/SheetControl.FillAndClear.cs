/*
 * Fills the worksheet view's current selection right, down, up or left, inserts a date or time
 * into the selection's top-left cell, and clears selected contents. Each fill method stops early
 * when IsWithinCellLimit fails, then clears isDirty and holds IsUpdating true for the whole fill,
 * and raises RaiseSheetChanged afterwards only if isDirty became true during that time. When a
 * multi-area selection has every block on the same rows (for horizontal fills) or the same columns
 * (for vertical fills), one edge block is filled first and its source edge is copied into every
 * other block before that block is filled. Otherwise each block fills by itself. InsertDate
 * reaches SetDateTimeValue through InsertDateValue, which changes the cell format only when the
 * existing format does not already suit the value.
 */
namespace Wizard2004
{
  using System;
  using System.ComponentModel.Design.Serialization;
  using System.Globalization;
  using System.Windows.Forms;

  using SpreadsheetGear;
  using SpreadsheetGear.Advanced.Cells;
  using SpreadsheetGear.Shapes;
  using SpreadsheetGear.Windows.Forms;

  public partial class SheetControl : UserControl
  {
    public void CopyRight()
    {
      if (!IsWithinCellLimit())
      {
        return;
      }
      // Resetting isDirty here means a change from an earlier call is not reported again. Only a
      // change that sets isDirty during this fill leads to RaiseSheetChanged.
      isDirty = false;
      IsUpdating = true;
      try
      {
        using (new WaitCursor())
        {
          IRange range = wview.RangeSelection;
          // A single block uses the plain fill. For several blocks, the loop below checks whether
          // all of them start on the row of the first block and have the same row count.
          if (range.AreaCount == 1)
          {
            range.FillRight();
          }
          else
          {
            int num = range.Areas[0].Row;
            int num2 = range.Areas[0].RowCount;
            IRange range2 = range.Areas[0];
            // flag becomes true as soon as one block's rows differ, and the loop then stops early.
            // range2 ends up as the leftmost block only when every block matches.
            bool flag = false;
            foreach (IRange range3 in wview.RangeSelection.Areas)
            {
              if (range3.Row != num || range3.RowCount != num2)
              {
                flag = true;
                break;
              }
              if (range3.Column < range2.Column)
              {
                range2 = range3;
              }
            }
            if (flag)
            {
              foreach (IRange range4 in wview.RangeSelection.Areas)
              {
                range4.FillRight();
              }
            }
            else
            {
              // For blocks A1:C2 and E1:G2, A1:C2 is the seed and fills right. Its first column
              // A1:A2 is copied to E1:G2, and that block then fills right from the copied column.
              range2.FillRight();
              foreach (IRange range5 in wview.RangeSelection.Areas)
              {
                if (range2 != range5)
                {
                  range2.Rows[0, 0, range2.RowCount - 1, 0].Copy(range5);
                  range5.FillRight();
                }
              }
            }
          }
        }
      }
      finally
      {
        // IsUpdating is reset in finally, so a fill that throws does not leave the control stuck
        // in update mode.
        IsUpdating = false;
      }
      if (isDirty)
      {
        RaiseSheetChanged();
      }
    }

    public void CopyDown()
    {
      if (!IsWithinCellLimit())
      {
        return;
      }
      isDirty = false;
      IsUpdating = true;
      try
      {
        using (new WaitCursor())
        {
          IRange range = wview.RangeSelection;
          if (range.AreaCount == 1)
          {
            range.FillDown();
          }
          else
          {
            int num = range.Areas[0].Column;
            int num2 = range.Areas[0].ColumnCount;
            IRange range2 = range.Areas[0];
            bool flag = false;
            foreach (IRange range3 in wview.RangeSelection.Areas)
            {
              if (range3.Column != num || range3.ColumnCount != num2)
              {
                flag = true;
                break;
              }
              if (range3.Row < range2.Row)
              {
                range2 = range3;
              }
            }
            if (flag)
            {
              foreach (IRange range4 in wview.RangeSelection.Areas)
              {
                range4.FillDown();
              }
            }
            else
            {
              range2.FillDown();
              foreach (IRange range5 in wview.RangeSelection.Areas)
              {
                if (range2 != range5)
                {
                  // Rows[0, 0, 0, ColumnCount - 1] is the seed's top row. It is copied into the
                  // other block so that the block's FillDown starts from the same values.
                  range2.Rows[0, 0, 0, range2.ColumnCount - 1].Copy(range5);
                  range5.FillDown();
                }
              }
            }
          }
        }
      }
      finally
      {
        IsUpdating = false;
      }
      if (isDirty)
      {
        RaiseSheetChanged();
      }
    }

    public void CopyUp()
    {
      if (!IsWithinCellLimit())
      {
        return;
      }
      isDirty = false;
      IsUpdating = true;
      try
      {
        using (new WaitCursor())
        {
          IRange range = wview.RangeSelection;
          if (range.AreaCount == 1)
          {
            range.FillUp();
          }
          else
          {
            // This uses the same shared-column test as CopyDown, but the bottommost block is the seed.
            int num = range.Areas[0].Column;
            int num2 = range.Areas[0].ColumnCount;
            IRange range2 = range.Areas[0];
            bool flag = false;
            foreach (IRange range3 in wview.RangeSelection.Areas)
            {
              if (range3.Column != num || range3.ColumnCount != num2)
              {
                flag = true;
                break;
              }
              // The greatest Row wins, so the seed is the bottommost block. FillUp takes its
              // source from that block's last row.
              if (range3.Row > range2.Row)
              {
                range2 = range3;
              }
            }
            if (flag)
            {
              foreach (IRange range4 in wview.RangeSelection.Areas)
              {
                range4.FillUp();
              }
            }
            else
            {
              range2.FillUp();
              foreach (IRange range5 in wview.RangeSelection.Areas)
              {
                if (range2 != range5)
                {
                  // The bottom row of the seed is copied into the bottom row of the other block.
                  range2.Rows[range2.RowCount - 1, 0, range2.RowCount - 1, range2.ColumnCount - 1].Copy(range5.Rows[range5.RowCount - 1, 0, range5.RowCount - 1, range5.ColumnCount - 1]);
                  range5.FillUp();
                }
              }
            }
          }
        }
      }
      finally
      {
        IsUpdating = false;
      }
      if (isDirty)
      {
        RaiseSheetChanged();
      }
    }

    public void CopyLeft()
    {
      if (!IsWithinCellLimit())
      {
        return;
      }
      isDirty = false;
      IsUpdating = true;
      try
      {
        using (new WaitCursor())
        {
          IRange range = wview.RangeSelection;
          if (range.AreaCount == 1)
          {
            range.FillLeft();
          }
          else
          {
            int num = range.Areas[0].Row;
            int num2 = range.Areas[0].RowCount;
            IRange range2 = range.Areas[0];
            bool flag = false;
            foreach (IRange range3 in wview.RangeSelection.Areas)
            {
              if (range3.Row != num || range3.RowCount != num2)
              {
                flag = true;
                break;
              }
              // The greatest Column wins, so the seed is the rightmost block. FillLeft takes its
              // source from that block's last column.
              if (range3.Column > range2.Column)
              {
                range2 = range3;
              }
            }
            if (flag)
            {
              foreach (IRange range4 in wview.RangeSelection.Areas)
              {
                range4.FillLeft();
              }
            }
            else
            {
              range2.FillLeft();
              foreach (IRange range5 in wview.RangeSelection.Areas)
              {
                if (range2 != range5)
                {
                  // The seed's last column is copied into the last column of the other block,
                  // which is the column that FillLeft fills from.
                  range2.Rows[0, range2.ColumnCount - 1, range2.RowCount - 1, range2.ColumnCount - 1].Copy(range5.Rows[0, range5.ColumnCount - 1, range5.RowCount - 1, range5.ColumnCount - 1]);
                  range5.FillLeft();
                }
              }
            }
          }
        }
      }
      finally
      {
        IsUpdating = false;
      }
      if (isDirty)
      {
        RaiseSheetChanged();
      }
    }

    private void InsertDateValue(DateTime date)
    {
      SetDateTimeValue(date, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, NumberFormatType.Date);
    }

    private void InsertTimeValue(DateTime time)
    {
      // The culture's short time pattern is passed through TimeFormatHelper.ToCellFormat before it
      // is used as the cell number format.
      SetDateTimeValue(time, TimeFormatHelper.ToCellFormat(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern), NumberFormatType.Time);
    }

    private void SetDateTimeValue(DateTime value, string format, NumberFormatType formatType)
    {
      using (new WaitCursor())
      {
        NumberFormatType current = wview.RangeSelection.NumberFormatType;
        // A selection already formatted as DateTime keeps its format for both dates and times. Any
        // other mismatch makes the top-left cell take the given format.
        if (current != formatType && current != NumberFormatType.DateTime)
        {
          wview.BeginUpdate();
          // Only the top-left cell gets the format and the value, even when the selection covers
          // many cells.
          wview.RangeSelection[0, 0].NumberFormat = format;
          wview.EndUpdate();
        }
        wview.RangeSelection[0, 0].Value = value;
      }
    }

    public void InsertDate()
    {
      // findReplace stays wrapped in the DialogHider for as long as the modal date dialog is open.
      using (new DialogHider(findReplace))
      {
        InsertDate b = new InsertDate();
        // Only OK inserts the date. Any other result leaves the sheet unchanged.
        if (b.ShowDialog() == DialogResult.OK)
        {
          InsertDateValue(b.Date);
        }
      }
    }

    public void ClearContent()
    {
      // A sheet with protected contents shows an error and stops before any cell is touched.
      if (ActiveWorksheet.ProtectContents)
      {
        RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
        return;
      }
      using (new WaitCursor())
      {
        // Nothing is cleared while a cell is being edited.
        if (isEditing)
        {
          return;
        }
        IRange range;
        // A selection that is both entire rows and entire columns is the whole sheet. In that case
        // only UsedRange is cleared, not every cell.
        if (wview.RangeSelection.IsEntireColumns && wview.RangeSelection.IsEntireRows)
        {
          range = wview.ActiveWorksheet.UsedRange;
        }
        else
        {
          range = wview.RangeSelection;
        }
        range.Value = null;
      }
    }
  }
}
