/*
 * A chart's table is held as a two-dimensional grid of DataCell objects, with the first index as
 * the row and the second as the column; null entries are empty cells. The grid can grow by one
 * row, be transposed into new ChartData objects, be searched for its last filled row or column,
 * and be flattened into a plain object array of formulas, prefixed text, numbers or raw values.
 * Serialization writes a version number and the grid itself.
 */
using System;
using System.Runtime.Serialization;
namespace Wizard2004
{
  [Serializable]
  public partial class ChartData : ISerializable, ICloneable
  {
    private DataCell[,] data;
    public const int RowHeaderColumnIndex = 0;
    public const int ColumnHeaderRowIndex = 0;
    public const int MAXROWS = 1000;
    public const int MAXCOLS = 256;

    #region NEW Serialization
    /// <summary>
    /// Writes a version number of 0 under "ChartDataVersion" and the whole grid under "data".
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
    {
      // Serialization Interface
      try
      {
        info.AddValue("ChartDataVersion", 0);
        info.AddValue("data", data);
      }
      catch (SerializationException e)
      {
        throw e;
      }
    }
    #endregion
    /// <summary>
    /// Each read builds a new transposed copy, so changes to the result do not reach this grid.
    /// </summary>
    public ChartData SwitchRowColChartData
    {
      get
      {
        return TransposeChartDataArray();
      }
    }

    /// <summary>
    /// The result comes from EqLogger.LastResult, which is read after the logging scope has been
    /// disposed.
    /// </summary>
    public bool EqualsTo(Object obj)
    {
      EqLogger logger = null;
      ChartData o = null;

      if (obj is ChartData)
        o = (ChartData)obj;
      using (logger = new EqLogger(typeof(ChartData)))
      {
        EqLogger.Log("data", data, o.data);
      }
      return EqLogger.LastResult;
    }
    #region ICloneable Members

    public virtual object Clone()
    {
      return new ChartData(this);
    }

    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool HasData()
    {
      // The null check comes first because RowCount and ColumnCount read the array's lengths.
      return data != null && RowCount > 0 && ColumnCount > 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int InsertNewLastRow(string data)
    {
      int cols;
      int rows;
      DataCell[,] newDataArray;
      int newLastRow;

      // An empty grid still gets one column and at least three rows, so 0x0 becomes 3x1 and the
      // method returns 1.
      cols = this.data.GetLength(1);
      if (cols == 0)
        cols = 1;
      rows = this.data.GetLength(0) + 1;
      if (rows < 3)
        rows = 3;
      newDataArray = new DataCell[rows, cols];
      for (int i = 0; i < this.data.GetLength(0); i++)
      {
        for (int j = 0; j < this.data.GetLength(1); j++)
        {
          newDataArray[i, j] = this.data[i, j];
        }
      }
      // The cell goes in the second-to-last row, so the added bottom row stays empty. For a 4x2
      // grid, the new grid is 5x2 and column 0 of row 3, the old last row, is overwritten.
      newLastRow = newDataArray.GetLength(0) - 2;
      newDataArray[newLastRow, 0] = new DataCell(newLastRow, 0, "", data);
      this.data = newDataArray;
      return newLastRow;
    }

    public int RowCount
    {
      get
      {
        return data.GetLength(0);
      }
    }
    public int ColumnCount
    {
      get
      {
        return data.GetLength(1);
      }
    }
    public DataCell this[int i, int j]
    {
      get
      {
        return data[i, j];
      }
      set
      {
        data[i, j] = value;
      }
    }
    /// <summary>
    /// Hands out the live array, and the setter swaps it in without copying.
    /// </summary>
    public DataCell[,] Data
    {
      get
      {
        return data;
      }
      set
      {
        data = value;
      }
    }
    public int GetLastRow()
    {
      DataCell cell = null;
      int r;
      int c;

      // Walks up column 0 from the bottom and stops at the first non-null cell. The try/catch hides
      // the out-of-range read on an empty grid.
      r = data.GetLength(0) - 1;
      c = 0;
      do
      {
        try
        {
          cell = data[r--, c];
        }
        catch { }
      }
      while (r > 0 && cell == null);

      if (cell != null)
        return cell.RowIndex;
      else
        return (data.GetLength(0) - 1);
    }
    public int GetLastColumn()
    {
      DataCell cell = null;
      int r;
      int c;

      r = 0;
      // Same walk as GetLastRow, leftward along row 0; returns the cell's ColumnIndex, or the last
      // column if nothing is found.
      c = data.GetLength(1) - 1;
      do
      {
        try
        {
          cell = data[r, c--];
        }
        catch { }
      }
      while (c > 0 && cell == null);

      if (cell != null)
        return cell.ColumnIndex;
      else
        return (data.GetLength(1) - 1);
    }
    public ChartData TransposeChartDataArray()
    {
      ChartData newData = null;
      int row;
      int col;
      DataCell newCell = null;

      newData = new ChartData();
      // Dimensions swap, so a 3x2 grid becomes 2x3 and the cell at (2,1) moves to (1,2) with new
      // indexes to match.
      newData.data = new DataCell[data.GetLength(1), data.GetLength(0)];
      for (row = 0; row < data.GetLength(0); row++)
      {
        for (col = 0; col < data.GetLength(1); col++)
        {
          DataCell dCell = (DataCell)data.GetValue(row, col);
          if (dCell != null)
          {
            newCell = new DataCell(col, row, dCell.Formula, dCell.Value);
            newData.data[col, row] = newCell;
          }
          else
            newData.data[col, row] = null;
        }
      }
      return newData;
    }

    public ChartData TransposeChartDataArrayPlusOneRow()
    {
      ChartData newData = null;
      int row;
      int col;
      DataCell newCell;

      newData = new ChartData();
      // The last source row is dropped and one extra row is added. A 3x2 source gives a 3x2 result
      // whose rows 0 and 1 hold the old columns and whose row 2 stays null.
      newData.data = new DataCell[this.data.GetLength(1) + 1, this.data.GetLength(0) - 1];
      for (row = 0; row < this.data.GetLength(0) - 1; row++)
      {
        for (col = 0; col < this.data.GetLength(1); col++)
        {
          if (this.data[row, col] != null)
          {
            // Copies the cell and then resets its indexes, whereas the plain transpose builds
            // cells only from Formula and Value.
            newCell = new DataCell(this.data[row, col]);
            newCell.SetIndexes(col, row);
            newData.data[col, row] = newCell;
          }
          else
            newData.data[col, row] = null;
        }
      }
      return newData;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object[,] ConvertDataArrayToArray(ChartData chartDataArray)
    {
      return (ConvertDataArrayToArray(chartDataArray.Data));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object[,] ConvertDataArrayToArray(DataCell[,] data)
    {
      object[,] tableArray = null;
      int rows;
      int cols;
      int r;
      int c;
      DataCell dc = null;

      rows = data.GetLength(0);
      cols = data.GetLength(1);
      // Null is returned only when both dimensions are zero; a 0x5 grid yields an empty 0x5 array.
      if (rows == 0 && cols == 0)
        return tableArray;

      tableArray = new object[rows, cols];
      for (r = 0; r < rows; r++)
      {
        for (c = 0; c < cols; c++)
        {
          dc = data[r, c];
          if (dc != null)
          {
            // The order sets each output value: a non-blank formula wins, then a prefix joined to
            // the value, then a number parsed with the invariant culture, and otherwise the raw
            // value. Null cells stay null.
            if (dc.Formula != null && dc.Formula.Trim().Length > 0)
            {
              tableArray.SetValue((object)dc.Formula, r, c);
            }
            else if (dc.HasPrefix())
            {
              tableArray.SetValue(string.Concat(dc.PrefixChar, dc.Value), r, c);
            }
            else
              try
              {
                double d = 0;
                // NumberStyles.Any accepts group separators and signs, so a value "1,234.5"
                // becomes the double 1234.5.
                if (dc.Value != null && double.TryParse(dc.Value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                {
                  tableArray.SetValue((object)d, r, c);
                }
                else
                  tableArray.SetValue(dc.Value, r, c);
              }
              catch (System.Exception)
              {
                tableArray.SetValue(dc.Value, r, c);
              }
          }
        }
      }
      return tableArray;
    }

  }
}
