// Stand-in for DevExpress.XtraEditors.Registrator.EditorClassInfoCollection: the registered editors, found by name.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfoCollection
    {
        readonly Dictionary<string, EditorClassInfo> infos = new Dictionary<string, EditorClassInfo>();

        /// <summary>Registers the editor; a later registration of the same name replaces the earlier one.</summary>
        public void Add(EditorClassInfo info) { infos[info.Name] = info; }

        internal EditorClassInfo this[string name]
        {
            get { EditorClassInfo info; return name != null && infos.TryGetValue(name, out info) ? info : null; }
        }
    }
}
