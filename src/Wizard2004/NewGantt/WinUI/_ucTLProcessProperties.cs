/*
 * Binds a set of editors to either a single default appearance or the current selection of chart
 * items, and writes each edit back to whichever of the two is active. Setting Value routes later
 * edits to that appearance and raises ValueChanged, while SetControls loads a merged view of the
 * selected items. When defaultAppearance is null, edits go to every selected item and raise
 * Changed, after which the style controls are re-read from mergedAp. Every load sets the init flag
 * first, so the editors' change events do not echo programmatic updates back into the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;
using System.ComponentModel;

namespace NewGantt.WinUI
{
    public partial class _ucTLProcessProperties : UserControl
    {
        /// <summary>
        /// Raised while controls are filled from code; every handler returns early while it is
        /// true.
        /// </summary>
        bool init;

        /// <summary>
        /// Decides whether the height spinner, its caption and its unit label are visible; it is
        /// applied on each load.
        /// </summary>
        public bool ShowHeight { get; set; }

        public string ElementName { get { return uxElementName.Text; } set { uxElementName.Text = value; } }

        /// <summary>
        /// Null when there is no default appearance or it is not a TimelineAppearance, which makes
        /// the tip and height editors do nothing in default mode.
        /// </summary>
        protected TimelineAppearance TLAppearance { get { return defaultAppearance as TimelineAppearance; } }

        /// <summary>
        /// Holds only the selected objects that implement IAppearance; rebuilt by each SetControls
        /// call.
        /// </summary>
        List<IAppearance> selectedObjects;
        /// <summary>
        /// Merged values of the selection, where a null nullable member means no single value to
        /// show.
        /// </summary>
        AppearanceMerged mergedAp { get; set; }
        protected Appearance defaultAppearance;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Appearance Value
        {
            // Non-null means default mode: the handlers then edit this object rather than the
            // selection.
            get { return defaultAppearance; }
            set
            {
                // The setter dereferences the new value while filling the controls, so it must not
                // be null.
                defaultAppearance = value;
                SetControlsForDefaultAppearance();
            }
        }

        public event EventHandler<EventArgs> ValueChanged;
        /// <summary>
        /// Only default mode raises this event.
        /// </summary>
        protected void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> Changed;
        /// <summary>
        /// Raised after selection edits; the custom-style and style controls are then re-read with
        /// init set, so their handlers do not write the values back.
        /// </summary>
        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, new EventArgs());
            }
            init = true;
            SetCustomStyle();
            init = false;
        }

        public _ucTLProcessProperties()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// Requires defaultAppearance to be set; the style and auto controls are hidden because
        /// only the selection handlers use them.
        /// </summary>
        public void SetControlsForDefaultAppearance()
        {
            init = true;

            uxHeighUnit.Visible = uxHeight.Visible = label1.Visible = ShowHeight;

            if (TLAppearance != null)
            {
                uxStartTip.Checked = TLAppearance.StartTip;
                uxEndTip.Checked = TLAppearance.EndTip;

                // 重新设置时间线的高度，2013.6.19
                uxHeight.EditValue = Math.Round(TLAppearance.Height * 100, 0);
            }
            uxBorderWidth.EditValue = (decimal)defaultAppearance.BorderWidth;
            uxBorderStyle.EditValue = (int)defaultAppearance.BorderDashStyle;

            uxStyleLabel.Visible = uxAppearanceStyle.Visible = uxAuto.Visible = false;

            SetDefaultAppearanceColorControls();
            init = false;
        }
         

        /// <summary>
        /// Only objects that are IAppearance are kept; for each merged value that has no value, the
        /// control keeps whatever it showed before.
        /// </summary>
        public void SetControls(List<IHSelectable> objects, AppearanceMerged ap, bool showHeight, string elementName)
        {
            init = true;

            ShowHeight = showHeight;
            ElementName = elementName;

            uxHeighUnit.Visible = uxHeight.Visible = label1.Visible = ShowHeight;

            selectedObjects = new List<IAppearance>();
            selectedObjects.AddRange(
                objects.Where(o =>
                    o is IAppearance).
                    Select(o => o as IAppearance));

            // Must be non-null: SetColorControls and the checks below dereference it.
            mergedAp = ap;

            SetColorControls();

            if (mergedAp.StartTip.HasValue)
            {
                uxStartTip.Checked = mergedAp.StartTip.Value;
            }

            if (mergedAp.EndTip.HasValue)
            {
                uxEndTip.Checked = mergedAp.EndTip.Value;
            }

            if (ShowHeight)
            {
                if (mergedAp.Height.HasValue)
                {
                    // 重新设置时间线的高度，2013.6.19
                    uxHeight.EditValue = Math.Round(mergedAp.Height.Value * 100, 0);
                }
            }

            if (mergedAp.BorderWidth.HasValue)
            {
                uxBorderWidth.EditValue = (decimal)mergedAp.BorderWidth.Value;
            }

            if (mergedAp.BorderDashStyle.HasValue)
            {
                uxBorderStyle.EditValue = (int)mergedAp.BorderDashStyle.Value;
            }

            SetCustomStyle();

            init = false;
        }

        void SetCustomStyle()
        {
            if (mergedAp != null)
            {
                // A null IsCustomized counts as customized, so the auto box is cleared.
                uxAuto.Checked = !( mergedAp.IsCustomized ?? true ) ;
                if (mergedAp.AppearanceStyle == AppearanceStyle.Round)
                {
                    uxAppearanceStyle.SelectedIndex = 1;
                    return;
                }
                if (mergedAp.AppearanceStyle == AppearanceStyle.Normal)
                {
                    uxAppearanceStyle.SelectedIndex = 0;
                    return;
                }
                // Any other style, including a mixed selection, leaves the radio group with no
                // item selected.
                uxAppearanceStyle.SelectedIndex = -1;
            }
        }

        void colorPopupProcess_ColorChanged(DevExpress.XtraBars.BarButtonItem sender, CoporPopup2.ColorChangedEventArgs e)
        {
            if (init)
            {
                return;
            }

            // In default mode the pickers are re-read from the appearance; in selection mode the
            // picker is set directly and OnChanged follows.
            if (defaultAppearance != null)
            {
                // Choosing a non-custom color clears the custom flag; a custom choice with a null
                // color changes nothing.
                if (!e.IsColorCustom)
                {
                    defaultAppearance.BackColorIsCustom = false;
                }
                else
                {
                    if (e.NewColor != null)
                    {
                        defaultAppearance.BackColor = e.NewColor;
                    }
                }
                SetDefaultAppearanceColorControls();
                OnValueChanged();
            }
            else
            {
                // Stays null unless a custom color is applied, so the picker is set to no color in
                // the non-custom case.
                WizColor color = null;
                if (!e.IsColorCustom)
                {
                    foreach (var i in selectedObjects)
                    {
                        i.Appearance.BackColorIsCustom = false; 
                    }
                }
                else
                {
                    if (e.NewColor != null)
                    {
                        color = e.NewColor;
                        foreach (var i in selectedObjects)
                        {
                            i.Appearance.BackColor = color;
                        }
                    }
                }

                uxColor.SetColor(e.IsColorCustom, color);

                OnChanged();
            }
        }

        /// <summary>
        /// Same flow as the back color handler, applied to the border color and its custom flag.
        /// </summary>
        void colorPopupBorder_ColorChanged(DevExpress.XtraBars.BarButtonItem sender, CoporPopup2.ColorChangedEventArgs e)
        {
            if (init)
            {
                return;
            }
            if (defaultAppearance != null)
            {
                if (!e.IsColorCustom)
                {
                    defaultAppearance.IsBorderColorCustom = false;
                }
                else
                {
                    if (e.NewColor != null)
                    {
                        defaultAppearance.BorderColor = e.NewColor;
                    }
                }
                SetDefaultAppearanceColorControls();
                OnValueChanged();
            }
            else
            {
                if (!e.IsColorCustom)
                {
                    foreach (var i in selectedObjects)
                    {
                        i.Appearance.IsBorderColorCustom = false; 
                    }
                }
                else
                {
                    if (e.NewColor != null)
                    {
                        foreach (var i in selectedObjects)
                        {
                            i.Appearance.BorderColor = e.NewColor;
                        }
                    }
                }

                uxBorderColor.SetColor(e.IsColorCustom, e.NewColor);

                OnChanged();
            }
        }

        /// <summary>
        /// Requires defaultAppearance to be non-null.
        /// </summary>
        void SetDefaultAppearanceColorControls()
        {
            uxColor.SetColor(defaultAppearance.BackColorIsCustom, defaultAppearance.BackColor);
            uxBorderColor.SetColor(defaultAppearance.IsBorderColorCustom, defaultAppearance.BorderColor);
        }
        /// <summary>
        /// Requires mergedAp to be non-null.
        /// </summary>
        void SetColorControls()
        {
            uxColor.SetColor(mergedAp.BackColorIsCustom, mergedAp.BackColor);
            uxBorderColor.SetColor(mergedAp.IsBorderColorCustom, mergedAp.BorderColor);
        }

        private void uxStartTip_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            // Three cases: a timeline default appearance is edited and ValueChanged raised; any
            // other default appearance is left alone; with no default appearance each selected
            // item is edited.
            if (TLAppearance != null)
            {
                TLAppearance.StartTip = uxStartTip.Checked;
                OnValueChanged();
                return;
            }
            if (defaultAppearance != null)
            {
                return;
            }
            // Each selected item's appearance is cast to TimelineAppearance, so a selection with
            // another appearance type fails here.
            foreach (var i in selectedObjects)
            {
                (i.Appearance as TimelineAppearance).StartTip = uxStartTip.Checked; 
            }

            OnChanged();
        }

        private void uxEndTip_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            if (TLAppearance != null)
            {
                TLAppearance.EndTip = uxEndTip.Checked;
                OnValueChanged();
                return;
            }
            if (defaultAppearance != null)
            {
                return;
            }
            foreach (var i in selectedObjects)
            {
                (i.Appearance as TimelineAppearance).EndTip = uxEndTip.Checked;
            }
            OnChanged();
        }

        // 修改时间线高度，2013.6.20
        private void uxHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }

            // 重新设置时间线的高度，2013.6.19
            float newValue = (float)Math.Round((decimal)uxHeight.EditValue / 100, 2);

            if (TLAppearance != null)
            {
                TLAppearance.Height = newValue;
                OnValueChanged();
                return;
            }
            if (defaultAppearance != null)
            {
                return;
            }
            foreach (var i in selectedObjects)
            {
                (i.Appearance as TimelineAppearance).Height = newValue;
            }
            OnChanged();
        }

        private void cmbBorderDashStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }

            // The combo's edit value is the integer form of BorderDashStyle, matching what the
            // load methods write into it.
            BorderDashStyle newStyle = (BorderDashStyle)uxBorderStyle.EditValue;
            if (defaultAppearance != null)
            {
                // ValueChanged is raised only when the style actually differs.
                if (defaultAppearance.BorderDashStyle != newStyle)
                {
                    defaultAppearance.BorderDashStyle = newStyle;
                    OnValueChanged();
                }
            }
            else
            {
                foreach (var i in selectedObjects)
                {
                    if (i.Appearance.BorderDashStyle != newStyle)
                    {
                        i.Appearance.BorderDashStyle = newStyle; 
                    }
                }
                OnChanged();
            }
        }

        private void cmbBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            // Rounded to two decimals before comparing, so each appearance is written only when
            // its width differs.
            float newValue = (float)Math.Round((decimal)uxBorderWidth.EditValue,2);
            if (defaultAppearance != null)
            {
                if (defaultAppearance.BorderWidth != newValue)
                {
                    defaultAppearance.BorderWidth = newValue;
                    OnValueChanged();
                }
            }
            else
            {
                foreach (var i in selectedObjects)
                {
                    if (i.Appearance.BorderWidth != newValue) 
                    {
                        i.Appearance.BorderWidth = newValue; 
                    }
                }
            }
            // Runs in both modes, after the default-mode check as well as after the selection
            // loop.
            OnChanged();
        }

        private void uxAppearanceStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            // Index 1 means Round; any other index, including -1, applies Normal to each selected
            // item, which must be a SelectableRectWithLabel.
            foreach (var i in selectedObjects)
            {
                (i as SelectableRectWithLabel).SetAppearanceStyle(uxAppearanceStyle.SelectedIndex == 1 ? AppearanceStyle.Round : AppearanceStyle.Normal);
            }
            OnChanged();
        }

        private void uxAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
            {
                return;
            }
            // A checked auto box marks each selected item as not customized.
            foreach (var i in selectedObjects)
            {
                (i as SelectableRectWithLabel).Appearance.IsCustomized = !uxAuto.Checked;
            }
            OnChanged();
        }


    }
}
