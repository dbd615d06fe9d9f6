/*
 * Builds a dialog around a style-editing control that works on a private time line object. All
 * controls and layout come from resources in InitializeResources. The constructor creates the time
 * line first, and InitializeResources then hands that same object to the style control. Once the
 * dialog is closed with OK or Cancel, callers read the start marker, end marker and line styles
 * through the read-only properties, which take them from that time line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Wizard2004
{
	/// <summary>
	/// Dialog for choosing the style of a time line.
	/// </summary>
	public partial class FormatTimeLineStyleDlg : System.Windows.Forms.Form
	{
		private WizTimeLine timeLine;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panel1;
		private TimeLineStyleCtrl timeLineStyleCtrl1;
		private System.Windows.Forms.Panel panelSample;
		private System.ComponentModel.Container components;

		public FormatTimeLineStyleDlg()
		{
			// The time line must exist before InitializeResources runs, because that method passes
			// this field to the style control; created later, the control would get null.
			timeLine = new WizTimeLine(0, 0);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeResources();

			#region UI annotation

			this.Icon = WizardResourceManager.FormIcon;

			#endregion
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose; a finalizer call (disposing
			// false) goes straight to the base class.
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region ml_uic_bindings

		#region ml_uic_resource_methods

		/// <summary>
		/// The designer part left after the controls moved to InitializeResources: the container
		/// of the form's components.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private void InitializeResources()
		{
			// Fetches the text and layout for each control from this form type's resources, using
			// the key given in each ApplyResources call.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatTimeLineStyleDlg));
this.buttonCancel = new System.Windows.Forms.Button();
this.buttonOK = new System.Windows.Forms.Button();
this.panel1 = new System.Windows.Forms.Panel();
this.timeLineStyleCtrl1 = new TimeLineStyleCtrl();
this.panelSample = new System.Windows.Forms.Panel();
// Layout is suspended while properties are applied and resumed at the end, so the form lays out
// once rather than after each change.
this.panelSample.SuspendLayout();
this.SuspendLayout();
			resources.ApplyResources(this.buttonCancel, "buttonCancel.Text");
// Clicking a button closes the dialog with its DialogResult, and AcceptButton and CancelButton
// below map Enter and Esc to the same buttons.
this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.buttonCancel.Name = "buttonCancel";
resources.ApplyResources(this.buttonOK, "buttonOK.Text");
this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
this.buttonOK.Name = "buttonOK";
resources.ApplyResources(this.panel1, "panel1.Location");
this.panel1.Name = "panel1";
resources.ApplyResources(this.timeLineStyleCtrl1, "timeLineStyleCtrl1.Location");
this.timeLineStyleCtrl1.Name = "timeLineStyleCtrl1";
// The style control is handed the timeLine field, so choices made in it are written back to it.
this.timeLineStyleCtrl1.TimeLine = this.timeLine;
this.panelSample.Controls.Add(this.buttonCancel);
this.panelSample.Controls.Add(this.buttonOK);
resources.ApplyResources(this.panelSample, "panelSample.Location");
this.panelSample.Name = "panelSample";
this.AcceptButton = this.buttonOK;
resources.ApplyResources(this, "$this");
this.CancelButton = this.buttonCancel;
this.Controls.Add(this.timeLineStyleCtrl1);
this.Controls.Add(this.panelSample);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "FormatTimeLineStyleDlg";
this.Load += new System.EventHandler(this.FormatTimeLineStyleDlg_Load);
this.panelSample.ResumeLayout(false);
this.ResumeLayout(false);
		}
		#endregion

		#endregion

		#region UI components and methods

		void FormatTimeLineStyleDlg_Load(object sender, EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Properties
		/// </summary>
		/// 
		public DataMarkerStyle StartMarkerStyle
		{
			get { return ((WizMilestone)timeLine).StartMarkerStyle; }
		}

		public DataMarkerStyle EndMarkerStyle
		{
			// Reads straight from the shared time line, so it returns whatever the style control
			// last stored, whether the dialog ended with OK or Cancel.
			get { return timeLine.EndMarkerStyle; }
		}

		public DataLineStyle TimeLineStyle
		{
			get { return timeLine.TimeLineStyle; }
		}
	}
}
