// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemFontEdit: a combo box listing the installed font families.
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            using (var fonts = new InstalledFontCollection())
                Items.AddRange(fonts.Families.Select(f => (object)f.Name).ToArray());
        }
    }
}
