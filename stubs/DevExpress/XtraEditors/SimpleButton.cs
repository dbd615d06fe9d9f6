// Stand-in for DevExpress.XtraEditors.SimpleButton: a Button with an Appearance, an image location and a look and feel.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        ImageLocation imageLocation;
        SuperToolTip superTip;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => {
                if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
                    BackColor = Appearance.BackColor;
                if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty)
                    ForeColor = Appearance.ForeColor;
                if (Appearance.HasFont)
                    Font = Appearance.Font;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Where the image sits; MiddleCenter shows the image alone.</summary>
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set {
                imageLocation = value;
                switch (value) {
                    case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.TopRight: ImageAlign = ContentAlignment.TopRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        /// <summary>The tool tip shown over the button.</summary>
        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; ToolTipController.Shared.SetToolTip(this, value?.ToText()); }
        }
    }
}
