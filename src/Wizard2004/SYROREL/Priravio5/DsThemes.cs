using System;
using System.Data;

namespace SYROREL.Priravio5
{
    /// <summary>
    /// The theme list of the settings pages: table Themes with a row per theme (GroupNo, GroupName,
    /// Name = key, Visible, Default, Path, Order).
    /// </summary>
    public class DsThemes : DataSet
    {
        public DsThemes()
        {
            Themes = new ThemesDataTable();
            Tables.Add(Themes);
        }

        public ThemesDataTable Themes { get; private set; }

        public class ThemesDataTable : DataTable, System.Collections.IEnumerable
        {
            public ThemesDataTable() : base("Themes")
            {
                Columns.Add("GroupNo", typeof(int));
                Columns.Add("GroupName", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Visible", typeof(bool));
                Columns.Add("Default", typeof(bool));
                Columns.Add("Path", typeof(string));
                Columns.Add("Order", typeof(int));
                PrimaryKey = new DataColumn[] { Columns["Name"] };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ThemesRow AddThemesRow(int groupNo, string groupName, string name, bool visible, bool isDefault, string path)
            {
                return AddThemesRow(groupNo, groupName, name, visible, isDefault, path, Rows.Count);
            }

            public ThemesRow AddThemesRow(int groupNo, string groupName, string name, bool visible, bool isDefault, string path, int order)
            {
                ThemesRow row = (ThemesRow)NewRow();
                row.ItemArray = new object[] { groupNo, groupName, name, visible, isDefault, path, order };
                Rows.Add(row);
                return row;
            }

            public ThemesRow FindByName(string name)
            {
                return (ThemesRow)Rows.Find(name);
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(ThemesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ThemesRow(builder);
            }
        }

        public class ThemesRow : DataRow
        {
            internal ThemesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int GroupNo { get { return (int)this["GroupNo"]; } set { this["GroupNo"] = value; } }
            public string GroupName { get { return (string)this["GroupName"]; } set { this["GroupName"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public bool Visible { get { return (bool)this["Visible"]; } set { this["Visible"] = value; } }
            public bool Default { get { return (bool)this["Default"]; } set { this["Default"] = value; } }
            public string Path { get { return (string)this["Path"]; } set { this["Path"] = value; } }
        }
    }
}
