// Stand-in for DevExpress.XtraEditors.XtraForm: a Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
