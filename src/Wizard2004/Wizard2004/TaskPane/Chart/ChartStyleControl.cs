/*
 * Edits the style settings of a chart policy from a task pane: palettes, axes, spreadsheet colors,
 * line styles, background, border, segment links, gridlines, quadrant lines, default fonts and
 * segment borders. SetControls reads the policy returned by ChartPolicyForEdit into the controls
 * and hides the groups that do not apply to the policy's type. Event handlers write user edits
 * back to the policy, some directly and some through controller menu commands, and then raise
 * OnValueChanged. Two things separate user edits from programmatic refreshes: the inherited
 * initializing flag, and each editor's IsModified. Several handlers set initializing while they
 * update sibling controls, so the siblings' handlers return early. The palette list is rebuilt
 * lazily from ChartColorStyles on the next SetControls after it is marked dirty.
 */
using System;
using System.ComponentModel;
using SYROREL.Utils.Debugging;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004.TaskPane.AdornmentLines;
using Wizard2004;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane.Chart
{
    public partial class ChartStyleControl : BaseValueChangedControl
    {
        /// <summary>
        /// Dirty flag for the palette combo. The PaletteForDisplay and ChartColorStyles setters and
        /// uxColor_EditValueChanged set it. SetControls clears it and calls InitColorStyle, so the
        /// item list is rebuilt once per change rather than on every refresh.
        /// </summary>
        bool doInitColorStyle;
        /// <summary>
        /// Read by SetPalette. When the policy's PaletteName is not "Default", the Default_Palette
        /// shades item is still selected if this value equals Resources.Default_Palette.
        /// </summary>
        string paletteForDisplay;
        /// <summary>
        /// The chart the pane edits.
        /// </summary>
        private IChartPolicy ChartPolicyForEdit { get { return fb; } }

        /// <summary>
        /// Each SortedList supplies one combo item. InitColorStyle reads only its first pair, which
        /// is the lowest key, together with its bitmap. Keys have the form prefix%description,
        /// split on NameSeparator.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.SortedList<string, Bitmap>> chartColorStyles;

        /// <summary>
        /// Signature of ExecuteCommand. uxColor_EditValueChanged passes it the selected item's
        /// Value, which is the full palette key including its prefix.
        /// </summary>
        public delegate void ExecteCommandDelegate(object command);

        /// <summary>
        /// Back color given to a font combo whose stored font family is not installed. Color.Empty
        /// undoes it.
        /// </summary>
        Color fontWarningHighlight = Color.LightCoral;

        /// <summary>
        /// Splits a palette key in two. For a key such as "ShadesPalettes%Blue", SetPalette
        /// switches on "ShadesPalettes" and the list shows "Blue".
        /// </summary>
        public const char NameSeparator = '%';

        /// <summary>
        /// Cached in SetControls from the policy's type, so the spreadsheet checkbox handler can
        /// tell whether the command applies to the current chart.
        /// </summary>
        bool chartUseColorsFromSpreadsheet;
        /// <summary>
        /// When null, choosing a palette executes nothing and adds no undo entry, but the handler
        /// still marks the list dirty and re-applies the policy.
        /// </summary>
        public ChartStyleControl.ExecteCommandDelegate ExecuteCommand;

        /// <summary>
        /// Font names last read from or written to the policy. The font handlers compare a new
        /// selection against these, so picking the family already stored writes nothing. The
        /// Selected*FontFamily properties return them for entries marked with "?".
        /// </summary>
        private string initialWesternFontFamily;
        private string initialAsianFontFamily;
        /// <summary>
        /// Results of the installation checks made in SetDefaultFontsControls.
        /// </summary>
        private bool initialWesternFontFamilyFound;
        private bool initialAsianFontFamilyFound;

        public string PaletteForDisplay
        {
            get { return paletteForDisplay; }
            set
            {
                // The equality test keeps an unchanged palette name from forcing a needless
                // rebuild of the palette combo.
                if (paletteForDisplay != value)
                {
                    doInitColorStyle = true;
                    paletteForDisplay = value;
                }
            }
        }

        public System.Collections.Generic.List<System.Collections.Generic.SortedList<string, Bitmap>> ChartColorStyles
        {
            get { return chartColorStyles; }
            set
            {
                // Any assignment marks the list dirty, even assigning the same list instance
                // again.
                doInitColorStyle = true;
                chartColorStyles = value;
            }
        }

        public ChartStyleControl()
        {
            // InitializeComponent comes first, because every later line uses the controls it
            // creates. It also hooks the designer-wired handlers, such as uxColor_EditValueChanged
            // and the font checkboxes.
            InitializeComponent();
            uxAxesStyle.Text = Resources.Axes;
            uxSegmentLinkStyle.Caption = Resources.Segment_Links_Style;
            uxGridLinesStyle.Caption = Resources.Gridlines_Style;
            this.uxQuadrantLinesStyle.Caption = Resources.Quadrant_Lines;

            // Localize font styling groubox.
            uxDefaultFont.Text = WizardResourceManager.String("LabelFontDialogLabel3");
            uxDefaultFont.EditValueChanged += new EventHandler(uxDefaultFont_EditValueChanged);
            uxDefaultFontAsian.Text = WizardResourceManager.String("LabelFontDialogLabel5");
            uxDefaultFontAsian.EditValueChanged += new EventHandler(uxDefaultFontAsian_EditValueChanged);
            labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
            // Border edits are forwarded as they are. The border control writes the policy itself,
            // through the ChartBorder object that SetControls hands it.
            uxBorder.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            uxUseColorFromSpreadsheet.EditValueChanged += new EventHandler(uxUseColorFromSpreadsheet_EditValueChanged);
            uxUseLineStyles.EditValueChanged += UxUseLineStyles_EditValueChanged;
            uxUseBackground.EditValueChanged += UxUseBackground_EditValueChanged;
            uxSegmentLinkStyle.ValueChanged += uxSegmentLinkStyle_ValueChanged;
            uxQuadrantLinesStyle.ValueChanged += uxQuadrantLinesStyle_ValueChanged;
            uxGridLinesStyle.ValueChanged += uxGridLinesStyle_ValueChanged;
            // The Validating hook clamps a typed width into the spin edit's range before the value
            // reaches the policy.
            ucSegmentBordersWidthSpinEdit.Properties.Validating += ucSegmentBordersWidthSpinEdit_Properties_Validating;
            ucSegmentBordersWidthSpinEdit.ValueChanged += ucSegmentBordersWidthSpinEdit_EditValueChanged;
            ucSegmentBordersColor.ValueChanged += ucSegmentBordersColor_ValueChanged;

            // The show and hide buttons are image-only, so the SuperTips are their only text.
            SuperToolTip hideBorderTT = new SuperToolTip();
            hideBorderTT.Items.Add(Resources.Hide);
            uxHideSegmentBorders.SuperTip = hideBorderTT;
            uxHideSegmentBorders.CheckedChanged += new EventHandler(uxHideSegmentBorders_CheckedChanged);
            SuperToolTip showBorderTT = new SuperToolTip();
            showBorderTT.Items.Add(Resources.Show);
            uxShowSegmentBorders.SuperTip = showBorderTT;
            uxShowSegmentBorders.CheckedChanged += new EventHandler(uxShowSegmentBorders_CheckedChanged);

            this.uxResetColors.Text = Resources.label_wmf_ResetCustomColors;
            // Resetting custom colors is left wholly to the controller command. No OnValueChanged
            // is raised here.
            this.uxResetColors.Click += delegate(object sender, EventArgs e)
            {
                CP.Controller.ResetChartCustomColors();
            };

            // Writes the picked axis color. IsModified is cleared before Auto is unchecked, so the
            // Auto handler, which acts only on IsModified, does not write IsDefault back.
            // UpdateAxesDefaultStyle(true) then applies the new default style.
            this.uxAxesColor.ValueChanged += (sender, e) =>
            {
                IAxesStyle policy = ChartPolicyForEdit as IAxesStyle;
                policy.DefaultAxisLineStyle.Color.Value = uxAxesColor.Color;
                this.uxAxesColorAuto.IsModified = false;
                this.uxAxesColorAuto.Checked = false;
                policy.UpdateAxesDefaultStyle(true);
                this.OnValueChanged();
            };
            this.uxAxesColorAuto.CheckedChanged += delegate
            {
                // Ignores programmatic checks, such as the ones in SetControls and in the color
                // and width handlers above.
                if (this.uxAxesColorAuto.IsModified)
                {
                    IAxesStyle policy = ChartPolicyForEdit as IAxesStyle;
                    policy.DefaultAxisLineStyle.Color.IsDefault = uxAxesColorAuto.Checked;
                    policy.UpdateAxesDefaultStyle(true);
                    this.OnValueChanged();
                    // Reads the color back after the update, so the combo shows the color the
                    // policy resolved for the new IsDefault state.
                    this.uxAxesColor.Color = policy.DefaultAxisLineStyle.Color.Value;
                }
            };
            // Same pattern as the color handler. ValueAsFloat gives the width that is stored in
            // the default axis line style.
            this.uxAxesWidth.EditValueChanged += (sender, e) =>
            {
                IAxesStyle policy = ChartPolicyForEdit as IAxesStyle;
                policy.DefaultAxisLineStyle.Width.Value = this.uxAxesWidth.ValueAsFloat;
                this.uxAxesWidthAuto.IsModified = false;
                this.uxAxesWidthAuto.Checked = false;
                policy.UpdateAxesDefaultStyle(true);
                this.OnValueChanged();
            };
            this.uxAxesWidthAuto.CheckedChanged += delegate
            {
                if (this.uxAxesWidthAuto.IsModified)
                {
                    IAxesStyle policy = ChartPolicyForEdit as IAxesStyle;
                    policy.DefaultAxisLineStyle.Width.IsDefault = uxAxesWidthAuto.Checked;
                    policy.UpdateAxesDefaultStyle(true);
                    this.OnValueChanged();
                    // AxisLineWidth is nullable. Null empties the editor instead of showing 0. Any
                    // other value is shown as the resolved width.
                    if (!policy.AxisLineWidth.HasValue)
                    {
                        this.uxAxesWidth.EditValue = null;
                    }
                    else
                    {
                        this.uxAxesWidth.Value = (decimal)policy.AxisLineWidth.Value;
                    }
                }
            };
        }

        #region SetControls
        /// <summary>
        /// Loads every group from the current policy and returns true. The palette list is rebuilt
        /// first, when dirty, because SetPalette selects from the combo's existing items.
        /// </summary>
        protected override bool SetControls()
        {
            if (doInitColorStyle) { doInitColorStyle = false; InitColorStyle(); }
            SetPalette();

            IAxesStyle axesStylePolicy = ChartPolicyForEdit as IAxesStyle;
            // The group is visible only when the policy implements both IAxesStyle and
            // IFormatAxes. Its values are still loaded when the policy has only IAxesStyle.
            uxAxesStyle.Visible = (axesStylePolicy != null && ChartPolicyForEdit is IFormatAxes);
            if (axesStylePolicy != null)
            {
                uxAxesColor.Color = axesStylePolicy.DefaultAxisLineStyle.Color.Value;
                this.uxAxesColorAuto.Checked = axesStylePolicy.DefaultAxisLineStyle.Color.IsDefault;
                // Mirrors the null handling of the Auto width handler, so a policy without a
                // resolved width shows an empty editor.
                if (!axesStylePolicy.AxisLineWidth.HasValue)
                {
                    this.uxAxesWidth.EditValue = null;
                }
                else
                {
                    this.uxAxesWidth.Value = (decimal)axesStylePolicy.AxisLineWidth.Value;
                }
                this.uxAxesWidthAuto.Checked = axesStylePolicy.DefaultAxisLineStyle.Width.IsDefault;
            }

            //
            // Color From Spreadsheet (Bar, Bubble or Scatter charts only)
            //
            chartUseColorsFromSpreadsheet = (ChartPolicyForEdit is BarBubbleScatterChartPolicy &&
                                             !(ChartPolicyForEdit is LineChartPolicy) &&
                                             !(ChartPolicyForEdit is PieChartPolicy) &&
                                             !(ChartPolicyForEdit is AreaChartPolicy) &&
                                             !(ChartPolicyForEdit is XYChartPolicy));
            // The type test accepts BarBubbleScatterChartPolicy types except those that are also
            // line, pie, area or XY policies. The checkbox value is read only when that test
            // passes.
            panelColorsFromSpreadsheet.Visible = chartUseColorsFromSpreadsheet;
            if (chartUseColorsFromSpreadsheet)
            {
                BarBubbleScatterChartPolicy policy = ChartPolicyForEdit as BarBubbleScatterChartPolicy;
                if (policy != null)
                {
                    uxUseColorFromSpreadsheet.Checked = policy.UseColorsFromSpreadsheet;
                }
            }

            //
            // Line Styles (Line charts only)
            //
            uxUseLineStyles.Visible = ChartPolicyForEdit is ILineChart;
            // The checkbox is shown and loaded only for ILineChart policies. For other policies it
            // keeps whatever value it had.
            if (ChartPolicyForEdit is ILineChart)
            {
                ILineChart lineChartPolicy = ChartPolicyForEdit as ILineChart;
                uxUseLineStyles.Checked = lineChartPolicy.UseLineStyles;
            }

            //
            // Background Color
            //
            uxUseBackground.Visible = ChartPolicyForEdit.ChartBackgroundColor != null;
            // A null ChartBackgroundColor hides the checkbox and leaves its previous value in
            // place.
            if (ChartPolicyForEdit.ChartBackgroundColor != null)
            {
                this.uxUseBackground.Checked = this.ChartPolicyForEdit.UseBackgroundColor;
            }

            //
            // Chart Border
            //
            this.uxBorder.Visible = ChartPolicyForEdit.ChartBorder != null;
            if (ChartPolicyForEdit.ChartBorder != null)
            {
                // Shows the border width row for Mekko, XY and bar policies. Nothing in this
                // method hides it again.
                if (ChartPolicyForEdit is BarMekkoChartPolicy || 
                    ChartPolicyForEdit is XYChartPolicy || 
                    ChartPolicyForEdit is BarChartPolicy)
                {
                    this.uxBorder.BorderWidthVisible = true;
                }

                // Passes the policy's own border object, so edits made in uxBorder apply to it
                // directly.
                this.uxBorder.Border = ChartPolicyForEdit.ChartBorder;
            }

            //
            // Segment Links
            //
            this.uxSegmentLinkStyle.Visible = ChartPolicyForEdit is ISegmentLinks;

            //
            // Gridlines
            //
            this.uxGridLinesStyle.Visible = !(ChartPolicyForEdit is MarimekkoChartPolicy || ChartPolicyForEdit is AreaChartPolicy);
            // Segment link and gridline appearances are loaded only for ILinearYAxis policies.
            // Segment links also need a BarChartPolicy, and gridlines need
            // YAxis.AreGridLinesAvailable().
            ILinearYAxis policy2 = ChartPolicyForEdit as ILinearYAxis;
            if (policy2 != null)
            {
                BarChartPolicy barPolicy = ChartPolicyForEdit as BarChartPolicy;
                if (barPolicy != null)
                {
                    this.uxSegmentLinkStyle.InitLineAppearance(barPolicy.SegmentLinksLineStyle);
                }
                if (policy2.YAxis.AreGridLinesAvailable())
                {
                    this.uxGridLinesStyle.InitLineAppearance(policy2.YAxis.GridLinesStyle);
                }
            }

            //
            // Quadrant Lines
            //
            this.uxQuadrantLinesStyle.Visible = ChartPolicyForEdit is IQuadrantLines && (ChartPolicyForEdit as IQuadrantLines).QuadrantLinesAvailable;
            // Both visibility and loading require QuadrantLinesAvailable, so the style control is
            // not filled for charts where quadrant lines cannot be shown.
            if (ChartPolicyForEdit is IQuadrantLines && (ChartPolicyForEdit as IQuadrantLines).QuadrantLinesAvailable)
            {
                this.uxQuadrantLinesStyle.InitLineAppearance((ChartPolicyForEdit as IQuadrantLines).QuadrantLinesStyle);
            }

            // Set Default Fonts
            InitDefaultFonts();

            //
            // Segment Borders (all charts except Gantt, line and scatter charts)
            //
            uxSegmentBordersGroup.Visible = !(ChartPolicyForEdit is IGanttChartPolicy || ChartPolicyForEdit is LineChartPolicy || ChartPolicyForEdit is ScatterChartPolicy);
            // The color is loaded even when the group is hidden. Auto is checked exactly when the
            // current color equals the ChartPolicy default.
            ucSegmentBordersColor.Color = ChartPolicyForEdit.SegmentBorderColor;
            autoSegmentBordersColor.Checked = ChartPolicyForEdit.SegmentBorderColor.Equals((ChartPolicyForEdit as ChartPolicy).DefaultSegmentBorderColor);
            if (ChartPolicyForEdit is BarChartPolicy)
            {
                BarChartPolicy barChartPolicy = ChartPolicyForEdit as BarChartPolicy;
                // Rounds to two decimals, so a stored 0.756 shows as 0.76. The show and hide
                // buttons are set to opposite states from the same flag. Policies that are neither
                // bar nor bubble leave these controls unchanged.
                ucSegmentBordersWidthSpinEdit.Value = Math.Round((decimal)barChartPolicy.SegmentBorderWidth, 2);
                autoSegmentBordersWidthCheckBox.Checked = barChartPolicy.IsSegmentBorderWidthDefault();
                uxHideSegmentBorders.Checked = !barChartPolicy.DrawSegmentBorders;
                uxShowSegmentBorders.Checked = barChartPolicy.DrawSegmentBorders;
            }
            else if (ChartPolicyForEdit is BubbleChartPolicy)
            {
                BubbleChartPolicy bubbleChartPolicy = ChartPolicyForEdit as BubbleChartPolicy;
                ucSegmentBordersWidthSpinEdit.Value = Math.Round((decimal)bubbleChartPolicy.BubbleBorderWidth, 2);
                autoSegmentBordersWidthCheckBox.Checked = bubbleChartPolicy.IsBorderWidthDefault();
                uxHideSegmentBorders.Checked = !bubbleChartPolicy.DrawBubbleBorder;
                uxShowSegmentBorders.Checked = bubbleChartPolicy.DrawBubbleBorder;
            }

            return true;
        }
        #endregion
        #region Palettes
        /// <summary>
        /// Rebuilds the palette combo from ChartColorStyles, one image and one item per list entry,
        /// inside BeginInit and BeginUpdate so the batch is applied once.
        /// </summary>
        private void InitColorStyle()
        {
            uxColor.Properties.SmallImages = this.colorStyleImages;

            colorStyleImages.BeginInit();
            colorStyleImages.Clear();
            uxColor.Properties.Items.BeginUpdate();
            uxColor.Properties.Items.Clear();
            // Cleared so that the rebuild is not taken for a user's palette choice in
            // uxColor_EditValueChanged.
            uxColor.IsModified = false;
            for (int i = 0; i < ChartColorStyles.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                // An empty SortedList would throw here, because Values[0] and Keys[0] need at
                // least one entry.
                Bitmap paletteImage = ChartColorStyles[i].Values[0];
                // The image size is two thirds of each bitmap, using integer division. A 90x30
                // bitmap gives 60x20, and a 100x25 bitmap gives 66x16. The property holds the size
                // computed from the last bitmap.
                colorStyleImages.ImageSize = new Size(paletteImage.Size.Width * 2 / 3, paletteImage.Size.Height * 2 / 3);
                colorStyleImages.AddImage(paletteImage);
                // Points at the image just added, so items and images stay paired by position.
                item.ImageIndex = colorStyleImages.Images.Count - 1;
                item.Description = ChartColorStyles[i].Keys[0];
                item.Value = ChartColorStyles[i].Keys[0];
                // words[1] replaces the whole-key description set above. A key with no '%' throws
                // IndexOutOfRangeException. Any text after a second '%' is dropped.
                string[] words = ChartColorStyles[i].Keys[0].Split(ChartStyleControl.NameSeparator);
                item.Description = words[1];
                uxColor.Properties.Items.Add(item);
            }
            
            // Called after all items are added, so the drop-down row count is based on the final
            // list.
            DevExExtender.SetDropDownRows(uxColor);
            colorStyleImages.EndInit();
            uxColor.Properties.Items.EndUpdate();
        }

        /// <summary>
        /// Selects the first combo item that matches the policy's ChartStyle and PaletteName.
        /// </summary>
        private void SetPalette()
        {
            DevExpress.XtraEditors.Controls.ImageComboBoxItem paletteToSelect = null;
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.uxColor.Properties.Items)
            {
                bool isSelectedItem = false;
                // Switches on the key prefix, the text before the first '%'.
                switch ((item as DevExpress.XtraEditors.Controls.ComboBoxItem).Value.ToString().Split(ChartStyleControl.NameSeparator)[0])
                {
                    // Maps descriptions to styles: Default_Palette goes with MultiColor,
                    // Black_and_White with BlackAndWhite, and any other description with
                    // MonoChromatic. For a MonoChromatic chart, the first ColorStyle item with
                    // another description wins.
                    case "ColorStyle":
                        if (item.Description == Resources.Default_Palette)
                        {
                            isSelectedItem = ChartPolicyForEdit.ChartStyle.Equals(FormatChartStyleEnum.MultiColor);
                        }
                        else if (item.Description == Resources.Black_and_White)
                        {
                            isSelectedItem = ChartPolicyForEdit.ChartStyle.Equals(FormatChartStyleEnum.BlackAndWhite);
                        }
                        else
                        {
                            isSelectedItem = ChartPolicyForEdit.ChartStyle.Equals(FormatChartStyleEnum.MonoChromatic);
                        }
                        break;
                    case "ShadesPalettes":
                        // Shades palettes can match only a MultiColor chart. Otherwise ColorStyle
                        // items carry the selection.
                        if (!ChartPolicyForEdit.ChartStyle.Equals(FormatChartStyleEnum.MultiColor))
                        {
                            isSelectedItem = false;
                        }
                        else
                        {
                            if (item.Description == Resources.Default_Palette)
                            {
                                // The Default_Palette shades item matches when the policy's
                                // PaletteName is the literal "Default", or when paletteForDisplay
                                // equals the Default_Palette resource.
                                if ((ChartPolicyForEdit as IChartPolicyBase).PaletteName == "Default")
                                {
                                    isSelectedItem = true;
                                }
                                else
                                {
                                    isSelectedItem = (paletteForDisplay == Resources.Default_Palette);
                                }
                            }
                            else
                            {
                                // Other shades items match by exact, case-sensitive comparison of
                                // their description with PaletteName.
                                isSelectedItem = (ChartPolicyForEdit as IChartPolicyBase).PaletteName == item.Description;
                            }
                        }
                        break;
                    default:
                        // Items whose prefix is neither "ColorStyle" nor "ShadesPalettes" are
                        // never selected.
                        isSelectedItem = false;
                        break;
                }

                // Matches are tested in list order, and the first one ends the loop.
                if (isSelectedItem)
                {
                    paletteToSelect = item;
                    break;
                }
            }
            // When nothing matches, paletteToSelect is still null, and assigning it clears the
            // selection.
            this.uxColor.SelectedItem = paletteToSelect;
        }

        /// <summary>
        /// Applies a palette the user picked. It is skipped during initializing, and for
        /// programmatic changes such as SetPalette's selection, which leave IsModified false.
        /// </summary>
        private void uxColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.initializing)
            {
                if (this.uxColor.IsModified)
                {
                    // Cleared before anything else, so the refresh below cannot re-enter as a user
                    // edit.
                    this.uxColor.IsModified = false;
                    if (ExecuteCommand != null)
                    {
                        ExecuteCommand((this.uxColor.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Value);
                        // The undo entry is recorded after the command runs, covering all charts.
                        Session.AddToUndoStack(this, ChartPolicyForEdit, UndoOperationEnum.AllCharts);
                    }
                    // Marks the list dirty before re-applying the policy, so the next SetControls
                    // rebuilds the items and reselects from the updated policy.
                    doInitColorStyle = true;
                    SetChartPolicy(ChartPolicyForEdit);
                }
            }
        }
        #endregion

        #region Style Controls' Events handlers
        /// <summary>
        /// Re-applies the default axes style for IAxesStyle policies. The change event is raised in
        /// every case.
        /// </summary>
        private void uxAxesStyle_ValueChanged(object sender, EventArgs e)
        {
            if (ChartPolicyForEdit is IAxesStyle)
            {
                (ChartPolicyForEdit as IAxesStyle).UpdateAxesDefaultStyle(true);
            }

            OnValueChanged();
        }
        private void uxSegmentLinkStyle_ValueChanged(object sender, EventArgs e)
        {
            // Only StackedBarChartPolicy receives segment link edits. For other policies, nothing
            // is written and no event is raised.
            StackedBarChartPolicy barPolicy = ChartPolicyForEdit as StackedBarChartPolicy;
            if (barPolicy != null)
            {
                barPolicy.SegmentLinksLineStyle = uxSegmentLinkStyle.LineStyle;
                this.OnValueChanged();
            }
        }
        private void uxQuadrantLinesStyle_ValueChanged(object sender, EventArgs e)
        {
            IQuadrantLines policy = ChartPolicyForEdit as IQuadrantLines;
            if (policy != null)
            {
                policy.QuadrantLinesStyle = uxQuadrantLinesStyle.LineStyle;
                this.OnValueChanged();
            }
        }
        private void uxGridLinesStyle_ValueChanged(object sender, EventArgs e)
        {
            // The same line style is copied to each of the Y, Y2 and X axes that the policy has
            // and that is not null. The event is raised even when none was written.
            if (ChartPolicyForEdit is ILinearYAxis && (ChartPolicyForEdit as ILinearYAxis).YAxis != null)
            {
                (ChartPolicyForEdit as ILinearYAxis).YAxis.GridLinesStyle = uxGridLinesStyle.LineStyle;
            }
            if (ChartPolicyForEdit is ILinearY2Axis && (ChartPolicyForEdit as ILinearY2Axis).Y2Axis != null)
            {
                (ChartPolicyForEdit as ILinearY2Axis).Y2Axis.GridLinesStyle = uxGridLinesStyle.LineStyle;
            }
            if (ChartPolicyForEdit is ILinearXAxis && (ChartPolicyForEdit as ILinearXAxis).XAxis != null)
            {
                (ChartPolicyForEdit as ILinearXAxis).XAxis.GridLinesStyle = uxGridLinesStyle.LineStyle;
            }

            this.OnValueChanged();
        }
        #endregion

        #region Colors
        /// <summary>
        /// The checkbox's own value is not read. The controller menu command changes the setting,
        /// and then the change event is raised.
        /// </summary>
        private void uxUseColorFromSpreadsheet_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (chartUseColorsFromSpreadsheet)
            {
                CP.Controller.MenuApplyCellColorsFromSpreadsheet();
                this.OnValueChanged();
            }
        }
        private void UxUseBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            // Like the spreadsheet checkbox, the controller command does the change, and refreshes
            // are filtered out by initializing.
            CP.Controller.MenuUseChartBackground();
            this.OnValueChanged();
        }
        private void UxUseLineStyles_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            CP.Controller.MenuUseLineStylesChecked();
            this.OnValueChanged();
        }

        /// <summary>
        /// initializing is set while Auto is unchecked, so autoSegmentBordersColor_CheckedChanged
        /// returns early instead of restoring the default color. UpdateChartColors then applies the
        /// new border color to bar or XY charts.
        /// </summary>
        private void ucSegmentBordersColor_ValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            initializing = true;
            ChartPolicyForEdit.SegmentBorderColor = ucSegmentBordersColor.Color;
            UpdateChartColors();
            autoSegmentBordersColor.Checked = false;
            initializing = false;
            OnValueChanged();
        }
        private void uxShowSegmentBorders_CheckedChanged(object sender, EventArgs e)
        {
            // Only bar and bubble policies have a border on/off flag, so other charts ignore the
            // buttons.
            if (!(ChartPolicyForEdit is BarChartPolicy) && !(ChartPolicyForEdit is BubbleChartPolicy))
            {
                return;
            }

            if (initializing)
            {
                return;
            }

            // The guard covers re-setting both buttons below, which would otherwise re-enter this
            // handler and the hide handler.
            initializing = true;
            if (ChartPolicyForEdit is BarChartPolicy)
            {
                (ChartPolicyForEdit as BarChartPolicy).DrawSegmentBorders = true;
            }
            else if (ChartPolicyForEdit is BubbleChartPolicy)
            {
                (ChartPolicyForEdit as BubbleChartPolicy).DrawBubbleBorder = true;
            }
            // Stores the policy's segment border dash style as an int in
            // WizBorder.defaultBorderStyle. The hide handler stores -1 instead.
            WizBorder.defaultBorderStyle = (int)(ChartPolicyForEdit as ChartPolicy).ChartAppearance.ChartLines.SegmentBorder.DashStyle;
            // The buttons are set explicitly to opposite states, so that clicking Show also clears
            // Hide.
            uxShowSegmentBorders.Checked = true;
            uxHideSegmentBorders.Checked = false;
            initializing = false;
            OnValueChanged();
        }
        private void uxHideSegmentBorders_CheckedChanged(object sender, EventArgs e)
        {
            if (!(ChartPolicyForEdit is BarChartPolicy) && !(ChartPolicyForEdit is BubbleChartPolicy))
            {
                return;
            }

            if (initializing)
            {
                return;
            }

            initializing = true;
            if (ChartPolicyForEdit is BarChartPolicy)
            {
                (ChartPolicyForEdit as BarChartPolicy).DrawSegmentBorders = false;
            }
            else if (ChartPolicyForEdit is BubbleChartPolicy)
            {
                (ChartPolicyForEdit as BubbleChartPolicy).DrawBubbleBorder = false;
            }
            // -1 is the value the show handler replaces with the policy's dash style.
            WizBorder.defaultBorderStyle = -1;
            uxShowSegmentBorders.Checked = false;
            uxHideSegmentBorders.Checked = true;
            initializing = false;
            OnValueChanged();
        }

        /// <summary>
        /// Sets chart colors after colors were modified. Currently only bar and XY charts are concerned.
        /// </summary>
        private void UpdateChartColors()
        {
            // BarChartPolicy is tested first. XYChartPolicy is used only when the policy is not a
            // bar policy, and other charts get no update.
            if (ChartPolicyForEdit is BarChartPolicy)
            {
                (ChartPolicyForEdit as BarChartPolicy).UpdateColors();
            }
            else if (ChartPolicyForEdit is XYChartPolicy)
            {
                (ChartPolicyForEdit as XYChartPolicy).UpdateBordersColors();
            }
        }
        #endregion

        #region Default Fonts
        /// <summary>
        /// Clears the warning and highlights, refills both font lists from the installed fonts,
        /// loads the policy's fonts, and then sizes the drop-downs.
        /// </summary>
        private void InitDefaultFonts()
        {
            // Hide warning.
            panelFontWarning.Visible = false;
            uxDefaultFont.Properties.Appearance.BackColor = Color.Empty;
            uxDefaultFontAsian.Properties.Appearance.BackColor = Color.Empty;

            // Clear lists of fonts, if any.
            uxDefaultFont.Properties.Items.Clear();
            uxDefaultFontAsian.Properties.Items.Clear();
            // Enumerate installed ANSI & Far East fonts.
            using (Graphics graphics = this.CreateGraphics())
            {
                // The lists are rebuilt on every SetControls. The Graphics used to enumerate fonts
                // is disposed by the using block.
                uxDefaultFont.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(graphics).ToArray());
                uxDefaultFontAsian.Properties.Items.AddRange(FontEnumerator.GetAsianFonts(graphics).ToArray());
            }

            // Set initial fonts.
            SetDefaultFontsControls();

            // Set dropdown rows count.
            DevExExtender.SetDropDownRows(uxDefaultFont);
            DevExExtender.SetDropDownRows(uxDefaultFontAsian);
        }

        /// <summary>
        /// Reads the font settings from the policy into the controls. IsModified is cleared before
        /// each Checked assignment, so the checkbox handlers skip these programmatic changes.
        /// </summary>
        private void SetDefaultFontsControls()
        {
            // Set Enable Asian Font.
            uxAsianEnabled.IsModified = false;
            uxAsianEnabled.Checked = (ChartPolicyForEdit as IChartPolicyBase).EnableAsianFont;

            // Set default western font.
            this.initialWesternFontFamily = (ChartPolicyForEdit as IChartPolicyBase).DefaultFontName;
            uxLatinFontIsDefault.IsModified = false;
            uxLatinFontIsDefault.Checked = (!(ChartPolicyForEdit as IChartPolicyBase).FontIsCustom);

            // Set default Asian font.
            this.initialAsianFontFamily = (ChartPolicyForEdit as IChartPolicyBase).DefaultAsianFontName;
            uxAsianFontIsDefault.IsModified = false;
            uxAsianFontIsDefault.Checked = (!(ChartPolicyForEdit as IChartPolicyBase).AsianFontIsCustom);

            // Check Western font installation.
            this.initialWesternFontFamilyFound = FontFamilySubstitution.IsFontFamilyInstalled(initialWesternFontFamily);
            string variable;
            // An installed family is shown by its localized name. A missing one is shown as its
            // stored name plus "?", for example "Foo?", and is added as an extra item so the
            // EditValue has a matching entry. The warning panel is also shown and the combo
            // highlighted.
            if (this.initialWesternFontFamilyFound)
            {
                variable = Localization.GetLocalizedFontName(this.initialWesternFontFamily);
            }
            else
            {
                variable = this.initialWesternFontFamily + "?";
                uxDefaultFont.Properties.Items.Add(variable);
                panelFontWarning.Visible = true;
                uxDefaultFont.Properties.Appearance.BackColor = fontWarningHighlight;
                labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
            }

            // Check Asian font installation.
            this.initialAsianFontFamilyFound = FontFamilySubstitution.IsFontFamilyInstalled(initialAsianFontFamily);
            string asianVariable;
            if (this.initialAsianFontFamilyFound)
            {
                asianVariable = Localization.GetLocalizedFontName(this.initialAsianFontFamily);
            }
            else
            {
                asianVariable = this.initialAsianFontFamily + "?";
                uxDefaultFontAsian.Properties.Items.Add(asianVariable);
                // The panel may already be visible from the western check. Both combos can be
                // highlighted at the same time.
                if (!panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = true;
                }
                uxDefaultFontAsian.Properties.Appearance.BackColor = fontWarningHighlight;
                labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
            }

            // Assign selected setting.
            uxDefaultFont.EditValue = variable;
            uxDefaultFontAsian.EditValue = asianVariable;

            // Set Rotate&Flip.
            uxRotateFlipJapanese.Checked = (ChartPolicyForEdit as IChartPolicyBase).RotateAndFlipAsianCharacters;
        }

        /// <summary>
        /// Returns null when nothing is selected. An entry containing "?" maps back to the stored
        /// family name, without the mark. Any other entry converts the displayed localized name
        /// back through Localization.GetAnsiFontName.
        /// </summary>
        private string SelectedWesternFontFamily
        {
            get
            {
                if (uxDefaultFont.SelectedIndex == -1)
                {
                    return null;
                }
                string selectedFontFamily = (string)uxDefaultFont.EditValue;
                if (selectedFontFamily.IndexOf('?') == -1)
                {
                    return Localization.GetAnsiFontName(selectedFontFamily);
                }
                else
                {
                    return this.initialWesternFontFamily;
                }
            }
        }
        /// <summary>
        /// Mirrors SelectedWesternFontFamily for the Asian combo, using the same GetAnsiFontName
        /// conversion.
        /// </summary>
        private string SelectedAsianFontFamily
        {
            get
            {
                if (uxDefaultFontAsian.SelectedIndex == -1)
                {
                    return null;
                }
                string selectedFontFamily = (string)uxDefaultFontAsian.EditValue;
                if (selectedFontFamily.IndexOf('?') == -1)
                {
                    return Localization.GetAnsiFontName(selectedFontFamily);
                }
                else
                {
                    return this.initialAsianFontFamily;
                }
            }
        }
        /// <summary>
        /// Returns true when the family can create a regular-style font. The warning label and
        /// panel report a family that lacks a regular style, or that fails to load.
        /// </summary>
        private bool CheckFontStyle(string fontFamilyName)
        {
            try
            {
                // The FontFamily constructor throws ArgumentException for a family that is not
                // installed. The catch logs the exception and shows the warning.
                FontFamily fontFamily = new FontFamily(fontFamilyName);
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    // A 10pt regular font is created and disposed at once, only to confirm that it
                    // can be built.
                    Font testFont = new Font(fontFamilyName, 10, FontStyle.Regular);
                    testFont.Dispose();
                    // Success hides the warning and clears both highlights, even if the other
                    // combo still holds a "?" entry.
                    if (panelFontWarning.Visible)
                    {
                        panelFontWarning.Visible = false;
                        uxDefaultFont.Properties.Appearance.BackColor = Color.Empty;
                        uxDefaultFontAsian.Properties.Appearance.BackColor = Color.Empty;
                    }
                    return true;
                }
                else
                {
                    labelWarning.Text = Resources.Style_is_not_supported_by_sele;
                    if (!panelFontWarning.Visible)
                    {
                        panelFontWarning.Visible = true;
                    }
                    return false;
                }
            }
            catch (Exception ex1)
            {
                Logger.LogError("Text Font", ex1);
                labelWarning.Text = Resources.Style_is_not_supported_by_sele;
                if (!panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = true;
                }
                return false;
            }
        }

        private void uxDefaultFont_EditValueChanged(object sender, EventArgs e)
        {
            // Acts only on user selections, not on refreshes or the list rebuild.
            if (initializing || !uxDefaultFont.IsModified)
            {
                return;
            }
            // IsModified is cleared before unchecking, so uxLatinFontIsDefault_CheckedChanged does
            // not restore the default font over the user's choice.
            this.uxLatinFontIsDefault.IsModified = false;
            this.uxLatinFontIsDefault.Checked = false;

            // Both highlights are reset here. The "?" branch below puts back the highlight for
            // this combo if it is still needed.
            if (panelFontWarning.Visible)
            {
                uxDefaultFont.Properties.Appearance.BackColor = Color.Empty;
                uxDefaultFontAsian.Properties.Appearance.BackColor = Color.Empty;
            }

            string asianFontName = (string)uxDefaultFont.EditValue;
            if (asianFontName.IndexOf('?') == -1)
            {
                CheckFontStyle(asianFontName);
                // The panel is hidden only when the Asian combo also holds no "?" entry.
                if (((string)uxDefaultFontAsian.EditValue).IndexOf('?') == -1 && panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = false;
                }
            }
            else
            {
                if (!panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = true;
                }
                uxDefaultFont.Properties.Appearance.BackColor = fontWarningHighlight;
                labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
            }

            string fontFamilyName = SelectedWesternFontFamily;
            // Writes only a different family. If the stored family is "Arial" and the user picks
            // "Arial" again, nothing changes and no event is raised. After a write, the new name
            // becomes the baseline.
            if (fontFamilyName != null && !fontFamilyName.Equals(this.initialWesternFontFamily))
            {
                (ChartPolicyForEdit as IChartPolicyBase).DefaultFontName = fontFamilyName;
                (ChartPolicyForEdit as IChartPolicyBase).FontIsCustom = true;
                this.initialWesternFontFamily = fontFamilyName;
                OnValueChanged();
            }
        }
        /// <summary>
        /// The Asian counterpart of the western handler. It writes DefaultAsianFontName and
        /// AsianFontIsCustom, and uses initialAsianFontFamily as its baseline.
        /// </summary>
        private void uxDefaultFontAsian_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing || !uxDefaultFontAsian.IsModified)
            {
                return;
            }
            this.uxAsianFontIsDefault.IsModified = false;
            this.uxAsianFontIsDefault.Checked = false;

            if (panelFontWarning.Visible)
            {
                uxDefaultFont.Properties.Appearance.BackColor = Color.Empty;
                uxDefaultFontAsian.Properties.Appearance.BackColor = Color.Empty;
            }

            string asianFontName = (string)uxDefaultFontAsian.EditValue;
            if (asianFontName.IndexOf('?') == -1)
            {
                CheckFontStyle(asianFontName);
                // Here the check is made on the Asian combo's own value before the warning panel
                // is hidden.
                if (((string)uxDefaultFontAsian.EditValue).IndexOf('?') == -1 && panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = false;
                }
            }
            else
            {
                if (!panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = true;
                }
                uxDefaultFontAsian.Properties.Appearance.BackColor = fontWarningHighlight;
                labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
            }

            string fontFamilyName = SelectedAsianFontFamily;
            if (fontFamilyName != null && !fontFamilyName.Equals(this.initialAsianFontFamily))
            {
                (ChartPolicyForEdit as IChartPolicyBase).DefaultAsianFontName = fontFamilyName;
                (ChartPolicyForEdit as IChartPolicyBase).AsianFontIsCustom = true;
                this.initialAsianFontFamily = fontFamilyName;
                OnValueChanged();
            }
        }

        /// <summary>
        /// FontIsCustom is always set to the inverse of the checkbox. Checking it also restores
        /// Settings.Current.OutputFontName and reloads the font controls with initializing set, so
        /// the combo handlers skip. Unchecking it keeps the current name and only marks it custom.
        /// </summary>
        private void uxLatinFontIsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing || !uxLatinFontIsDefault.IsModified)
            {
                return;
            }
            (ChartPolicyForEdit as IChartPolicyBase).FontIsCustom = !this.uxLatinFontIsDefault.Checked;
            if (this.uxLatinFontIsDefault.Checked)
            {
                this.initializing = true; // do not trigger control change event.
                (ChartPolicyForEdit as IChartPolicyBase).DefaultFontName = Settings.Current.OutputFontName;
                SetDefaultFontsControls();
                this.initializing = false;
            }
            OnValueChanged();
        }
        /// <summary>
        /// Mirrors the western default handler, using Settings.Current.FarEastOutputFontName and
        /// AsianFontIsCustom.
        /// </summary>
        private void uxAsianFontIsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing || !uxAsianFontIsDefault.IsModified)
            {
                return;
            }
            (ChartPolicyForEdit as IChartPolicyBase).AsianFontIsCustom = !this.uxAsianFontIsDefault.Checked;
            if (this.uxAsianFontIsDefault.Checked)
            {
                this.initializing = true; // do not trigger control change event.
                (ChartPolicyForEdit as IChartPolicyBase).DefaultAsianFontName = Settings.Current.FarEastOutputFontName;
                SetDefaultFontsControls();
                this.initializing = false;
            }
            OnValueChanged();
        }

        private void uxAsianEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Gated only by IsModified. SetDefaultFontsControls clears IsModified before setting
            // Checked, which keeps refreshes out.
            if (!uxAsianEnabled.IsModified)
            {
                return;
            }
            (ChartPolicyForEdit as IChartPolicyBase).EnableAsianFont = this.uxAsianEnabled.Checked;
            // The value is read back from the policy, and the toolbar's Asian font tool is made
            // visible and enabled to match it.
            bool val = (ChartPolicyForEdit as IChartPolicyBase).EnableAsianFont;
            ToolBarManager.SetToolVisibleEnable("cmbAsianFontName", val, val); // update "Asian Fonts" control
            OnValueChanged();
        }
        private void chbRotateFlipJapanese_CheckedChanged(object sender, EventArgs e)
        {
            // Filters out the programmatic Checked assignment made in SetDefaultFontsControls.
            if (!uxRotateFlipJapanese.IsModified)
            {
                return;
            }
            (ChartPolicyForEdit as IChartPolicyBase).RotateAndFlipAsianCharacters = this.uxRotateFlipJapanese.Checked;
            OnValueChanged();
        }
        #endregion

        #region Segment Borders
        #region Width
        /// <summary>
        /// Clamps an out-of-range entry to the spin edit's MinValue or MaxValue before it is
        /// accepted.
        /// </summary>
        void ucSegmentBordersWidthSpinEdit_Properties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ucSegmentBordersWidthSpinEdit.Value < ucSegmentBordersWidthSpinEdit.Properties.MinValue)
            {
                ucSegmentBordersWidthSpinEdit.Value = ucSegmentBordersWidthSpinEdit.Properties.MinValue;
            }
            else if (ucSegmentBordersWidthSpinEdit.Value > ucSegmentBordersWidthSpinEdit.Properties.MaxValue)
            {
                ucSegmentBordersWidthSpinEdit.Value = ucSegmentBordersWidthSpinEdit.Properties.MaxValue;
            }
        }
        /// <summary>
        /// Writes the width to a bar or bubble policy. Auto is then set to whether the new width
        /// equals the policy default, under initializing, so the Auto handler does not reset the
        /// width.
        /// </summary>
        private void ucSegmentBordersWidthSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!(ChartPolicyForEdit is BarChartPolicy) && !(ChartPolicyForEdit is BubbleChartPolicy))
            {
                return;
            }

            if (initializing)
            {
                return;
            }
            // The decimal editor value is narrowed to float, which is the type of the policy width
            // properties.
            float width = (float)ucSegmentBordersWidthSpinEdit.Value;

            initializing = true;
            if (ChartPolicyForEdit is BarChartPolicy)
            {
                (ChartPolicyForEdit as BarChartPolicy).SegmentBorderWidth = width;
                autoSegmentBordersWidthCheckBox.Checked = (ChartPolicyForEdit as BarChartPolicy).IsSegmentBorderWidthDefault();
            }
            else if (ChartPolicyForEdit is BubbleChartPolicy)
            {
                (ChartPolicyForEdit as BubbleChartPolicy).BubbleBorderWidth = width;
                autoSegmentBordersWidthCheckBox.Checked = (ChartPolicyForEdit as BubbleChartPolicy).IsBorderWidthDefault();
            }
            initializing = false;
            this.OnValueChanged();
        }
        private void autoSegmentBordersWidthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!(ChartPolicyForEdit is BarChartPolicy) && !(ChartPolicyForEdit is BubbleChartPolicy))
            {
                return;
            }

            if (initializing)
            {
                return;
            }

            // Checking Auto copies the width from ChartAppearance.ChartLines.SegmentBorder into
            // the policy and shows it rounded to two decimals. Unchecking changes no policy value,
            // but the change event is still raised.
            if (autoSegmentBordersWidthCheckBox.Checked)
            {
                if (ChartPolicyForEdit is BarChartPolicy)
                {
                    (ChartPolicyForEdit as BarChartPolicy).SegmentBorderWidth = (ChartPolicyForEdit as BarChartPolicy).ChartAppearance.ChartLines.SegmentBorder.Width;
                    ucSegmentBordersWidthSpinEdit.Value = Math.Round((decimal)(ChartPolicyForEdit as BarChartPolicy).SegmentBorderWidth, 2);
                }
                else if (ChartPolicyForEdit is BubbleChartPolicy)
                {
                    (ChartPolicyForEdit as BubbleChartPolicy).BubbleBorderWidth = (ChartPolicyForEdit as BubbleChartPolicy).ChartAppearance.ChartLines.SegmentBorder.Width;
                    ucSegmentBordersWidthSpinEdit.Value = Math.Round((decimal)(ChartPolicyForEdit as BubbleChartPolicy).BubbleBorderWidth, 2);
                }
            }
            this.OnValueChanged();
        }
        #endregion
        #region Color
        /// <summary>
        /// Checking Auto restores ChartPolicy.DefaultSegmentBorderColor, shows it in the combo and
        /// applies it to the chart's colors. Unchecking keeps the current color.
        /// </summary>
        private void autoSegmentBordersColor_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (autoSegmentBordersColor.Checked)
            {
                ChartPolicyForEdit.SegmentBorderColor = (ChartPolicyForEdit as ChartPolicy).DefaultSegmentBorderColor;
                ucSegmentBordersColor.Color = ChartPolicyForEdit.SegmentBorderColor;
                UpdateChartColors();
            }
            this.OnValueChanged();
        }
        #endregion
        #endregion
    }
}
