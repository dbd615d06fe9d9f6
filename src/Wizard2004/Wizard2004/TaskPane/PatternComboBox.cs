/*
 * A pattern picker that pairs a drop-down edit, uxPattern, with a PatternPopup hosted inside the
 * popup container popPattern. The Pattern and PatternForeColor setters write to both the popup and
 * the edit, so the two show the same state. When a pattern is picked in the popup, the handler
 * closes the popup, sends the style through the Pattern setter and then raises ValueChanged.
 * Setting Pattern from code refreshes the popup size each time but does not notify the host.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Wizard2004.WizardUITypes.TaskPane;
using Wizard2004.TaskPane.Axes;

namespace Wizard2004.TaskPane
{
    /// <summary>
    /// Pattern picker with a drop-down popup. ValueChanged is raised only when a pattern is picked
    /// in the popup, not when Pattern is set from code.
    /// </summary>
    public class PatternComboBox : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PopupContainerControl popPattern;
        private PopupContainerEditEx uxPattern;
        private Wizard2004.TaskPane.Axes.PatternPopup patternPopup;


        public PatternComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // uxPattern is created in InitializeComponent, so pattern display can only be switched
            // on after that call.
            uxPattern.ShowPattern = true;
		}

        /// <summary>
        /// Minimum and actual size are both set to the popup control's current size. Because
        /// PopupSizeable is false, the popup always opens at that fixed size.
        /// </summary>
        private void SetPopupContainerEditPopupFormSize()
        {
            this.popPattern.PopupContainerProperties.PopupFormMinSize = new Size(popPattern.Size.Width, popPattern.Size.Height);
            this.popPattern.PopupContainerProperties.PopupFormSize = new Size(popPattern.Size.Width, popPattern.Size.Height);
        }

		public PatternStyle Pattern
		{
			// The value comes from the popup, which holds whatever SetPattern last received.
			get { return patternPopup.Pattern; }
			set
			{
				patternPopup.SetPattern(value);
                // The popup form size is refreshed on every assignment, so a change to
                // popPattern's size takes effect the next time Pattern is set.
                SetPopupContainerEditPopupFormSize();
				uxPattern.Pattern = value;
			}
		}

        public WizColor PatternForeColor
        {
            // Read from the edit, not from the popup, although the setter writes both.
            get { 
                return uxPattern.Color;
            }
            set
            {
                patternPopup.PatternForeColor = value;
                uxPattern.Color = value;
            }
        }

		public event EventHandler<EventArgs> ValueChanged;

		protected virtual void OnValueChanged()
		{
			// When nothing is subscribed, ValueChanged is null and no event is raised.
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}

        /// <summary>
        /// The popup is closed before the new pattern is applied. Assigning through Pattern keeps
        /// the popup and the edit in step before the host is notified.
        /// </summary>
        private void patternPopup_PatternChanged(DevExpress.XtraBars.BarButtonItem sender, Wizard2004.TaskPane.Axes.PatternPopup.PatternChangedEventArgs e)
        {
            uxPattern.ClosePopup();
            this.Pattern = e.Style;
            OnValueChanged();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// patternPopup.PatternChanged is wired here, and it is the only path that leads to
		/// OnValueChanged.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternComboBox));
            this.popPattern = new DevExpress.XtraEditors.PopupContainerControl();
            this.patternPopup = new Wizard2004.TaskPane.Axes.PatternPopup();
            this.uxPattern = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.popPattern)).BeginInit();
            this.popPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPattern.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popPattern
            // 
            resources.ApplyResources(this.popPattern, "popPattern");
            this.popPattern.Controls.Add(this.patternPopup);
            this.popPattern.Name = "popPattern";
            // 
            // patternPopup
            // 
            resources.ApplyResources(this.patternPopup, "patternPopup");
            this.patternPopup.Name = "patternPopup";
            this.patternPopup.PatternChanged += new Wizard2004.TaskPane.Axes.PatternPopup.PatternChangedEventHandler(this.patternPopup_PatternChanged);
            // 
            // uxPattern
            // 
            resources.ApplyResources(this.uxPattern, "uxPattern");
            this.uxPattern.Name = "uxPattern";
            this.uxPattern.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxPattern.Properties.Appearance.BackColor")));
            this.uxPattern.Properties.Appearance.Options.UseBackColor = true;
            this.uxPattern.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxPattern.Properties.Buttons"))))});
            this.uxPattern.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxPattern.Properties.NullText = resources.GetString("uxPattern.Properties.NullText");
            this.uxPattern.Properties.PopupControl = this.popPattern;
            this.uxPattern.Properties.PopupSizeable = false;
            this.uxPattern.Properties.ShowPopupCloseButton = false;
            // 
            // PatternComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popPattern);
            this.Controls.Add(this.uxPattern);
            this.Name = "PatternComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.popPattern)).EndInit();
            this.popPattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPattern.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
