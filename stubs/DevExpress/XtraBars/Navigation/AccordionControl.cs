// Stand-in for DevExpress.XtraBars.Navigation.AccordionControl: a scrolling stack of element headers, each expanding to its content container.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControl : Panel, ISupportInitialize
    {
        const int HeaderHeight = 24;
        readonly Dictionary<AccordionControlElement, Label> headers = new Dictionary<AccordionControlElement, Label>();
        bool laying;

        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(PerformLayout);
            AutoScroll = true;
            Appearance.AccordionControl.Changed += (s, e) => {
                if (Appearance.AccordionControl.Options.UseBackColor)
                    BackColor = Appearance.AccordionControl.BackColor;
            };
        }

        public AccordionControlElementCollection Elements { get; }
        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public AnimationType AnimationType { get; set; }
        public ExpandElementMode ExpandElementMode { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }

        public void BeginInit() { }

        public void EndInit() { PerformLayout(); }

        /// <summary>Stacks the visible headers and the content of expanded elements from the top.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!laying && Elements != null) {
                laying = true;
                try {
                    int y = AutoScrollPosition.Y;
                    foreach (AccordionControlElement element in Elements)
                        y = Place(element, y, true);
                }
                finally {
                    laying = false;
                }
            }
            base.OnLayout(levent);
        }

        int Place(AccordionControlElement element, int y, bool shown)
        {
            element.Owner = this;
            shown &= element.Visible;
            Label header = GetHeader(element);
            header.Visible = shown && element.HeaderVisible;
            if (header.Visible) {
                header.Text = element.Text;
                header.ForeColor = element.Appearance.Normal.Options.UseForeColor ? element.Appearance.Normal.ForeColor : ForeColor;
                header.SetBounds(0, y, ClientSize.Width, HeaderHeight);
                y += HeaderHeight;
            }
            bool open = shown && (element.Expanded || !element.HeaderVisible);
            AccordionContentContainer content = element.ContentContainer;
            if (content != null) {
                if (content.Parent != this)
                    Controls.Add(content);
                content.Visible = open;
                if (open) {
                    content.SetBounds(0, y, ClientSize.Width, content.Height);
                    y += content.Height;
                }
            }
            foreach (AccordionControlElement child in element.Elements)
                y = Place(child, y, open);
            return y;
        }

        Label GetHeader(AccordionControlElement element)
        {
            Label header;
            if (!headers.TryGetValue(element, out header)) {
                header = new Label { TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold), Cursor = Cursors.Hand };
                header.Click += (s, e) => element.Expanded = !element.Expanded;
                headers.Add(element, header);
                Controls.Add(header);
            }
            return header;
        }
    }
}
