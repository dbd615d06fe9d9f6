using System;

namespace Wizard2004.Controls
{
	public class DateLineAbsoluteCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox GBox;
		private System.Windows.Forms.DateTimePicker DatePickerDisplayed;
		private System.Windows.Forms.CheckBox checkBoxDate;
		private System.ComponentModel.Container components;

        #region Event Processing
        private EventHandler onSelectionChanged;

		public event EventHandler OnSelectionChanged
		{
			add
			{
				EventHandler prev;
				EventHandler cur = onSelectionChanged;
				do 
				{
					prev = cur;
					EventHandler combo = (EventHandler)System.Delegate.Combine(prev, value);
					cur = System.Threading.Interlocked.CompareExchange(ref this.onSelectionChanged, combo, prev);
				}
				while (cur != prev);
			}
			remove
			{
				EventHandler prev;
				EventHandler cur = onSelectionChanged;
				do 
				{
					prev = cur;
					EventHandler remove = (EventHandler)System.Delegate.Remove(prev, value);
					cur = System.Threading.Interlocked.CompareExchange(ref this.onSelectionChanged, remove, prev);
				}
				while (cur != prev);
			}
		}
		#endregion

        // These are wrapper functions that allow access to the two properities from outside 
        // the class.
        public bool DateLineSelected
        {
            set 
            {   
                checkBoxDate.Checked = value;
                UpdateDateLine();
            }
            
            get
            {
                return checkBoxDate.Checked;
            }
        }

        public System.DateTime DateSelected
        {
            set 
            {
                DatePickerDisplayed.Value = value;
            }
            
            get
            {
                return DatePickerDisplayed.Value;
            }
        }
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateLineAbsoluteCtrl));
            this.GBox = new System.Windows.Forms.GroupBox();
            this.DatePickerDisplayed = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.GBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBox
            // 
            resources.ApplyResources(this.GBox, "GBox");
            this.GBox.Controls.Add(this.DatePickerDisplayed);
            this.GBox.Controls.Add(this.checkBoxDate);
            this.GBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GBox.Name = "GBox";
            this.GBox.TabStop = false;
            // 
            // DatePickerDisplayed
            // 
            resources.ApplyResources(this.DatePickerDisplayed, "DatePickerDisplayed");
            this.DatePickerDisplayed.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DatePickerDisplayed.Name = "DatePickerDisplayed";
            this.DatePickerDisplayed.Value = new System.DateTime(2006, 4, 21, 9, 1, 5, 484);
            this.DatePickerDisplayed.ValueChanged += new System.EventHandler(this.OnDatePickerValueChanged);
            // 
            // checkBoxDate
            // 
            resources.ApplyResources(this.checkBoxDate, "checkBoxDate");
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.CheckedChanged += new System.EventHandler(this.OnCheckBoxDateCheckChanged);
            // 
            // DateLineAbsoluteCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.GBox);
            this.Name = "DateLineAbsoluteCtrl";
            this.GBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        // Enables the date picker only while the date line is selected.
        private void UpdateDateLine()
        {
            DatePickerDisplayed.Enabled = checkBoxDate.Checked;
        }

        #region Event Handling
        private void OnCheckBoxDateCheckChanged(object sender, System.EventArgs e)
        {
            UpdateDateLine();

            // fire event
            if (onSelectionChanged != null) 
				onSelectionChanged(this, new System.EventArgs());
		}

		// Fires the OnSelectionChanged event.
		private void OnDatePickerValueChanged(object sender, System.EventArgs e)
		{
			if (onSelectionChanged != null) 
				onSelectionChanged(this, new System.EventArgs());
		}
        #endregion
	}
}
