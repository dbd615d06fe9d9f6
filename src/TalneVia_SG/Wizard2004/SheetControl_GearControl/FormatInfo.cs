using System;
using System.Data;

namespace Wizard2004.SheetControl_GearControl
{
    /// <summary>
    /// Data of the Format Cells dialog: the currencies and locales it offers and the format samples
    /// of each category.
    /// </summary>
    public class FormatInfo : DataSet
    {
        public FormatInfo()
        {
            Tables.Add(new CurrencyInfoDataTable());
            Tables.Add(new SamplesDataTable());
        }

        public class CurrencyInfoDataTable : DataTable
        {
            public CurrencyInfoDataTable() : base("CurrencyInfo")
            {
                DataColumn id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
                Columns.Add("DisplayOrder", typeof(int));
                Columns.Add("LCID", typeof(int));
                Columns.Add("CurrencySymbol", typeof(string));
                Columns.Add("EnglishName", typeof(string));
                Columns.Add("Display", typeof(string));
                Columns.Add("PositivePattern", typeof(int));
                Columns.Add("NegativePattern", typeof(int));
                Columns.Add("Note", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            public CurrencyInfoRow AddCurrencyInfoRow(int displayOrder, int lcid, string currencySymbol, string englishName,
                string display, int positivePattern, int negativePattern, string note)
            {
                CurrencyInfoRow row = (CurrencyInfoRow)NewRow();
                row.ItemArray = new object[] { null, displayOrder, lcid, currencySymbol, englishName, display, positivePattern, negativePattern, note };
                Rows.Add(row);
                return row;
            }

            public CurrencyInfoRow FindByID(int id)
            {
                return (CurrencyInfoRow)Rows.Find(id);
            }

            protected override DataTable CreateInstance()
            {
                return new CurrencyInfoDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(CurrencyInfoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CurrencyInfoRow(builder);
            }
        }

        public class CurrencyInfoRow : DataRow
        {
            internal CurrencyInfoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ID { get { return (int)this["ID"]; } }
            public int DisplayOrder { get { return (int)this["DisplayOrder"]; } }
            public int LCID { get { return (int)this["LCID"]; } }
            public string CurrencySymbol { get { return (string)this["CurrencySymbol"]; } }
            public int PositivePattern { get { return (int)this["PositivePattern"]; } }
            public int NegativePattern { get { return (int)this["NegativePattern"]; } }
        }

        public class SamplesDataTable : DataTable
        {
            public SamplesDataTable() : base("Samples")
            {
                Columns.Add("Category", typeof(int));
                Columns.Add("Seq", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Sample", typeof(string));
                Columns.Add("Format", typeof(string));
            }

            public int Count { get { return Rows.Count; } }

            public SamplesRow AddSamplesRow(int category, int seq, string name, string sample, string format)
            {
                SamplesRow row = (SamplesRow)NewRow();
                row.ItemArray = new object[] { category, seq, name, sample, format };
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
            public int Seq { get { return (int)this["Seq"]; } }
        }
    }
}
