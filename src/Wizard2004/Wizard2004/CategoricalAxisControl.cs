/*
 * A user control that edits one CategoricalAxis. InitializeCategoricalAxis loads the axis title,
 * visibility, label-hidden flag and tick mark mode into the child controls. The change handlers
 * then write user edits straight back to that same axis object and raise ValueChanged. While
 * loading, the Suppress flag is set so that handlers fired by the programmatic updates skip their
 * work. The handlers dereference the axis, so InitializeCategoricalAxis must run before the user
 * edits anything.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using RenreTra;

namespace Wizard2004
{	/// <summary>
	/// Summary description for CategoricalAxisControl.
	/// </summary>
	public class CategoricalAxisControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox axisName;
		private CategoricalAxis m_axis;
		private System.Windows.Forms.CheckBox HideAxis;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True only while InitializeCategoricalAxis fills the controls. Handlers check it so that
		/// these loads neither write back to the axis nor raise ValueChanged.
		/// </summary>
		private bool Suppress;
		private System.Windows.Forms.CheckBox hideAxisLabel;
		private System.Windows.Forms.GroupBox tickMarksGroup;
		private System.Windows.Forms.RadioButton noTickMarks;
		private System.Windows.Forms.RadioButton everyNthTickMark;
		private System.Windows.Forms.RadioButton allTickMarks;
		private System.Windows.Forms.GroupBox Tickmarks;

		public CategoricalAxisControl()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Raised after the user changed the axis.
		/// </summary>
		public event EventHandler<EventArgs> ValueChanged;

		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		public void InitializeCategoricalAxis(CategoricalAxis axis, IChartPolicy chartPolicy)
		{
			InitializeCategoricalAxis(axis);
		}

		public void InitializeCategoricalAxis(CategoricalAxis axis)
		{			
			LocalizeControls();
			Suppress = true;
			m_axis = axis;

		    // Chooses the first style the input font family offers, in the order Regular, Italic,
		    // Bold. For example, a family offering only Bold yields Bold. If none of the three is
		    // offered, the style stays Regular.
		    FontFamily ffCollection = new FontFamily(Settings.Current.InputFontName);
		    FontStyle regStyle = FontStyle.Regular;

		    if (!ffCollection.IsStyleAvailable(FontStyle.Regular))
		    {
		        if (ffCollection.IsStyleAvailable(FontStyle.Italic))
		            regStyle = FontStyle.Italic;
		        else if (ffCollection.IsStyleAvailable(FontStyle.Bold))
		            regStyle = FontStyle.Bold;
		    }

            axisName.Font = new Font(Settings.Current.InputFontName, 8F, regStyle);
			axisName.Text = Axis.Title;
		    
			HideAxis.Checked = !Axis.Visible;

            tickMarksGroup.Visible = Axis.AllowShowTickMarks;
            hideAxisLabel.Checked = Axis.IsAxisLabelHidden;

			if (Axis.AllowShowTickMarks)
			{
				// Tick mark choices are disabled while the axis itself is hidden.
				tickMarksGroup.Enabled = Axis.Visible;

				// ShowEveryNthTickMark wins over AreTickMarksHidden when both are set.
				if (m_axis.ShowEveryNthTickMark)
				{
					everyNthTickMark.Checked = true;
				}
				else
				{
					if (Axis.AreTickMarksHidden)
					{
						noTickMarks.Checked = true;
					}
					else
					{
						allTickMarks.Checked = true;
					}
				}
			}
			Suppress = false;
		}

		private void LocalizeControls()
		{
			label1.Text = WizardResourceManager.String("CategoricalAxisControl.label1");
			Tickmarks.Text = WizardResourceManager.String("CategoricalAxisControl.Tickmarks");
			tickMarksGroup.Text = WizardResourceManager.String("CategoricalAxisControl.groupBox1");
			hideAxisLabel.Text = WizardResourceManager.String("CategoricalAxisControl.checkBox1");
			HideAxis.Text = WizardResourceManager.String("CategoricalAxisControl.HideAxis");
			allTickMarks.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton1");
			everyNthTickMark.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton2");
			noTickMarks.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton3");
		}

	
		public CategoricalAxis Axis
		{
            [DebuggerStepThrough]
            get { return (CategoricalAxis) m_axis; }
		}

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoricalAxisControl));
            this.Tickmarks = new System.Windows.Forms.GroupBox();
            this.hideAxisLabel = new System.Windows.Forms.CheckBox();
            this.HideAxis = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.axisName = new System.Windows.Forms.TextBox();
            this.tickMarksGroup = new System.Windows.Forms.GroupBox();
            this.noTickMarks = new System.Windows.Forms.RadioButton();
            this.everyNthTickMark = new System.Windows.Forms.RadioButton();
            this.allTickMarks = new System.Windows.Forms.RadioButton();
            this.Tickmarks.SuspendLayout();
            this.tickMarksGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tickmarks
            // 
            resources.ApplyResources(this.Tickmarks, "Tickmarks");
            this.Tickmarks.Controls.Add(this.hideAxisLabel);
            this.Tickmarks.Controls.Add(this.HideAxis);
            this.Tickmarks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Tickmarks.Name = "Tickmarks";
            this.Tickmarks.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.hideAxisLabel, "checkBox1");
            this.hideAxisLabel.Name = "checkBox1";
            this.hideAxisLabel.CheckedChanged += new System.EventHandler(this.hideAxisLabel_CheckedChanged);
            // 
            // HideAxis
            // 
            resources.ApplyResources(this.HideAxis, "HideAxis");
            this.HideAxis.Name = "HideAxis";
            this.HideAxis.CheckedChanged += new System.EventHandler(this.HideAxis_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // axisName
            // 
            this.axisName.AcceptsReturn = true;
            resources.ApplyResources(this.axisName, "axisName");
            this.axisName.Name = "axisName";
            this.axisName.TextChanged += new System.EventHandler(this.axisName_TextChanged);
            // 
            // groupBox1
            // 
            this.tickMarksGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.tickMarksGroup, "groupBox1");
            this.tickMarksGroup.Controls.Add(this.noTickMarks);
            this.tickMarksGroup.Controls.Add(this.everyNthTickMark);
            this.tickMarksGroup.Controls.Add(this.allTickMarks);
            this.tickMarksGroup.Name = "groupBox1";
            this.tickMarksGroup.TabStop = false;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.noTickMarks, "radioButton3");
            this.noTickMarks.Name = "radioButton3";
            this.noTickMarks.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.everyNthTickMark, "radioButton2");
            this.everyNthTickMark.Name = "radioButton2";
            this.everyNthTickMark.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.allTickMarks, "radioButton1");
            this.allTickMarks.Name = "radioButton1";
            this.allTickMarks.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // CategoricalAxisControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tickMarksGroup);
            this.Controls.Add(this.Tickmarks);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.axisName);
            this.Name = "CategoricalAxisControl";
            this.Tickmarks.ResumeLayout(false);
            this.tickMarksGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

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


		private void axisName_TextChanged(object sender, System.EventArgs e)
		{
			if (axisName.Text.Length > 0)
            {
                // Text direction follows the first character only, and is set even while Suppress
                // is on, so a loaded title gets the right direction too. Empty text leaves the
                // direction unchanged.
                System.Windows.Forms.RightToLeft WhatsNeeded = SYROREL.Utils.CharType.IsCharacterRTL(axisName.Text[0]) ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
                if (axisName.RightToLeft != WhatsNeeded)
                    axisName.RightToLeft = WhatsNeeded;
            }
            
			if (Suppress) return;
			Axis.Title = axisName.Text;
            // Clearing the title checks the hide-label box, and that box's handler sets
            // IsAxisLabelHidden on the axis.
            hideAxisLabel.Checked = axisName.Text.Length <= 0;
			OnValueChanged();
		}

		private void HideAxis_CheckedChanged(object sender, System.EventArgs e)
		{
            if (Suppress) return;
            
            Axis.Visible = !HideAxis.Checked;
			if (Axis.AllowShowTickMarks)
			{
				tickMarksGroup.Enabled = Axis.Visible;

				// Showing the axis resets it to all tick marks, and hiding it selects none.
				// Setting Checked fires radioButton_CheckedChanged, which updates the axis flags
				// and may raise ValueChanged before this handler raises it again.
				if (m_axis.Visible)
				{
					allTickMarks.Checked = true;
				}
				else
				{
					noTickMarks.Checked = true;
				}
			}
			OnValueChanged();
		}
		
		/// <summary>
		/// Shared by all three radio buttons, so it can run for both the unchecked and the checked
		/// button. It reads every button's state rather than the sender. The final branch is the
		/// every-Nth button.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Suppress) return;

			if (noTickMarks.Checked)
			{
				m_axis.AreTickMarksHidden = true;
				m_axis.ShowEveryNthTickMark = false;
			}
			else
			{
				if (allTickMarks.Checked)
				{
					m_axis.AreTickMarksHidden = false;
					m_axis.ShowEveryNthTickMark = false;
				}
				else
				{
					m_axis.ShowEveryNthTickMark = true;
					m_axis.AreTickMarksHidden = false;
				}
			}
			OnValueChanged();
		}

        private void hideAxisLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Written even while Suppress is on, so loading copies the axis value back unchanged.
            // Only the event is skipped.
            Axis.IsAxisLabelHidden = hideAxisLabel.Checked;
            if (!Suppress)
                OnValueChanged();
        }

	}
}
