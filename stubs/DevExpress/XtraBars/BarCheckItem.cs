// Stand-in for DevExpress.XtraBars.BarCheckItem: a bar item that toggles its check mark when clicked.
namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarBaseButtonItem
    {
        public bool Checked { get { return Down; } set { Down = value; } }

        public bool BindableChecked { get { return Down; } set { Down = value; } }

        internal override bool TogglesOnClick { get { return true; } }
    }
}
