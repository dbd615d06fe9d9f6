using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// This window is designed strictly for only one task.
	/// When there is some big difference in performance between two Wizard editions,
	/// it may be possible to trace that difference back to the code.
	/// This class allows Wizard (with symbol DEBUG defined; Release build) to print the execution
	/// trace log in this window, which later can be compared to a similar trace
	/// made by the other edition, and used to isolate the problem.
		/// </summary>
	public partial class DebugWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox logTextBox;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button closeButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DebugWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.LoadStringResources();
		}

		private void LoadStringResources()
		{
			this.Text = WizardResourceManager.String("DebugWindow");
			this.clearButton.Text = WizardResourceManager.String("DebugWindowButton1");
			this.button2.Text = WizardResourceManager.String("DebugWindowButton2");
			this.closeButton.Text = WizardResourceManager.String("DebugWindowButton3");
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugWindow));
			this.logTextBox = new System.Windows.Forms.TextBox();
			this.clearButton = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.logTextBox, "textBox1");
			this.logTextBox.Name = "textBox1";
			// 
			// button1
			// 
			resources.ApplyResources(this.clearButton, "button1");
			this.clearButton.Name = "button1";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.Tag = "";
			// 
			// button3
			// 
			resources.ApplyResources(this.closeButton, "button3");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Name = "button3";
			// 
			// DebugWindow
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.logTextBox);
			this.Name = "DebugWindow";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public void AppandText(string text)
		{
			this.logTextBox.Text += text;
		}

		private void clearButton_Click(object sender, System.EventArgs e)
		{
			this.logTextBox.Text = "";
		}
	}
}
