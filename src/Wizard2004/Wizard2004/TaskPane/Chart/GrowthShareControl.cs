/*
 * Edits the positions of three chart reference lines (share, growth and competitive) through three
 * spin editors. SetControls takes each editor's limits from the policy's X and Y axis ranges and
 * loads each stored line value that falls inside its range. SaveChanges later writes the editor
 * values back to the policy. The shareKept, growthKept and competitiveKept fields carry state from
 * the load to the save, so a stored value that was not loaded is overwritten only if its editor
 * was changed. Value changes in any editor are passed to OnEditValueChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using RenreTra;
using DevExpress.XtraEditors;
namespace Wizard2004.TaskPane.Chart
{
    //------------------------------------------------------------------------
    //-----------------------------   GrowthShareControl   -------------------

    public class GrowthShareControl : BaseValueChangedControl
    {
        private System.Windows.Forms.Label labelCompLine;
        private System.Windows.Forms.Label labelGrowthLine;
        private System.Windows.Forms.Label labelShareLine;
        private DevExpress.XtraEditors.SpinEditEx uxCompetitive;
        private DevExpress.XtraEditors.SpinEditEx uxGrowth;
        private DevExpress.XtraEditors.SpinEditEx uxShare;
        private DevExpress.XtraEditors.GroupControl groupBoxGSLines;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Editor value left in place when the stored value could not be loaded; null when loaded
        // or once the editor's value has been saved.
        private decimal? shareKept;
        private decimal? growthKept;
        private decimal? competitiveKept;

        #region construction life

        /// <summary>
        /// Null when fb is not an IGrowthShare; SetControls then returns false.
        /// </summary>
        private IGrowthShare chartPolicy
        {
            get { return this.fb as IGrowthShare; }
        }

        /// <summary>
        /// Editor events are subscribed only after InitializeComponent, because the editors are
        /// created there.
        /// </summary>
        public GrowthShareControl()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // All three editors go to the same handler.
            uxShare.ValueChanged += new EventHandler(this.OnEditValueChanged);
            uxGrowth.ValueChanged += new EventHandler(this.OnEditValueChanged);
            uxCompetitive.ValueChanged += new EventHandler(this.OnEditValueChanged);

        }

        #endregion construction life

        #region protected utilities
        /// <summary>
        /// Returns false without touching the editors when no IGrowthShare is attached. Otherwise
        /// it sets each editor's limits and increment before loading the three values, and returns
        /// true.
        /// </summary>
        protected override bool SetControls()
        {
            if (chartPolicy == null)
                return false;

            // Casting a double to decimal throws OverflowException for NaN, infinity or a value
            // beyond decimal's range. The cast to IXYChartPolicy throws if the policy does not
            // implement it.
            this.uxShare.Properties.MaxValue = (decimal)((IXYChartPolicy)chartPolicy).XAxisMaxValue;
            this.uxShare.Properties.MinValue = (decimal)((IXYChartPolicy)chartPolicy).XAxisMinValue;
            this.uxShare.Properties.Increment = .1m;

            this.uxGrowth.Properties.MaxValue = (decimal)((IXYChartPolicy)chartPolicy).YAxisMaxValue;
            this.uxGrowth.Properties.MinValue = (decimal)((IXYChartPolicy)chartPolicy).YAxisMinValue;
            // The editor shows one decimal ("0.0"), so steps of .01 appear only every tenth click:
            // 0.10 to 0.14 all display as "0.1".
            this.uxGrowth.Properties.Increment = .01m;

            // The competitive line shares the X axis limits with the share line.
            this.uxCompetitive.Properties.MaxValue = (decimal)((IXYChartPolicy)chartPolicy).XAxisMaxValue;
            this.uxCompetitive.Properties.MinValue = (decimal)((IXYChartPolicy)chartPolicy).XAxisMinValue;
            this.uxCompetitive.Properties.Increment = .05m;

            // A stored value outside the axis range is not loaded, so the editor keeps its
            // previous value, and SaveChanges leaves the stored one unless that editor is changed.
            double value = chartPolicy.ShareLineValue;
            // Both bounds are inclusive: on an axis from 0 to 2, a value of 2 is shown.
            if (value <= ((IXYChartPolicy)chartPolicy).XAxisMaxValue
                && value >= ((IXYChartPolicy)chartPolicy).XAxisMinValue)
            {
                this.uxShare.Value = ((decimal)chartPolicy.ShareLineValue);
                shareKept = null;
            }
            else
            {
                // The current editor value is kept as a marker. For example, on an axis from 0 to
                // 2 with a stored value of 3.5 and an editor showing 1.0, shareKept becomes 1.0
                // and the 3.5 stays stored until the editor is moved off 1.0.
                shareKept = this.uxShare.Value;
            }

            value = chartPolicy.GrowthLineValue;
            if (value <= ((IXYChartPolicy)chartPolicy).YAxisMaxValue
                && value >= ((IXYChartPolicy)chartPolicy).YAxisMinValue)
            {
                this.uxGrowth.Value = (decimal)chartPolicy.GrowthLineValue;
                growthKept = null;
            }
            else
            {
                growthKept = this.uxGrowth.Value;
            }

            // The competitive value is range-checked against the X axis, the same as the share
            // value.
            value = chartPolicy.CompetitiveLineValue;
            if (value <= ((IXYChartPolicy)chartPolicy).XAxisMaxValue
                && value >= ((IXYChartPolicy)chartPolicy).XAxisMinValue)
            {
                this.uxCompetitive.Value = (decimal)chartPolicy.CompetitiveLineValue;
                competitiveKept = null;
            }
            else
            {
                competitiveKept = this.uxCompetitive.Value;
            }

            return true;
        }

        /// <summary>
        /// For each line, the editor value is converted to double and written when that line was
        /// loaded, or when its editor now differs from the kept value. A user who changes a kept
        /// editor and then returns it to the same number leaves the stored value untouched.
        /// </summary>
        protected override bool SaveChanges()
        {
            if (shareKept == null || this.uxShare.Value != shareKept.Value)
            {
                chartPolicy.ShareLineValue = (double)this.uxShare.Value;
                // Clearing the marker makes every later save write this editor's value until
                // SetControls runs again.
                shareKept = null;
            }
            if (growthKept == null || this.uxGrowth.Value != growthKept.Value)
            {
                chartPolicy.GrowthLineValue = (double)this.uxGrowth.Value;
                growthKept = null;
            }
            if (competitiveKept == null || this.uxCompetitive.Value != competitiveKept.Value)
            {
                chartPolicy.CompetitiveLineValue = (double)this.uxCompetitive.Value;
                competitiveKept = null;
            }

            // There is no failing path, so the result is always true.
            return true;
        }

        #endregion protected utilities


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Most of the layout, text and mask settings come from the class's resource file. The
        /// table puts labels in column 0 and editors in column 1, in rows 0 to 2 for share, growth
        /// and competitive. Every editor displays and edits with the "0.0" format.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrowthShareControl));
            this.groupBoxGSLines = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxShare = new DevExpress.XtraEditors.SpinEditEx();
            this.labelCompLine = new System.Windows.Forms.Label();
            this.uxCompetitive = new DevExpress.XtraEditors.SpinEditEx();
            this.labelGrowthLine = new System.Windows.Forms.Label();
            this.uxGrowth = new DevExpress.XtraEditors.SpinEditEx();
            this.labelShareLine = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGSLines)).BeginInit();
            this.groupBoxGSLines.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxShare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCompetitive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGSLines
            // 
            resources.ApplyResources(this.groupBoxGSLines, "groupBoxGSLines");
            this.groupBoxGSLines.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxGSLines.Name = "groupBoxGSLines";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxShare, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCompLine, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxCompetitive, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelGrowthLine, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxGrowth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelShareLine, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxShare
            // 
            resources.ApplyResources(this.uxShare, "uxShare");
            this.uxShare.Name = "uxShare";
            this.uxShare.Properties.AccessibleDescription = resources.GetString("uxShare.Properties.AccessibleDescription");
            this.uxShare.Properties.AccessibleName = resources.GetString("uxShare.Properties.AccessibleName");
            this.uxShare.Properties.AutoHeight = ((bool)(resources.GetObject("uxShare.Properties.AutoHeight")));
            this.uxShare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxShare.Properties.DisplayFormat.FormatString = "0.0";
            this.uxShare.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxShare.Properties.EditFormat.FormatString = "0.0";
            this.uxShare.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxShare.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxShare.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("uxShare.Properties.Mask.AutoComplete")));
            this.uxShare.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("uxShare.Properties.Mask.BeepOnError")));
            this.uxShare.Properties.Mask.EditMask = resources.GetString("uxShare.Properties.Mask.EditMask");
            this.uxShare.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxShare.Properties.Mask.IgnoreMaskBlank")));
            this.uxShare.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxShare.Properties.Mask.MaskType")));
            this.uxShare.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("uxShare.Properties.Mask.PlaceHolder")));
            this.uxShare.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxShare.Properties.Mask.SaveLiteral")));
            this.uxShare.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxShare.Properties.Mask.ShowPlaceHolders")));
            this.uxShare.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxShare.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxShare.Properties.NullValuePrompt = resources.GetString("uxShare.Properties.NullValuePrompt");
            this.uxShare.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uxShare.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelCompLine
            // 
            resources.ApplyResources(this.labelCompLine, "labelCompLine");
            this.labelCompLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCompLine.Name = "labelCompLine";
            // 
            // uxCompetitive
            // 
            resources.ApplyResources(this.uxCompetitive, "uxCompetitive");
            this.uxCompetitive.Name = "uxCompetitive";
            this.uxCompetitive.Properties.AccessibleDescription = resources.GetString("uxCompetitive.Properties.AccessibleDescription");
            this.uxCompetitive.Properties.AccessibleName = resources.GetString("uxCompetitive.Properties.AccessibleName");
            this.uxCompetitive.Properties.AutoHeight = ((bool)(resources.GetObject("uxCompetitive.Properties.AutoHeight")));
            this.uxCompetitive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxCompetitive.Properties.DisplayFormat.FormatString = "0.0";
            this.uxCompetitive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxCompetitive.Properties.EditFormat.FormatString = "0.0";
            this.uxCompetitive.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxCompetitive.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxCompetitive.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("uxCompetitive.Properties.Mask.AutoComplete")));
            this.uxCompetitive.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("uxCompetitive.Properties.Mask.BeepOnError")));
            this.uxCompetitive.Properties.Mask.EditMask = resources.GetString("uxCompetitive.Properties.Mask.EditMask");
            this.uxCompetitive.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxCompetitive.Properties.Mask.IgnoreMaskBlank")));
            this.uxCompetitive.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxCompetitive.Properties.Mask.MaskType")));
            this.uxCompetitive.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("uxCompetitive.Properties.Mask.PlaceHolder")));
            this.uxCompetitive.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxCompetitive.Properties.Mask.SaveLiteral")));
            this.uxCompetitive.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxCompetitive.Properties.Mask.ShowPlaceHolders")));
            this.uxCompetitive.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxCompetitive.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxCompetitive.Properties.NullValuePrompt = resources.GetString("uxCompetitive.Properties.NullValuePrompt");
            this.uxCompetitive.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uxCompetitive.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelGrowthLine
            // 
            resources.ApplyResources(this.labelGrowthLine, "labelGrowthLine");
            this.labelGrowthLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelGrowthLine.Name = "labelGrowthLine";
            // 
            // uxGrowth
            // 
            resources.ApplyResources(this.uxGrowth, "uxGrowth");
            this.uxGrowth.Name = "uxGrowth";
            this.uxGrowth.Properties.AccessibleDescription = resources.GetString("uxGrowth.Properties.AccessibleDescription");
            this.uxGrowth.Properties.AccessibleName = resources.GetString("uxGrowth.Properties.AccessibleName");
            this.uxGrowth.Properties.AutoHeight = ((bool)(resources.GetObject("uxGrowth.Properties.AutoHeight")));
            this.uxGrowth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGrowth.Properties.DisplayFormat.FormatString = "0.0";
            this.uxGrowth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxGrowth.Properties.EditFormat.FormatString = "0.0";
            this.uxGrowth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxGrowth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxGrowth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("uxGrowth.Properties.Mask.AutoComplete")));
            this.uxGrowth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("uxGrowth.Properties.Mask.BeepOnError")));
            this.uxGrowth.Properties.Mask.EditMask = resources.GetString("uxGrowth.Properties.Mask.EditMask");
            this.uxGrowth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxGrowth.Properties.Mask.IgnoreMaskBlank")));
            this.uxGrowth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxGrowth.Properties.Mask.MaskType")));
            this.uxGrowth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("uxGrowth.Properties.Mask.PlaceHolder")));
            this.uxGrowth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxGrowth.Properties.Mask.SaveLiteral")));
            this.uxGrowth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxGrowth.Properties.Mask.ShowPlaceHolders")));
            this.uxGrowth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxGrowth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxGrowth.Properties.NullValuePrompt = resources.GetString("uxGrowth.Properties.NullValuePrompt");
            this.uxGrowth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uxGrowth.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelShareLine
            // 
            resources.ApplyResources(this.labelShareLine, "labelShareLine");
            this.labelShareLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelShareLine.Name = "labelShareLine";
            // 
            // GrowthShareControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxGSLines);
            this.Name = "GrowthShareControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGSLines)).EndInit();
            this.groupBoxGSLines.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxShare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCompetitive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowth.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
