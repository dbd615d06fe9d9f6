// Stand-in for DevExpress.XtraEditors.BaseStyleControl: a control painted with its own Appearance (colours, font).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Copies the appearance values marked for use onto the control.</summary>
        protected virtual void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
                BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty)
                ForeColor = Appearance.ForeColor;
            if (Appearance.HasFont)
                Font = Appearance.Font;
            Invalidate();
        }
    }
}
