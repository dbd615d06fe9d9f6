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

		private bool Suppress;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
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
			// Suppress stays true until the end so that setting the controls below does not write
			// back to the axis through their change handlers.
			Suppress = true;
			m_axis = axis;

		    FontFamily ffCollection = new FontFamily(Settings.Current.InputFontName);
		    FontStyle regStyle = FontStyle.Regular;

		    // Falls back to italic, then bold, when the input font has no regular face; if none of
		    // the three exists, regular is still passed to the Font.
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

            groupBox1.Visible = Axis.AllowShowTickMarks;
            checkBox1.Checked = Axis.IsAxisLabelHidden;

			if (Axis.AllowShowTickMarks)
			{
				groupBox1.Enabled = Axis.Visible;

				// The every-nth choice is checked first, so it wins even if AreTickMarksHidden is
				// also set.
				if (m_axis.ShowEveryNthTickMark)
				{
					radioButton2.Checked = true;
				}
				else
				{
					if (Axis.AreTickMarksHidden)
					{
						radioButton3.Checked = true;
					}
					else
					{
						radioButton1.Checked = true;
					}
				}
			}
			Suppress = false;
		}

		private void LocalizeControls()
		{
			label1.Text = WizardResourceManager.String("CategoricalAxisControl.label1");
			Tickmarks.Text = WizardResourceManager.String("CategoricalAxisControl.Tickmarks");
			groupBox1.Text = WizardResourceManager.String("CategoricalAxisControl.groupBox1");
			checkBox1.Text = WizardResourceManager.String("CategoricalAxisControl.checkBox1");
			HideAxis.Text = WizardResourceManager.String("CategoricalAxisControl.HideAxis");
			radioButton1.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton1");
			radioButton2.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton2");
			radioButton3.Text = WizardResourceManager.String("CategoricalAxisControl.radioButton3");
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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.HideAxis = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.axisName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Tickmarks.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tickmarks
            // 
            resources.ApplyResources(this.Tickmarks, "Tickmarks");
            this.Tickmarks.Controls.Add(this.checkBox1);
            this.Tickmarks.Controls.Add(this.HideAxis);
            this.Tickmarks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Tickmarks.Name = "Tickmarks";
            this.Tickmarks.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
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
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // CategoricalAxisControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Tickmarks);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.axisName);
            this.Name = "CategoricalAxisControl";
            this.Tickmarks.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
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
                System.Windows.Forms.RightToLeft WhatsNeeded = SYROREL.Utils.CharType.IsCharacterRTL(axisName.Text[0]) ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
                if (axisName.RightToLeft != WhatsNeeded)
                    axisName.RightToLeft = WhatsNeeded;
            }
            
			// Runs before the Suppress check, so the title's text direction follows its first
			// character even while the control is being filled from the axis.
			if (Suppress) return;
			Axis.Title = axisName.Text;
            // An empty title hides the axis label, but typing text does not uncheck it: the box is
            // cleared only here, so a label stays hidden until the user unchecks it.
            checkBox1.Checked = axisName.Text.Length <= 0;
			OnValueChanged();
		}

		private void HideAxis_CheckedChanged(object sender, System.EventArgs e)
		{
            if (Suppress) return;
            
            Axis.Visible = !HideAxis.Checked;
			if (Axis.AllowShowTickMarks)
			{
				groupBox1.Enabled = Axis.Visible;

				// Showing the axis resets tick marks to every category, and hiding it selects
				// none, discarding any every-nth choice.
				if (m_axis.Visible)
				{
					radioButton1.Checked = true;
				}
				else
				{
					radioButton3.Checked = true;
				}
			}
			OnValueChanged();
		}
		
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Suppress) return;

			if (radioButton3.Checked)
			{
				// Each branch sets both flags so that only one tick mark mode is active at a time.
				m_axis.AreTickMarksHidden = true;
				m_axis.ShowEveryNthTickMark = false;
			}
			else
			{
				if (radioButton1.Checked)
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

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs without the Suppress check, so setting the box during InitializeCategoricalAxis
            // writes the same value back to the axis.
            Axis.IsAxisLabelHidden = checkBox1.Checked;
            if (!Suppress)
                OnValueChanged();
        }

	}
}
