// Stand-in for DevExpress.XtraEditors.PanelControl: a Panel painted with its Appearance and a DevExpress border style.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>NoBorder: none; Simple/Flat/UltraFlat/HotFlat: a single line; Default/Style3D/Office2003: a sunken border.</summary>
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Default || value == BorderStyles.Style3D || value == BorderStyles.Office2003
                        ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        protected virtual void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
                BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty)
                ForeColor = Appearance.ForeColor;
            if (Appearance.HasFont)
                Font = Appearance.Font;
            if (Appearance.Options.UseImage && Appearance.Image != null)
                BackgroundImage = Appearance.Image;
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
