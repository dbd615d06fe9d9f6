/*
 * Defines a DevExpress popup container editor whose closed box can show a colour swatch, a pattern
 * swatch or a dashed-line sample in place of text. The control holds the colour, pattern and dash
 * settings. The view info passes these to painting, falling back to defaults when its owner is
 * another control type. The painter reads them through the view info to decide what to draw.
 * Registration with EditorRegistrationInfo ties the type name to the control, repository item,
 * view info and painter, and both static constructors trigger it before the types are used.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;
using System.Windows.Forms;
using NewGantt;

namespace Wizard2004.WizardUITypes.TaskPane
{
    #region EditorClasses "PopupContainerEditEx"
    public class PopupContainerEditEx : PopupContainerEdit
    {
        /// <summary>
        /// Runs before the first instance is created, so the editor's type name is registered
        /// before the control builds its properties.
        /// </summary>
        static PopupContainerEditEx()
        {
            RepositoryItemPopupContainerEditEx.RegisterPopupContainerEditEx();
        }

        BorderDashStyle dashStyle;
        WizColor dashColor;
        WizColor color;
        PatternStyle pattern;


        public WizColor Color
        {
            get { return color; }
            // Each styled setter calls Invalidate so the box is repainted with the new value.
            set
            {
                color = value;
                Invalidate();
            }
        }

        public PatternStyle Pattern
        {
            get { return pattern; }
            set
            {
                pattern = value;
                Invalidate();
            }
        }
        /// <summary>
        /// This auto-property has no Invalidate call, so a change appears only at the next repaint.
        /// </summary>
        public bool ShowPattern
        {
            get;
            set;
        }

        public WizColor DashColor
        {
            get { return dashColor; }
            set
            {
                dashColor = value;
                Invalidate();
            }
        }

        public BorderDashStyle DashStyle
        {
            get { return dashStyle; }
            set
            {
                dashStyle = value;
                Invalidate();
            }
        }
        public bool ShowBorder
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base Properties with the extended repository item type. The as-cast yields
        /// null if the repository item is of another type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEditEx Properties
        {
            get { return base.Properties as RepositoryItemPopupContainerEditEx; }
        }
        /// <summary>
        /// Must equal RepositoryItemPopupContainerEditEx.ControlName, the name under which the
        /// editor is registered.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "PopupContainerEditEx"; }

        }
    }

    [UserRepositoryItem("RegisterPopupContainerEditEx")]
    public class RepositoryItemPopupContainerEditEx : RepositoryItemPopupContainerEdit
    {

        public const string ControlName = "PopupContainerEditEx";

        public override string EditorTypeName
        {
            get { return ControlName; }

        }
        static RepositoryItemPopupContainerEditEx()
        {
            RegisterPopupContainerEditEx();
        }
        /// <summary>
        /// Adds an EditorClassInfo linking ControlName to the control, the repository item,
        /// ContainerEditExViewInfo and a single ListEditPainter instance.
        /// </summary>
        public static void RegisterPopupContainerEditEx()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(ControlName,
                typeof(PopupContainerEditEx), typeof(RepositoryItemPopupContainerEditEx),
                typeof(ContainerEditExViewInfo), new ListEditPainter(), true));
        }
    }
    #endregion

    #region  "PopupContainerEditEx" viewInfo & Painter

    public class ContainerEditExViewInfo : DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo
    {
        /// <summary>
        /// Reads through OwnerControl on each access, so the painter sees the control's current
        /// value. For another owner type, a new default WizColor is returned.
        /// </summary>
        public WizColor Color
        {
            get {
                if (OwnerControl is PopupContainerEditEx)
                    return ((PopupContainerEditEx)OwnerControl).Color;
                return new WizColor();
            }
        }
        public PatternStyle Pattern
        {
            get
            {
                if (OwnerControl is PopupContainerEditEx)
                    return ((PopupContainerEditEx)OwnerControl).Pattern;
                return new PatternStyle();
            }
        }
        /// <summary>
        /// False unless the owner is a PopupContainerEditEx with the flag set.
        /// </summary>
        public bool ShowPattern
        {
            get
            {
                return (OwnerControl is PopupContainerEditEx && ((PopupContainerEditEx)OwnerControl).ShowPattern);
            }
        }
        public WizColor DashColor
        {
            get
            {
                if (OwnerControl is PopupContainerEditEx)
                    return ((PopupContainerEditEx)OwnerControl).DashColor;
                return new WizColor();
            }
        }
        /// <summary>
        /// Defaults to Solid when the owner isn't a PopupContainerEditEx.
        /// </summary>
        public BorderDashStyle DashStyle
        {
            get
            {
                if (OwnerControl is PopupContainerEditEx)
                    return ((PopupContainerEditEx)OwnerControl).DashStyle;
                return NewGantt.BorderDashStyle.Solid;
            }
        }
        public bool ShowBorder
        {
            get
            {
                return (OwnerControl is PopupContainerEditEx && ((PopupContainerEditEx)OwnerControl).ShowBorder);
            }
        }

        public ContainerEditExViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
    }

    public class ListEditPainter : DevExpress.XtraEditors.Drawing.ButtonEditPainter
    {

        /// <summary>
        /// Replaces text drawing with the first matching case: pattern mode, then the dashed-border
        /// sample, then a plain colour swatch, then base text drawing. Any exception while painting
        /// is swallowed by the empty catch.
        /// </summary>
        protected override void DrawText(ControlGraphicsInfoArgs info)
        {
            try
            {
            // For any other view info nothing is drawn, not even the base text.
            if (info != null && info.ViewInfo is ContainerEditExViewInfo)
            {
                ContainerEditExViewInfo vi = info.ViewInfo as ContainerEditExViewInfo;
                WizColor color = vi.Color;
                PatternStyle patterne = vi.Pattern;
                bool showPat = vi.ShowPattern;
                WizColor dashColor = vi.DashColor;
                BorderDashStyle dashStyle = vi.DashStyle;
                bool showBorder = vi.ShowBorder;

                Rectangle rec = vi.MaskBoxRect;
                
                // Shrinking by one keeps the outline inside the mask box, because DrawRectangle
                // covers width plus one pixels. A 100x20 box becomes 99x19, whose outline spans
                // exactly 100 by 20 pixels.
                rec.Height -= 1;
                rec.Width -= 1;
                // The border sample applies only when the editor has no display text and its dash
                // style isn't None. Otherwise painting falls through to the later cases.
                showBorder &= (string.IsNullOrEmpty(info.ViewInfo.DisplayText) && dashStyle != BorderDashStyle.None);
                Graphics graph = info.Graphics;
                if (showPat)
                {
                    
                    if (color != null)
                    {
                        // Without a pattern the swatch is a plain fill. The brush is disposed when
                        // the using block exits, including on the early return.
                        using (Brush brush = patterne == null ? new SolidBrush(color.Color) : patterne.GetBrush(color))
                        {
                            info.Graphics.FillRectangle(brush, rec);
                            info.Graphics.DrawRectangle(Pens.Gray, rec);
                            if (vi.DrawFocusRect)
                                DrawFocusRect(info);
                            return;
                        }
                            
                    }
                    // With no colour, the box is cleared to the window background and the NullText
                    // is drawn centred.
                    using (Brush transparent = new SolidBrush(System.Drawing.SystemColors.Window))
                    {
                        graph.FillRectangle(transparent, rec);
                    }
                    if (vi.DrawFocusRect)
                        DrawFocusRect(info);
                    using (Brush s = new SolidBrush(SystemColors.WindowText))
                    {
                        StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        graph.DrawString(vi.OwnerEdit.Properties.NullText, vi.OwnerEdit.Font, s, vi.MaskBoxRect, sf);
                    }
                    return;
                }
                if (showBorder)
                {

                    // With no dash colour nothing is drawn, yet the method still returns, so
                    // neither text nor swatch appears.
                    if (dashColor != null)
                    {
                        Pen pen = new Pen(dashColor.Color);
                        pen.Width = 3;
                        // The cast relies on BorderDashStyle values matching
                        // System.Drawing.Drawing2D.DashStyle numerically.
                        pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)dashStyle;
                        // A near-white line would vanish against a white box, so a light grey
                        // background is filled first. For example, RGB(255,255,252) gets the grey
                        // fill, while RGB(255,255,240) fails the B test and does not.
                        if (dashColor.Color.R > 250 && dashColor.Color.G > 250 && dashColor.Color.B > 250)
                            info.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro), rec);
                        info.Graphics.DrawLine(pen, rec.X + 4, rec.Height / 2 + rec.X, rec.Width - 2, rec.Height / 2 + rec.X);
                        //paint the focus rectangle if it was originally drawn
                        if (vi.DrawFocusRect)
                            DrawFocusRect(info);
                    }
                    return;
                }
                // Draws a plain colour swatch with a grey outline. Unlike the other cases, no
                // focus rectangle is drawn here.
                if (color != null)
                {
                    info.Graphics.FillRectangle(new SolidBrush(color.Color), rec);
                    info.Graphics.DrawRectangle(Pens.Gray, rec);
                    return;
                }
                // Reached only when pattern mode and the border sample don't apply and the colour
                // is null, so the ordinary text is drawn.
                base.DrawText(info);
            }
            }
            catch
            {
            }
        }
    }
    #endregion
}
