// Stand-in for DevExpress.Utils.SuperToolTip: a tool tip made of a title and text entries.
using System;
using System.Linq;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        /// <summary>Replaces the entries with the title of the arguments (none when it is empty).</summary>
        public void Setup(SuperToolTipSetupArgs info)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(info.Title.Text))
                Items.Add(new ToolTipTitleItem { Text = info.Title.Text });
        }

        /// <summary>The tool tip as plain text, one line per entry, for a WinForms ToolTip.</summary>
        internal string ToText()
        {
            return string.Join(Environment.NewLine, Items.Cast<BaseToolTipItem>().Select(i => i.GetText()).Where(t => t.Length > 0));
        }
    }
}
