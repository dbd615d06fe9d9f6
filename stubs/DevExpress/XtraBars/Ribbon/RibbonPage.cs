// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPage: a page (tab) of a ribbon, made of groups.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        string text;
        bool visible = true;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; }
        public string Text { get { return text; } set { text = value; Ribbon?.Rebuild(); } }
        public bool Visible { get { return visible; } set { visible = value; Ribbon?.Rebuild(); } }

        internal RibbonControl Ribbon { get; set; }
    }
}
