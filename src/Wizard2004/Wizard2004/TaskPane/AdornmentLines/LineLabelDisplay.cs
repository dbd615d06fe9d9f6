/*
 * Edits how an adornment line's label is shown. It has a title text box and check boxes that
 * choose whether the label carries the title, and either a value or number and percent
 * calculations. InitLineLabelDisplay fills the controls from a WizardAdornmentLine while the
 * initializing flag is set; callers then read the choices back through LabelTitle, TitleInLabel,
 * ValueInLabel and the calculation properties. Whether the line is an AverageLine decides which
 * calculation boxes show, and the SetVisible methods can change that later.
 * CheckEdit_EditValueChanging cancels toggles that would leave neither the title nor any
 * calculation checked.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard2004.TaskPane.AdornmentLines;
using DevExpress.XtraEditors.Controls;
#endregion

namespace Wizard2004.TaskPane.AdornmentLines {
    public class LineLabelDisplay : BaseControl {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.TextEdit titleTextEdit;
        private System.Windows.Forms.TableLayoutPanel titleLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel optionsLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit showPercentCheckEdit;
        private DevExpress.XtraEditors.CheckEdit showNumberCheckEdit;
        private DevExpress.XtraEditors.CheckEdit showTitleCheckEdit;
        private DevExpress.XtraEditors.CheckEdit showValueCheckEdit;

        public string LabelTitle {
            get { return titleTextEdit.Text; }
        }

        public bool TitleInLabel {
            get { return showTitleCheckEdit.Checked; }
            set { SetChecked(showTitleCheckEdit, value); }
        }

        /// <summary>
        /// Set by InitLineLabelDisplay. When true, the calculation boxes keep their earlier state
        /// and the changing handler allows every toggle.
        /// </summary>
        private bool titleOnly;

        // Visibility last requested for the value box; null until set, then the box's own Visible is read.
        private bool? valueBoxShown;

        private bool TitleOnly {
            get { return titleOnly; }
            set { titleOnly = value; }
        }

        public bool ValueInLabel {
            get {
                // Example: for an AverageLine valueBoxShown is true, so the value box alone
                // decides. For other lines it is false, so number or percent being checked gives
                // true. Before either setter runs, the box's current Visible picks the branch.
                if (valueBoxShown ?? showValueCheckEdit.Visible) {
                    return showValueCheckEdit.Checked;
                } else {
                    return GetChecked(showNumberCheckEdit) || showPercentCheckEdit.Checked;
                }
            }
        }

        public bool ShowNumberCalculation {
            get { return showNumberCheckEdit.Checked; }
        }

        public bool ShowPercentCalculation {
            get { return GetChecked(showPercentCheckEdit); }
        }

        [DefaultValue("Label Display")]
        [Browsable(true)]
        public string Caption {
            get { return (string)GetText(groupControl); }
            set { groupControl.Text = value; }
        }

        /// <summary>
        /// Loads the line's settings into the controls. Initializing stays true throughout, so the
        /// changing handler cancels nothing while boxes are set from code. With showTitleOnly true,
        /// only the title text and title box are loaded.
        /// </summary>
        public void InitLineLabelDisplay(WizardAdornmentLine line, bool showTitleOnly = false) {
            initializing = true;
            TitleOnly = showTitleOnly;
            titleTextEdit.Text = line.Title;
            showTitleCheckEdit.Checked = line.TitleInLabelText;
            if (!showTitleOnly) {
                //the code below must remain in this sequence.
                showNumberCheckEdit.Visible = showPercentCheckEdit.Visible = !(line is AverageLine);
                // Average lines show only the value box, and all other lines show number and
                // percent instead.
                showValueCheckEdit.Visible = line is AverageLine;
                // Recorded so ValueInLabel does not rely on Visible, which in Windows Forms reads
                // false while any parent is hidden.
                valueBoxShown = line is AverageLine;
                showNumberCheckEdit.Checked = line.ShowNumberCalculation;
                showPercentCheckEdit.Checked = line.ShowPercentCalculation;
                showValueCheckEdit.Checked = line.ValueInLabelText;
            }

            initializing = false;
        }

        /// <summary>
        /// Changes visibility only; ValueInLabel and the changing handler still read this box's
        /// Checked state.
        /// </summary>
        public void SetVisibleShowNumberCheckBox(bool show) {
            showNumberCheckEdit.Visible = show;
        }

        public void SetVisibleShowValueCheckBox(bool show) {
            showValueCheckEdit.Visible = show;
            // Keeps ValueInLabel's branch in step with the requested visibility.
            valueBoxShown = show;
        }

        public void SetVisibleShowPercentCheckBox(bool show) {
            showPercentCheckEdit.Visible = show;
        }

        public void SetVisibleShowTitleCheckBox(bool show) {
            showTitleCheckEdit.Visible = show;
        }

        /// <summary>
        /// Cancels a toggle whenever the other side of the title-or-calculation pair has nothing
        /// checked, so at least one box stays on.
        /// </summary>
        private void CheckEdit_EditValueChanging(object sender, ChangingEventArgs e) {
            if (initializing) {
                return;
            }

            if (TitleOnly) {
                return;
            }

            if (sender == showTitleCheckEdit) {
                // Example: value box visible and unchecked, so toggling the title is refused. With
                // the value box hidden, the title is locked only when number and percent are both
                // off.
                e.Cancel = showValueCheckEdit.Visible ? !showValueCheckEdit.Checked : !GetChecked(showNumberCheckEdit) && !showPercentCheckEdit.Checked;
                return;
            }

            if (sender == showNumberCheckEdit) {
                // Example: title off and percent off, so unchecking number is refused because it
                // is the last box on.
                e.Cancel = !showTitleCheckEdit.Checked && !showPercentCheckEdit.Checked;
                return;
            }

            if (sender == showPercentCheckEdit) {
                e.Cancel = !showTitleCheckEdit.Checked && !showNumberCheckEdit.Checked;
                return;
            }

            if (sender == showValueCheckEdit) {
                // The value box can change only while the title box is checked.
                e.Cancel = !GetChecked(showTitleCheckEdit);
            }
        }

        /// <summary>
        /// The container is disposed only on an explicit Dispose (disposing true) and only when it
        /// exists; the base then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Child properties are set between BeginInit/SuspendLayout and EndInit/ResumeLayout, so
        /// they apply as one batch. Captions, glyph alignment and layout come from the resource
        /// manager by each control's key.
        /// </summary>
        private void InitializeComponent() {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof (LineLabelDisplay));
            groupControl = new DevExpress.XtraEditors.GroupControl();
            optionsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            showValueCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            showPercentCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            showNumberCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            showTitleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            titleLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            titleTextEdit = new DevExpress.XtraEditors.TextEdit();
            titleLabel = new DevExpress.XtraEditors.LabelControl();
            ((global::System.ComponentModel.ISupportInitialize)(groupControl)).BeginInit();
            groupControl.SuspendLayout();
            optionsLayoutPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(showValueCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(showPercentCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(showNumberCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(showTitleCheckEdit.Properties)).BeginInit();
            titleLayoutPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(titleTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            resources.ApplyResources(groupControl, "LDRAUPuoqdM");
            groupControl.Controls.Add(optionsLayoutPanel);
            groupControl.Controls.Add(titleLayoutPanel);
            groupControl.Name = "LDRAUPuoqdM";
            //
            // optionsLayoutPanel
            //
            resources.ApplyResources(optionsLayoutPanel, "SNGAUF5N1BM");
            optionsLayoutPanel.Controls.Add(showValueCheckEdit, 0, 4);
            optionsLayoutPanel.Controls.Add(showPercentCheckEdit, 0, 3);
            optionsLayoutPanel.Controls.Add(showNumberCheckEdit, 0, 2);
            optionsLayoutPanel.Controls.Add(showTitleCheckEdit, 0, 0);
            optionsLayoutPanel.Name = "SNGAUF5N1BM";
            //
            // showValueCheckEdit
            //
            resources.ApplyResources(showValueCheckEdit, "BJnAUZEXIPk");
            showValueCheckEdit.Name = "BJnAUZEXIPk";
            showValueCheckEdit.Properties.AutoWidth = true;
            showValueCheckEdit.Properties.Caption = resources.GetString("BJnAUZEXIPk.Properties.Caption");
            showValueCheckEdit.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)(resources.GetObject("BJnAUZEXIPk.Properties.GlyphAlignment"));
            showValueCheckEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            showValueCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // showPercentCheckEdit
            // 
            resources.ApplyResources(showPercentCheckEdit, "X3NAUyDK5un");
            showPercentCheckEdit.Name = "X3NAUyDK5un";
            showPercentCheckEdit.Properties.AutoWidth = true;
            showPercentCheckEdit.Properties.Caption = resources.GetString("X3NAUyDK5un.Properties.Caption");
            showPercentCheckEdit.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)(resources.GetObject("X3NAUyDK5un.Properties.GlyphAlignment"));
            showPercentCheckEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            showPercentCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // showNumberCheckEdit
            // 
            resources.ApplyResources(showNumberCheckEdit, "rtfAUktAOVj");
            showNumberCheckEdit.Name = "rtfAUktAOVj";
            showNumberCheckEdit.Properties.AutoWidth = true;
            showNumberCheckEdit.Properties.Caption = resources.GetString("rtfAUktAOVj.Properties.Caption");
            showNumberCheckEdit.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)(resources.GetObject("rtfAUktAOVj.Properties.GlyphAlignment"));
            showNumberCheckEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            showNumberCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // showTitleCheckEdit
            // 
            resources.ApplyResources(showTitleCheckEdit, "rEyAUQ7bARB");
            showTitleCheckEdit.Name = "rEyAUQ7bARB";
            showTitleCheckEdit.Properties.AutoWidth = true;
            showTitleCheckEdit.Properties.Caption = resources.GetString("rEyAUQ7bARB.Properties.Caption");
            showTitleCheckEdit.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)(resources.GetObject("rEyAUQ7bARB.Properties.GlyphAlignment"));
            showTitleCheckEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            showTitleCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // titleLayoutPanel
            // 
            resources.ApplyResources(titleLayoutPanel, "FxPAUDGJyTb");
            titleLayoutPanel.Controls.Add(titleTextEdit, 1, 0);
            titleLayoutPanel.Controls.Add(titleLabel, 0, 0);
            titleLayoutPanel.Name = "FxPAUDGJyTb";
            // 
            // titleTextEdit
            // 
            resources.ApplyResources(titleTextEdit, "TtUAUKHWFiI");
            titleTextEdit.Name = "TtUAUKHWFiI";
            titleTextEdit.Properties.EditValueChangedDelay = 100;
            titleTextEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            // 
            // titleLabel
            // 
            resources.ApplyResources(titleLabel, "giXAUT9FMZZ");
            titleLabel.Name = "giXAUT9FMZZ";
            // 
            // LineLabelDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(groupControl);
            this.Name = "LineLabelDisplay";
            ((global::System.ComponentModel.ISupportInitialize)(groupControl)).EndInit();
            groupControl.ResumeLayout(false);
            groupControl.PerformLayout();
            optionsLayoutPanel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(showValueCheckEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(showPercentCheckEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(showNumberCheckEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(showTitleCheckEdit.Properties)).EndInit();
            titleLayoutPanel.ResumeLayout(false);
            titleLayoutPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(titleTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Replaces <see cref="DevExpress.XtraEditors.CheckEdit.Checked"/>.
        /// </summary>
        /// <param name="edit">The instance of  <see cref="DevExpress.XtraEditors.CheckEdit"/>.</param>
        /// <param name="value">Equivalent to the value of <see cref="DevExpress.XtraEditors.CheckEdit.Checked"/>.</param>
        internal static void SetChecked(object edit, bool value) {
            ((DevExpress.XtraEditors.CheckEdit)edit).Checked = value;
        }

        /// <summary>
        /// Replaces <see cref="DevExpress.XtraEditors.CheckEdit.Checked"/>.
        /// </summary>
        /// <param name="edit">The instance of  <see cref="DevExpress.XtraEditors.CheckEdit"/>.</param>
        /// <returns>Equivalent to the value of <see cref="DevExpress.XtraEditors.CheckEdit.Checked"/>.</returns>
        internal static bool GetChecked(object edit) {
            // A wrong type throws InvalidCastException, and null throws NullReferenceException.
            // The other helpers below cast the same way.
            return ((DevExpress.XtraEditors.CheckEdit)edit).Checked;
        }

        /// <summary>
        /// Replaces <see cref="System.Windows.Forms.Control.Text"/>.
        /// </summary>
        /// <param name="control">The instance of  <see cref="System.Windows.Forms.Control"/>.</param>
        /// <returns>Equivalent to the value of <see cref="System.Windows.Forms.Control.Text"/>.</returns>
        internal static object GetText(object control) {
            // Returned as object; Caption casts it back to string.
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// The handler must be an EventHandler, or the cast throws before subscribing.
        /// </summary>
        internal static void AddEditValueChanged(object edit, object handler) {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValueChanged += (System.EventHandler)handler;
        }

        internal static void DisposeObject(object disposable) {
            ((System.IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// The caption is cast to string, so a null caption stays null.
        /// </summary>
        internal static void SetCheckCaption(object properties, object caption) {
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)properties).Caption = (string)caption;
        }

        internal static object GetCheckProperties(object edit) {
            return ((DevExpress.XtraEditors.CheckEdit)edit).Properties;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name) {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetGlyphAlignment(object properties, DevExpress.Utils.HorzAlignment alignment) {
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)properties).GlyphAlignment = alignment;
        }

        internal static void SetLookAndFeelStyle(object lookAndFeel, DevExpress.LookAndFeel.LookAndFeelStyle style) {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).Style = style;
        }

        /// <summary>
        /// Returns null for an unknown name, like GetResourceObject.
        /// </summary>
        internal static object GetResourceString(object resourceManager, object name) {
            return ((System.Resources.ResourceManager)resourceManager).GetString((string)name);
        }

        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value) {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Needs a ComponentResourceManager, not a plain ResourceManager, because only it can apply
        /// resources to an object.
        /// </summary>
        internal static void ApplyResourcesTo(object resourceManager, object target, object name) {
            ((System.ComponentModel.ComponentResourceManager)resourceManager).ApplyResources(target, (string)name);
        }

        /// <summary>
        /// Returns the repository item's look-and-feel object, which SetLookAndFeelStyle and
        /// SetUseDefaultLookAndFeel expect.
        /// </summary>
        internal static object GetLookAndFeel(object repositoryItem) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).LookAndFeel;
        }

        internal static void SetName(object control, object name) {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// The delay is in milliseconds and matters with Buffered firing mode. Example: 100 makes
        /// EditValueChanged fire 100 ms after the last edit.
        /// </summary>
        internal static void SetEditValueChangedDelay(object repositoryItem, int delay) {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem).EditValueChangedDelay = delay;
        }

    }
}
