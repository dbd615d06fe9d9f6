// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection: the repository items a grid or bar manager owns.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : IEnumerable
    {
        readonly List<RepositoryItem> items = new List<RepositoryItem>();

        public void AddRange(RepositoryItem[] repositoryItems) { items.AddRange(repositoryItems); }

        internal int Count { get { return items.Count; } }

        internal RepositoryItem this[int index] { get { return items[index]; } }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
