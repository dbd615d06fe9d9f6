/*
 * Applies formatting commands to the chart's current selection. Each public method walks the
 * selected objects and filters them by type, or resolves a label through GetLabel, skipping
 * objects that don't match. It then changes an appearance, label font, orientation, alignment,
 * wrapping or placement. Most methods go through SelectedObjects.GetUniqueObjects().
 * PlaceSelectedLabels and SetWrapSelectedLabels iterate SelectedObjects directly and act only on
 * objects that are themselves WizLabel instances.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Wizard2004;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using System.Linq;
using Vector = System.Windows.Vector;
using Point = System.Windows.Point;
using Debug = System.Diagnostics.Debug;
using Timeline = NewGantt.Timeline;


namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        /// <summary>
        /// Sets StartTip on the TimelineAppearance of every selected Timeline; other selected
        /// objects are left unchanged.
        /// </summary>
        public void SetStartTipInSelectedObjects(bool tip)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is Timeline)
                    ((o as Timeline).Appearance as TimelineAppearance).StartTip = tip;
            }
        }

        /// <summary>
        /// Same as SetStartTipInSelectedObjects but for the EndTip flag.
        /// </summary>
        public void SetEndTipInSelectedObjects(bool tip)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is Timeline)
                    ((o as Timeline).Appearance as TimelineAppearance).EndTip = tip;
            }
        }

        /// <summary>
        /// Selected objects that are not IAppearance are skipped, and a value that is not a
        /// WizColor is passed on as null.
        /// </summary>
        public void ChangeBorderColor(object c)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is IAppearance)
                    (o as IAppearance).Appearance.BorderColor = c as WizColor;
            }
        }

        /// <summary>
        /// Only IAppearance objects with a resolvable label are rotated; others are skipped.
        /// </summary>
        public void SetTextVertical()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is IAppearance)
                {
                    IWizLabel label = GetLabel(o);
                    if (label == null)
                        continue;
                    // Rotates to -90 first, and UpdateContentAlighment later tests for exactly -90
                    // to remap alignments for vertical text.
                    label.Rotate(-90, this, true);
                    // Objects that are ILabel set their own vertical orientation; for any other
                    // object the label's content and line alignment are set directly to MiddleLeft
                    // and Center.
                    if (o as ILabel != null)
                        (o as ILabel).SetLabelOrientation(TextOrientation.Vertical);
                    else
                    {
                        label.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                        label.LineAlignment = TextAlignment.Center;
                    }

                    // Applied in both branches, so the text alignment ends up Center whichever
                    // path was taken.
                    label.SetTextAlignment(TextAlignment.Center);
                }
            }
        }



        public void SetTextHorizontal()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is IAppearance)
                {
                    IWizLabel label = GetLabel(o);
                    if (label == null)
                        continue;

                    // Rotation 0 is the horizontal state that SetTextVertical's -90 is undone to.
                    label.Rotate(0, this, true);

                    if (o as ILabel != null)
                        (o as ILabel).SetLabelOrientation(TextOrientation.Horizontal);
                    else
                    {
                        // Non-ILabel objects get MiddleCenter here, where the vertical case uses
                        // MiddleLeft.
                        label.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        label.LineAlignment = TextAlignment.Center;
                    }

                    label.SetTextAlignment(TextAlignment.Center);
                }
            }
        }

        /// <summary>
        /// Only DateShading objects are changed; OnTheFront takes the passed flag.
        /// </summary>
        public void SetShadingFront(bool front)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                DateShading shading = o as DateShading;
                if (shading == null)
                    continue;
                shading.OnTheFront = front;
            }
        }

        public void SetBorderWidth(float w)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                // Border width is changed only for timelines drawn as Bar or Process; timelines of
                // other styles and non-timeline objects keep their width.
                if (o is Timeline && ((o as Timeline).Style == TimelineStyle.Bar || (o as Timeline).Style == TimelineStyle.Process))
                {
                    (o as Timeline).Appearance.BorderWidth = w;
                }
            }
        }

        public void SetLineDefaultStyleAlt(bool altStyle)
        {
            // ForEach is an extension over the filtered sequence; true maps to
            // AppearanceStyle.Alternative and false to Default.
            SelectedObjects.GetUniqueObjects().Where(o => o is ITimeLinesAreaItem)
                .Select(o => o as ITimeLinesAreaItem).ForEach(o =>
                {
                    o.SetAppearanceStyle(altStyle ? AppearanceStyle.Alternative : AppearanceStyle.Default);
                });

        }

        /// <summary>
        /// Clears IsCustomized on every selected IAppearance object's appearance; nothing else
        /// about the appearance is set here.
        /// </summary>
        public void ResetToDefaultStyle()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                if (o is IAppearance)
                {
                    (o as IAppearance).Appearance.IsCustomized = false;
                }
            }
        }

        /// <summary>
        /// Iterates SelectedObjects rather than resolving labels with GetLabel, so only labels that
        /// are selected themselves are auto-placed.
        /// </summary>
        public void PlaceSelectedLabels()
        {
            foreach (IHSelectable o in SelectedObjects)
            {
                if (o is WizLabel)
                    (o as WizLabel).AutoPlace();
            }
        }

        public void ResetSelectedLabels()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                // For time period labels the text is rebuilt from the cell's value through its
                // parent's Format, replacing any edited text before the rotation and placement are
                // reset.
                if (label.LabelType == LabelTypeEnum.Time_Period_Label)
                {
                    DateCell cell = label.Parent as DateCell;
                    cell.FormattedText = cell.Parent.Format(cell.Value);
                    label.Text = cell.FormattedText;
                }
                // Rotation, kept text and placement are reset in that order, so AutoPlace runs on
                // the label once its text and rotation are back to their reset state.
                label.Rotate(0, this, true);
                label.RestoreKeepText();
                label.AutoPlace();
                // Only a parent that implements ILabel has its alignment reset; other parents are
                // left as they are.
                var parentLabel = label.Parent as ILabel;
                if (parentLabel != null)
                {
                    parentLabel.ResetLabelAlignment();
                }
            }
        }




        /// <summary>
        /// Like PlaceSelectedLabels, this acts only on WizLabel objects found directly in the
        /// selection.
        /// </summary>
        public void SetWrapSelectedLabels(bool wrap)
        {
            foreach (IHSelectable o in SelectedObjects)
            {
                if (o is WizLabel)
                {
                    WizLabel wizLabel = o as WizLabel;
                    wizLabel.WordWrap = wrap;
                    // WordWrapManual is always the opposite of WordWrap; for example wrap = false
                    // gives WordWrap false, WordWrapManual true, and the label's carriage returns
                    // are removed.
                    wizLabel.WordWrapManual = !wrap;
                    if (wrap == false)
                    {
                        wizLabel.RemoveCarriageReturn();
                    }
                }
            }
        }

        public void FontNameChanged(string fontName)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;

                label.SetFontFamily(fontName);
            }
        }

        public void AsianFontNameChanged(string fontName)
        {
            // Every unique selected object is passed on; unlike FontNameChanged there is no null
            // check on the label before the call.
            SelectedObjects.GetUniqueObjects().ForEach(o => SetAsianFontName(o, fontName));
        }

        private void SetAsianFontName(IHSelectable obj, string fontName)
        {
            GetLabel(obj).SetCJKVFontFamily(fontName);
        }

        /// <summary>
        /// True adds the Bold flag through AddFontStyle and false removes it through
        /// RemoveFontStyle; the italic and underline methods below follow the same pattern.
        /// </summary>
        public void SetSelectedLabelsBold(bool bold)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                if (bold)
                {
                    label.AddFontStyle(System.Drawing.FontStyle.Bold);
                }
                else
                {
                    label.RemoveFontStyle(System.Drawing.FontStyle.Bold);
                }

            }
        }

        public void SetSelectedLabelsItalic(bool italic)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                if (italic)
                {
                    label.AddFontStyle(System.Drawing.FontStyle.Italic);
                }
                else
                {
                    label.RemoveFontStyle(System.Drawing.FontStyle.Italic);
                }
            }
        }

        public void SetSelectedLabelsUnderline(bool underline)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                if (underline)
                {
                    label.AddFontStyle(System.Drawing.FontStyle.Underline);
                }
                else
                {
                    label.RemoveFontStyle(System.Drawing.FontStyle.Underline);
                }
            }
        }

        /// <summary>
        /// The same size is given to every resolved label, whatever each label's current size is.
        /// </summary>
        public void SetSelectedLabeFontSize(float sizeFont)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                label.SetFontSize(sizeFont);
            }
        }

        /// <summary>
        /// Steps each label's size by one from its own current value, so labels at 10 and 12 become
        /// 11 and 13.
        /// </summary>
        public void IncreaseFontSize()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label != null)
                {
                    label.SetFontSize(label.FontSize + 1);
                }
            }
        }

        public void DecreaseFontSize()
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                // The size is passed as FontSize - 1 without any clamping here, so 8 becomes 7 and
                // any limit is left to SetFontSize.
                label.SetFontSize(label.FontSize - 1);
            }
        }

        /// <summary>
        /// Left, Right and Center also set the text alignment; Top, Middle and Bottom leave the
        /// text alignment as it is and only reach the parent label.
        /// </summary>
        public void UpdateContentAlighment(Alignment align)
        {
            foreach (IHSelectable o in SelectedObjects.GetUniqueObjects())
            {
                IWizLabel label = GetLabel(o);
                if (label == null)
                    continue;
                Alignment UsedAlignment = align;
                if (UsedAlignment == Alignment.Left)
                    label.SetTextAlignment(TextAlignment.Left);
                else if (UsedAlignment == Alignment.Right)
                    label.SetTextAlignment(TextAlignment.Right);
                else if (UsedAlignment == Alignment.Center)
                    label.SetTextAlignment(TextAlignment.Center);
                // A label rotated to -90 (as SetTextVertical does) gets the requested alignment
                // swapped between horizontal and vertical meanings. For example, Left becomes
                // Bottom, Right becomes Top, Top becomes Left and Center becomes Middle.
                if (label.Rotation == -90)
                {
                    if (UsedAlignment == Alignment.Left)
                        UsedAlignment = Alignment.Bottom;
                    else if (UsedAlignment == Alignment.Right)
                        UsedAlignment = Alignment.Top;
                    else if (UsedAlignment == Alignment.Center)
                        UsedAlignment = Alignment.Middle;
                    else if (UsedAlignment == Alignment.Middle)
                        UsedAlignment = Alignment.Center;
                    else if (UsedAlignment == Alignment.Top)
                        UsedAlignment = Alignment.Left;
                    else if (UsedAlignment == Alignment.Bottom)
                        UsedAlignment = Alignment.Right;
                }
                // The remapped alignment reaches only parents that implement ILabel; for other
                // labels only the text alignment set above takes effect.
                if (label.Parent is ILabel)
                {
                    (label.Parent as ILabel).UpdateLabelContentAlignment(UsedAlignment);
                }
            }
        }
    }
}
