/*
 * Edits two parallel sets of Gantt element drawing settings, default and alternative, held in one
 * WritableSettings object and shown in two ucPMElements editors. LoadData stores that object and
 * fills both editors; SaveData writes both editors back into it and reports failure as false. Each
 * copy button saves the whole alternative editor into the object, overwrites one element's
 * alternative fields with the default editor's values, and reloads the alternative editor. Edits
 * in either editor and every copy raise ValueChanged. LoadData has to run before any save or copy,
 * since those methods all work through the stored object.
 */
using System;
using System.Windows.Forms;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using System.Drawing.Drawing2D;
using Wizard2004;
using DevExpress.XtraEditors;

namespace NewGantt.WinUI
{
    public partial class ucPMElementsAll : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with this control as sender after either editor reports a change or a copy button
        /// finishes; it carries no values, so handlers read results back through SaveData.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Has the signature of the child editors' handler; it drops the child's sender and
        /// arguments so subscribers always see this control as sender.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        private void OnValueChanged()
        {
            // With no subscribers the delegate is null, and this check keeps the call from
            // throwing.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Set by LoadData and then read and written by every load, save and copy method below.
        /// </summary>
        protected WritableSettings data;
       
        public ucPMElementsAll()
        {
            // InitializeComponent creates uxDefault and uxlAternative, so the subscriptions have
            // to follow it.
            InitializeComponent();
            uxDefault.ValueChanged += OnValueChanged;
            uxlAternative.ValueChanged += OnValueChanged;
        }

        /// <summary>
        /// Stores the settings, then fills the default editor before the alternative one; nothing
        /// is written back until SaveData or a copy button.
        /// </summary>
        public void LoadData(WritableSettings data)
        {
            this.data = data;
            LoadDefaultData();
            LoadAltData();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
        }

        public void LoadDefaultData()
        {
            // Init stays true while every control is filled and is set back to false only after
            // the last one.
            uxDefault.Init = true;
            // Border style enum values are shown one higher in the editor: enum value 0 appears as
            // 1, and SaveDefaultData subtracts the 1 again. Bar and date shading borders use the
            // same offset.
            uxDefault.uxProcessBorder.EditValue = (int)data.ProcessBorderStyle + 1;
            uxDefault.uxProcessBorderWidth.EditValue = data.ProcessBorderWidth;
            uxDefault.uxProcessStartTip.EditValue = data.ProcessShowStartTip;
            uxDefault.uxProcessEndTip.EditValue = data.ProcessShowEndTip;
            // Bar height is stored as a fraction and shown as a whole percent, so 0.85 shows as
            // 85. Math.Round rounds halves to even by default, so 0.125 gives 12.5 and shows as
            // 12; a later save then stores 0.12.
            uxDefault.uxBarHeight.EditValue = Math.Round((double)(data.BarHeight * 100f), 0);
            uxDefault.uxBarBorder.EditValue = (int)data.BarBorderStyle + 1;
            uxDefault.uxBarBorderWidth.EditValue = data.BarBorderWidth;
            uxDefault.uxBarStartTip.EditValue = data.BarShowStartTip;
            uxDefault.uxBarEndTip.EditValue = data.BarShowEndTip;
            // Dash style and marker enums go into the editor as plain int values, with no offset,
            // unlike the border styles.
            uxDefault.uxLineDashStyle.EditValue = (int)data.LineDashStyle;
            uxDefault.uxLineStartMarker.EditValue = (int)data.LineStartMarker;
            uxDefault.uxLineEndMarker.EditValue = (int)data.LineEndMarker;
            uxDefault.uxLineWidth.EditValue = data.LineWidth;
            uxDefault.uxLineMarkerSize.EditValue = data.LineMarkerSize;
            uxDefault.uxMilestoneMarkerSize.EditValue = data.MilestoneMarkerSize;
            uxDefault.uxMilestoneMarkerStyle.EditValue = (int)data.MilestoneMarker;
            uxDefault.uxDatelineLineStyle.EditValue = (int)data.DatelineDashStyle;
            uxDefault.uxDatelineLineWidth.EditValue = data.DatelineWidth;
            uxDefault.uxDatelineTopMarker.EditValue = (int)data.DatelineTopMarker;
            uxDefault.uxDatelineBottomMarker.EditValue = (int)data.DatelineBottomMarker;
            uxDefault.uxDatelineMarkersSize.EditValue = data.DatelineMarkerSize;
            uxDefault.uxBracketLineStyle.EditValue = (int)data.BracketDashStyle;
            uxDefault.uxBracketLineWidth.EditValue = data.BracketLineWidth;
            uxDefault.uxBracketMarkerSize.EditValue = data.BracketMarkerSize;
            uxDefault.uxDateShadingBorderStyle.EditValue = (int)data.DateshadingBorderStyle + 1;
            uxDefault.uxDateShadingBorderWidth.EditValue = data.DateshadingBorderWidth;
            uxDefault.uxDateShadingOnTheFront.EditValue = data.DateshadingShowOnFront;
            uxDefault.uxDateShadingTransparency.EditValue = data.DateshadingTransparency;
            uxDefault.Init = false;
        }

        public void LoadAltData()
        {
            // Same mapping as LoadDefaultData, including the +1 border offset and the percent bar
            // height, but reading the Alt-named fields.
            uxlAternative.Init = true;
            uxlAternative.uxProcessBorder.EditValue = (int)data.ProcessAltBorderStyle + 1;
            uxlAternative.uxProcessBorderWidth.EditValue = data.ProcessAltBorderWidth;
            uxlAternative.uxProcessStartTip.EditValue = data.ProcessAltShowStartTip;
            uxlAternative.uxProcessEndTip.EditValue = data.ProcessAltShowEndTip;
            uxlAternative.uxBarHeight.EditValue = Math.Round((double)(data.BarAltHeight * 100f), 0);
            uxlAternative.uxBarBorder.EditValue = (int)data.BarAltBorderStyle + 1;
            uxlAternative.uxBarBorderWidth.EditValue = data.BarAltBorderWidth;
            uxlAternative.uxBarStartTip.EditValue = data.BarAltShowStartTip;
            uxlAternative.uxBarEndTip.EditValue = data.BarAltShowEndTip;
            uxlAternative.uxLineDashStyle.EditValue = (int)data.LineAltDashStyle;
            uxlAternative.uxLineStartMarker.EditValue = (int)data.LineAltStartMarker;
            uxlAternative.uxLineEndMarker.EditValue = (int)data.LineAltEndMarker;
            uxlAternative.uxLineWidth.EditValue = data.LineAltWidth;
            uxlAternative.uxLineMarkerSize.EditValue = data.LineAltMarkerSize;
            uxlAternative.uxMilestoneMarkerSize.EditValue = data.MilestoneAltMarkerSize;
            uxlAternative.uxMilestoneMarkerStyle.EditValue = (int)data.MilestoneAltMarker;
            uxlAternative.uxDatelineLineStyle.EditValue = (int)data.DatelineAltDashStyle;
            uxlAternative.uxDatelineLineWidth.EditValue = data.DatelineAltWidth;
            uxlAternative.uxDatelineTopMarker.EditValue = (int)data.DatelineAltTopMarker;
            uxlAternative.uxDatelineBottomMarker.EditValue = (int)data.DatelineAltBottomMarker;
            uxlAternative.uxDatelineMarkersSize.EditValue = data.DatelineAltMarkerSize;
            uxlAternative.uxBracketLineStyle.EditValue = (int)data.BracketAltDashStyle;
            uxlAternative.uxBracketLineWidth.EditValue = data.BracketAltLineWidth;
            uxlAternative.uxBracketMarkerSize.EditValue = data.BracketAltMarkerSize;
            uxlAternative.uxDateShadingBorderStyle.EditValue = (int)data.DateshadingAltBorderStyle + 1;
            uxlAternative.uxDateShadingBorderWidth.EditValue = data.DateshadingAltBorderWidth;
            uxlAternative.uxDateShadingOnTheFront.EditValue = data.DateshadingAltShowOnFront;
            uxlAternative.uxDateShadingTransparency.EditValue = data.DateshadingAltTransparency;
            uxlAternative.Init = false;
        }

        /// <summary>
        /// Logs the error and returns false rather than throwing. Default values are written before
        /// alternative ones, so a failure in the alternative half leaves data holding the new
        /// defaults already.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                // Each unboxing cast inside needs EditValue to hold exactly that boxed type: a
                // null gives a NullReferenceException, and a boxed double read as decimal gives an
                // InvalidCastException.
                GetValuesFromControls();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError("Save Gantt PM Elements Data", ex);
                return false;
            }
        }

        private void GetValuesFromControls()
        {
            SaveDefaultData();
            SaveAltData();
        }

        protected void SaveDefaultData()
        {
            // Undoes the +1 display offset, so editor value 3 becomes enum value 2.
            data.ProcessBorderStyle = (BorderDashStyle)((int)uxDefault.uxProcessBorder.EditValue - 1);
            // Border widths are rounded to two decimals before becoming float; decimal rounding
            // also takes halves to even, so 1.255 is stored as 1.26 and 1.245 as 1.24.
            data.ProcessBorderWidth = (float)Math.Round((decimal)uxDefault.uxProcessBorderWidth.EditValue, 2);
            data.ProcessShowStartTip = (bool)uxDefault.uxProcessStartTip.EditValue;
            data.ProcessShowEndTip = (bool)uxDefault.uxProcessEndTip.EditValue;
            // Turns the percent back into a fraction: 85 becomes 0.85.
            data.BarHeight = (float)Math.Round((decimal)uxDefault.uxBarHeight.EditValue / 100, 2);
            data.BarBorderStyle = (BorderDashStyle)((int)uxDefault.uxBarBorder.EditValue - 1);
            data.BarBorderWidth = (float)Math.Round((decimal)uxDefault.uxBarBorderWidth.EditValue, 2);
            data.BarShowStartTip = (bool)uxDefault.uxBarStartTip.EditValue;
            data.BarShowEndTip = (bool)uxDefault.uxBarEndTip.EditValue;
            data.LineDashStyle = (DashStyle)uxDefault.uxLineDashStyle.EditValue;
            data.LineStartMarker = (MarkerStyleEnum)uxDefault.uxLineStartMarker.EditValue;
            data.LineEndMarker = (MarkerStyleEnum)uxDefault.uxLineEndMarker.EditValue;
            // Line, marker, dateline, bracket and date shading sizes are not rounded, only
            // converted from decimal to float.
            data.LineWidth = (float)(decimal)uxDefault.uxLineWidth.EditValue;
            data.LineMarkerSize = (float)(decimal)uxDefault.uxLineMarkerSize.EditValue;
            data.MilestoneMarkerSize = (float)(decimal)uxDefault.uxMilestoneMarkerSize.EditValue;
            data.MilestoneMarker = (MarkerStyleEnum)uxDefault.uxMilestoneMarkerStyle.EditValue;
            data.DatelineDashStyle = (DashStyle)uxDefault.uxDatelineLineStyle.EditValue;
            data.DatelineWidth = (float)(decimal)uxDefault.uxDatelineLineWidth.EditValue;
            data.DatelineTopMarker = (MarkerStyleEnum)uxDefault.uxDatelineTopMarker.EditValue;
            data.DatelineBottomMarker = (MarkerStyleEnum)uxDefault.uxDatelineBottomMarker.EditValue;
            data.DatelineMarkerSize = (float)(decimal)uxDefault.uxDatelineMarkersSize.EditValue;
            data.BracketDashStyle = (DashStyle)uxDefault.uxBracketLineStyle.EditValue;
            data.BracketLineWidth = (float)(decimal)uxDefault.uxBracketLineWidth.EditValue;
            data.BracketMarkerSize = (float)(decimal)uxDefault.uxBracketMarkerSize.EditValue;
            data.DateshadingBorderStyle = (BorderDashStyle)((int)uxDefault.uxDateShadingBorderStyle.EditValue - 1);
            data.DateshadingBorderWidth = (float)(decimal)uxDefault.uxDateShadingBorderWidth.EditValue;
            data.DateshadingShowOnFront = (bool)uxDefault.uxDateShadingOnTheFront.EditValue;
            data.DateshadingTransparency = (float)(decimal)uxDefault.uxDateShadingTransparency.EditValue;
        }

        protected void SaveAltData()
        {
            // Mirror of SaveDefaultData for the Alt fields; the copy handlers also call it on its
            // own.
            data.ProcessAltBorderStyle = (BorderDashStyle)((int)uxlAternative.uxProcessBorder.EditValue - 1);
            data.ProcessAltBorderWidth = (float)Math.Round((decimal)uxlAternative.uxProcessBorderWidth.EditValue, 2);
            data.ProcessAltShowStartTip = (bool)uxlAternative.uxProcessStartTip.EditValue;
            data.ProcessAltShowEndTip = (bool)uxlAternative.uxProcessEndTip.EditValue;
            data.BarAltHeight = (float)Math.Round((decimal)uxlAternative.uxBarHeight.EditValue / 100, 2);
            data.BarAltBorderStyle = (BorderDashStyle)((int)uxlAternative.uxBarBorder.EditValue - 1);
            data.BarAltBorderWidth = (float)Math.Round((decimal)uxlAternative.uxBarBorderWidth.EditValue, 2);
            data.BarAltShowStartTip = (bool)uxlAternative.uxBarStartTip.EditValue;
            data.BarAltShowEndTip = (bool)uxlAternative.uxBarEndTip.EditValue;
            data.LineAltDashStyle = (DashStyle)uxlAternative.uxLineDashStyle.EditValue;
            data.LineAltStartMarker = (MarkerStyleEnum)uxlAternative.uxLineStartMarker.EditValue;
            data.LineAltEndMarker = (MarkerStyleEnum)uxlAternative.uxLineEndMarker.EditValue;
            data.LineAltWidth = (float)(decimal)uxlAternative.uxLineWidth.EditValue;
            data.LineAltMarkerSize = (float)(decimal)uxlAternative.uxLineMarkerSize.EditValue;
            data.MilestoneAltMarkerSize = (float)(decimal)uxlAternative.uxMilestoneMarkerSize.EditValue;
            data.MilestoneAltMarker = (MarkerStyleEnum)uxlAternative.uxMilestoneMarkerStyle.EditValue;
            data.DatelineAltDashStyle = (DashStyle)uxlAternative.uxDatelineLineStyle.EditValue;
            data.DatelineAltWidth = (float)(decimal)uxlAternative.uxDatelineLineWidth.EditValue;
            data.DatelineAltTopMarker = (MarkerStyleEnum)uxlAternative.uxDatelineTopMarker.EditValue;
            data.DatelineAltBottomMarker = (MarkerStyleEnum)uxlAternative.uxDatelineBottomMarker.EditValue;
            data.DatelineAltMarkerSize = (float)(decimal)uxlAternative.uxDatelineMarkersSize.EditValue;
            data.BracketAltDashStyle = (DashStyle)uxlAternative.uxBracketLineStyle.EditValue;
            data.BracketAltLineWidth = (float)(decimal)uxlAternative.uxBracketLineWidth.EditValue;
            data.BracketAltMarkerSize = (float)(decimal)uxlAternative.uxBracketMarkerSize.EditValue;
            data.DateshadingAltBorderStyle = (BorderDashStyle)((int)uxlAternative.uxDateShadingBorderStyle.EditValue - 1);
            data.DateshadingAltBorderWidth = (float)(decimal)uxlAternative.uxDateShadingBorderWidth.EditValue;
            data.DateshadingAltShowOnFront = (bool)uxlAternative.uxDateShadingOnTheFront.EditValue;
            data.DateshadingAltTransparency = (float)(decimal)uxlAternative.uxDateShadingTransparency.EditValue;
        }

        private void uxProcessToAlt_Click(object sender, EventArgs e)
        {
            // Every copy handler first writes the whole alternative editor into data, because
            // LoadAltData below overwrites all alternative controls from data; without this step,
            // unsaved edits in the other alternative groups would be lost.
            SaveAltData();
            // Then only the process fields are overwritten with the default editor's values, using
            // the same offset and rounding as SaveDefaultData.
            data.ProcessAltBorderStyle = (BorderDashStyle)((int)uxDefault.uxProcessBorder.EditValue - 1);
            data.ProcessAltBorderWidth = (float)Math.Round((decimal)uxDefault.uxProcessBorderWidth.EditValue, 2);
            data.ProcessAltShowStartTip = (bool)uxDefault.uxProcessStartTip.EditValue;
            data.ProcessAltShowEndTip = (bool)uxDefault.uxProcessEndTip.EditValue;
            // Reloads the alternative editor so it shows the copied values, then notifies
            // listeners once.
            LoadAltData();
            OnValueChanged();
        }

        private void uxBarToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Bar height is copied in fraction form, so the default editor's 85 lands in data as
            // 0.85 and shows as 85 again after LoadAltData.
            data.BarAltHeight = (float)Math.Round((decimal)uxDefault.uxBarHeight.EditValue / 100, 2);
            data.BarAltBorderStyle = (BorderDashStyle)((int)uxDefault.uxBarBorder.EditValue - 1);
            data.BarAltBorderWidth = (float)Math.Round((decimal)uxDefault.uxBarBorderWidth.EditValue, 2);
            data.BarAltShowStartTip = (bool)uxDefault.uxBarStartTip.EditValue;
            data.BarAltShowEndTip = (bool)uxDefault.uxBarEndTip.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        private void uxLineToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Same save, overwrite and reload pattern as the process copy, limited to the five
            // line settings.
            data.LineAltDashStyle = (DashStyle)uxDefault.uxLineDashStyle.EditValue;
            data.LineAltStartMarker = (MarkerStyleEnum)uxDefault.uxLineStartMarker.EditValue;
            data.LineAltEndMarker = (MarkerStyleEnum)uxDefault.uxLineEndMarker.EditValue;
            data.LineAltWidth = (float)(decimal)uxDefault.uxLineWidth.EditValue;
            data.LineAltMarkerSize = (float)(decimal)uxDefault.uxLineMarkerSize.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        private void uxBracketToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Copies only the three bracket settings; bracket line and marker sizes are not
            // rounded here, matching SaveDefaultData.
            data.BracketAltDashStyle = (DashStyle)uxDefault.uxBracketLineStyle.EditValue;
            data.BracketAltLineWidth = (float)(decimal)uxDefault.uxBracketLineWidth.EditValue;
            data.BracketAltMarkerSize = (float)(decimal)uxDefault.uxBracketMarkerSize.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        private void uxMilestoneToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Copies the milestone marker size and style; both reach data unchanged, with no
            // offset or rounding.
            data.MilestoneAltMarkerSize = (float)(decimal)uxDefault.uxMilestoneMarkerSize.EditValue;
            data.MilestoneAltMarker = (MarkerStyleEnum)uxDefault.uxMilestoneMarkerStyle.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        private void uxDatelineToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Copies all five dateline settings, both markers included.
            data.DatelineAltDashStyle = (DashStyle)uxDefault.uxDatelineLineStyle.EditValue;
            data.DatelineAltWidth = (float)(decimal)uxDefault.uxDatelineLineWidth.EditValue;
            data.DatelineAltTopMarker = (MarkerStyleEnum)uxDefault.uxDatelineTopMarker.EditValue;
            data.DatelineAltBottomMarker = (MarkerStyleEnum)uxDefault.uxDatelineBottomMarker.EditValue;
            data.DatelineAltMarkerSize = (float)(decimal)uxDefault.uxDatelineMarkersSize.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        private void uxDateShadingToAlt_Click(object sender, EventArgs e)
        {
            SaveAltData();
            // Date shading border style keeps the -1 offset, while width and transparency are
            // copied without rounding.
            data.DateshadingAltBorderStyle = (BorderDashStyle)((int)uxDefault.uxDateShadingBorderStyle.EditValue - 1);
            data.DateshadingAltBorderWidth = (float)(decimal)uxDefault.uxDateShadingBorderWidth.EditValue;
            data.DateshadingAltShowOnFront = (bool)uxDefault.uxDateShadingOnTheFront.EditValue;
            data.DateshadingAltTransparency = (float)(decimal)uxDefault.uxDateShadingTransparency.EditValue;
            LoadAltData();
            OnValueChanged();
        }

        /// <summary>
        /// Button positions follow the group layout inside uxDefault, so they are worked out again
        /// each time that editor resizes.
        /// </summary>
        private void uxDefault_Resize(object sender, EventArgs e)
        {
            AlignButtons();
        }

        private void AlignButtons()
        {
            // Each Top is relative to its own parent: the buttons sit in panel1, uxDefault in
            // panel2 and the groups inside uxDefault. For example, uxDefault.Top 10 and
            // uxBarGroup.Top 120 place uxBarToAlt at 137, since the fixed 7 is added to every
            // button.
            int gridTop = uxDefault.Top + 7;
            uxProcessToAlt.Top = gridTop + uxDefault.uxProcessGroup.Top;
            uxBarToAlt.Top = gridTop + uxDefault.uxBarGroup.Top;
            uxLineToAlt.Top = gridTop + uxDefault.uxLineGroup.Top;
            uxBracketToAlt.Top = gridTop + uxDefault.uxBracketGroup.Top;
            uxMilestoneToAlt.Top = gridTop + uxDefault.uxMilestoneGroup.Top;
            uxDatelineToAlt.Top = gridTop + uxDefault.uxDatelineGroup.Top;
            uxDateShadingToAlt.Top = gridTop + uxDefault.uxDateShadingGroup.Top;
        }
    }
}
