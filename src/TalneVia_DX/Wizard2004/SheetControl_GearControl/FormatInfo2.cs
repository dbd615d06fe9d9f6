using System;
using System.Data;

namespace Wizard2004.SheetControl_GearControl
{
    /// <summary>
    /// Format samples of the data sheet's Format Cells dialog: per category, the spreadsheet
    /// format code, the sample text and the .NET format.
    /// </summary>
    public class FormatInfo2 : DataSet
    {
        public class SamplesDataTable : DataTable
        {
            public SamplesDataTable() : base("Samples")
            {
                Columns.Add("Category", typeof(int));
                Columns.Add("Seq", typeof(int));
                Columns.Add("ExcelFormat", typeof(string));
                Columns.Add("Sample", typeof(string));
                Columns.Add("NetFormat", typeof(string));
            }

            public int Count { get { return Rows.Count; } }

            public SamplesRow AddSamplesRow(int category, int seq, string excelFormat, string sample, string netFormat)
            {
                SamplesRow row = (SamplesRow)NewRow();
                row.ItemArray = new object[] { category, seq, excelFormat, sample, netFormat };
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance()
            {
                return new SamplesDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(SamplesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SamplesRow(builder);
            }
        }

        public class SamplesRow : DataRow
        {
            internal SamplesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Category { get { return (int)this["Category"]; } }
        }
    }
}
