// Stand-in for DevExpress.XtraGrid.StyleFormatConditionCollection: the format conditions of a grid view.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    public class StyleFormatConditionCollection : IEnumerable
    {
        readonly List<StyleFormatCondition> conditions = new List<StyleFormatCondition>();

        public void AddRange(StyleFormatCondition[] items) { conditions.AddRange(items); }

        public IEnumerator GetEnumerator() { return conditions.GetEnumerator(); }
    }
}
