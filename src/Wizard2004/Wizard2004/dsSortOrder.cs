using System;
using System.Data;

namespace Wizard2004
{
    /// <summary>
    /// The data of the custom-sort grid: table Order with a row per bar or series (Name, DisplayOrder,
    /// Selected, ObjectData = the bar or series).
    /// </summary>
    public class dsSortOrder : DataSet
    {
        public dsSortOrder()
        {
            Order = new OrderDataTable();
            Tables.Add(Order);
        }

        public OrderDataTable Order { get; private set; }

        public class OrderDataTable : DataTable, System.Collections.IEnumerable
        {
            public OrderDataTable() : base("Order")
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("DisplayOrder", typeof(int));
                Columns.Add("Selected", typeof(bool));
                Columns.Add("ObjectData", typeof(object));
            }

            public OrderRow AddOrderRow(string name, int displayOrder, bool selected, object objectData)
            {
                OrderRow row = (OrderRow)NewRow();
                row.ItemArray = new object[] { name, displayOrder, selected, objectData };
                Rows.Add(row);
                return row;
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(OrderRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderRow(builder);
            }
        }

        public class OrderRow : DataRow
        {
            internal OrderRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int DisplayOrder
            {
                get { return (int)this["DisplayOrder"]; }
                set { this["DisplayOrder"] = value; }
            }

            public object ObjectData
            {
                get { return this["ObjectData"]; }
                set { this["ObjectData"] = value; }
            }
        }
    }
}
