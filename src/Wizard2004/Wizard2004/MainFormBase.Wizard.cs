using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// The state the legacy wizard form (MainForm) reads and writes through this helper.
	/// </summary>
	public partial class MainFormBase
	{
		public long OutputDataLength
		{
			get { return _outputDataLength; }
			set { _outputDataLength = value; }
		}

		public byte[] OutputData
		{
			get { return _outputData; }
			set { _outputData = value; }
		}

		public long MetafileBufferLength
		{
			get { return _metafileBufferLength; }
			set { _metafileBufferLength = value; }
		}

		public byte[] MetafileBuffer
		{
			get { return _metafileBuffer; }
			set { _metafileBuffer = value; }
		}

		public WizardResultEnum FormResult
		{
			get { return formResult; }
			set { formResult = value; }
		}

		public bool ShutDownNoSave
		{
			get { return shutDownNoSave; }
			set { shutDownNoSave = value; }
		}

		/// <summary>
		/// The wizard runs without showing its window.
		/// </summary>
		public bool RunHidden { get; set; }

		/// <summary>
		/// Signalled once the wizard form has loaded; MainForm.WaitCompleted waits for it.
		/// </summary>
		public AutoResetEvent EventWizardLoaded
		{
			get { return completed; }
		}

		/// <summary>
		/// The size to give the form back when a hidden run is shown.
		/// </summary>
		public Size? RestoreSize { get; set; }

		/// <summary>
		/// Called by the helper to have the form refresh itself.
		/// </summary>
		public EventHandler OnRefreshForm;

		/// <summary>
		/// Called by MainForm.UpdateMenus to bring the menus in line with the chart.
		/// </summary>
		public VoidDelegate updateMenusInvoke;

		/// <summary>
		/// Settings are read before the form builds its controls, as Init does for ChartFormBBS.
		/// </summary>
		public void PreInit()
		{
			SystemOptions.LoadSettings();
		}

		/// <summary>
		/// The helper takes the form it serves; the chart comes from the session, and the status
		/// bar panels are the form's own (SessionUI.InitStatusBar).
		/// </summary>
		internal void InitializeRibbonStatusBar(ThreadResult thrd, Form form)
		{
			frmMainForm = form;
			iMainForm = form as IMainForm;
		}

		/// <summary>
		/// A new chart selection brings the menus of the selected items up to date.
		/// </summary>
		internal static void PerformSelectionChangeActions(CP controller)
		{
			controller.SetSelectedNonLabelItemMenus();
		}

		// The caption buttons of the ribbon groups open the task pane of what the group formats.
		internal void TimelinesSegment()
		{
			ShowTaskPane(TaskPaneEnum.FormatSegment, false);
		}

		internal void MilestonesSegment()
		{
			ShowTaskPane(TaskPaneEnum.FormatSegment, false);
		}

		internal void DateLinesSegment()
		{
			ShowTaskPane(TaskPaneEnum.FormatSegment, false);
		}

		internal void ShowFormatRibbonPageGroup()
		{
			ShowTaskPane(TaskPaneEnum.Format, false);
		}

		internal void ShowFormatRibbonLabel()
		{
			ShowTaskPane(TaskPaneEnum.LabelText, false);
		}
	}
}
