// Stand-in for DevExpress.XtraBars.Navigation.AccordionControlElement: a header (group or item) of an accordion that expands to its content or child elements.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControlElement : Component
    {
        string text;
        bool expanded, visible = true, headerVisible = true;
        AccordionContentContainer contentContainer;

        public AccordionControlElement()
        {
            Elements = new AccordionControlElementCollection(Changed);
            Appearance.Normal.Changed += (s, e) => Changed();
        }

        public string Name { get; set; }
        public ElementStyle Style { get; set; }
        public AccordionControlElementCollection Elements { get; }
        public ElementAppearances Appearance { get; } = new ElementAppearances();
        public ElementImageOptions ImageOptions { get; } = new ElementImageOptions();

        public string Text { get { return text; } set { text = value; Changed(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool HeaderVisible { get { return headerVisible; } set { headerVisible = value; Changed(); } }
        public AccordionContentContainer ContentContainer { get { return contentContainer; } set { contentContainer = value; Changed(); } }

        /// <summary>The accordion showing the element (set when laid out).</summary>
        internal AccordionControl Owner { get; set; }

        void Changed() { Owner?.PerformLayout(); }

        /// <summary>The appearances of an element.</summary>
        public class ElementAppearances
        {
            public AppearanceObject Normal { get; } = new AppearanceObject();
        }

        /// <summary>The image settings of an element.</summary>
        public class ElementImageOptions
        {
            public DefaultBoolean AllowGlyphSkinning { get; set; }
        }
    }
}
