namespace Wizard2004
{
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraBars.Ribbon;
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Xml;


	using static Wizard2004.CP;

	public partial class MainForm : RibbonForm, IMainForm, ITerminateWizard, IAppWindow
	{
		#region Toolbar Layout

		/// <summary>
		/// Initializes the ribbon and restores the user's toolbar layout.
		/// </summary>
		private void SetUpRibbonToolbar()
		{
			mainFormBase.InitRibbonMenues();
			try
			{
				// A missing or unreadable layout file is ignored, so the ribbon keeps the layout
				// set up by InitializeRibbon and startup goes on.
				ribbon.Toolbar.RestoreLayoutFromXml(Settings.Current.CustomDataPath + "UserToolbar.xml");
			}
			catch
			{
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The layout is saved only on a normal close, not while the wizard is terminating.
			if (!IsTerminating())
			{
				SaveToolbarLayout();
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// These handlers are detached on close so the session no longer calls back into a
			// closed form.
			Session.SegmentSelectionChanged -= Controller.SetSelectedNonLabelItemMenus;
			Session.NoChartObjectsSelected -= Session_NoChartObjectsSelected;
			Session.ColorPaletteChanged -= Session_ColorPaletteChanged;
			mainFormBase.CleanupStatic();
		}

		/// <summary>
		/// Saves the user's toolbar layout.
		/// </summary>
		private void SaveToolbarLayout()
		{
			try
			{
				// Any failure to write the layout is swallowed, so closing the window never fails
				// because of it.
				ribbon.Toolbar.SaveLayoutToXml(Settings.Current.CustomDataPath + "UserToolbar.xml");
			}
			catch
			{
			}
		}

		#endregion

		#region Chart Xml

		private void btnSaveChartXml_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.DefaultExt = "";
			dialog.AddExtension = true;
			dialog.InitialDirectory = "";
			dialog.Filter = Resources.Priravio_files_xml_xml;
			// Slashes in the chart name become underscores so the default file name has no path
			// separators, for example "Sales/2Q" becomes "Sales_2Q".
			dialog.FileName = GetChartPolicy().Name.Replace('/', '_') + "";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ChartPolicyFactory.WriteChartToXml((Wizard2004.ChartPolicy)GetChartPolicy(), dialog.FileName);
			}
		}

		private void btnLoadChartXml_ItemClick(object sender, ItemClickEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = "";
			dialog.Filter = Resources.Priravio_files_xml_xml;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				IChartPolicy policy = ChartPolicyFactory.LoadChartFromXml(dialog.FileName);
				// A null policy leaves the current chart unchanged.
				if (policy != null)
				{
					// The loaded chart replaces the current one with UndoOperationEnum.None.
					Session.ChangeChartPolicyInstance("", policy, UndoOperationEnum.None, true);
				}
			}
		}

		#endregion

		#region Public Members

		/// <summary>
		/// This returns the DataView's total height.
		/// </summary>

		public int DataViewHeight { get { return dockExcel.Height + ribbonStatusBar1.Height; } }

		public void ReplaceChartPolicy(IChartPolicy cp)
		{
		}


		/// <summary>
		/// This method updates the undo/redo drop-downs to display what will be undone or redone.
		/// </summary>
		public void EnableDisableUndoOptions()
		{
			mainFormBase.EnableDisableUndoOptions();
		}

		/// <summary>
		/// Configure the Chart Menu on the ribbon.
		/// </summary>
		public void ConfigureChartMenu()
		{
			mainFormBase.ConfigureChartMenu();
		}


		/// <summary>
		/// This method sets the main menu up.
		/// </summary>

		public void SetUpMainMenu()
		{
			if (cmbZoomFactor != null)
			{
				// The tag marks the zoom combo as being set up, so handlers that check it can tell
				// a menu setup from a user change; it is cleared again afterwards.
				cmbZoomFactor.Tag = "forMainFormSetup";
			}

			mainFormBase.SetUpMainMenu();

			if (cmbZoomFactor != null)
			{
				cmbZoomFactor.Tag = null;
			}
		}

		/// <summary>
		/// This methof updates the zoom percent combo.
		/// </summary>
		public void UpdateZoomPercentCombo(double zoom)
		{
			mainFormBase.UpdateZoomPercentCombo(zoom);
		}

		/// <summary>
		/// This method calls our cumputation to determine which command or placement item menu etc
		/// should be enabled, checked, or otherwise updated.
		/// </summary>

		 public void UpdateMenus()
		{
			// The delegate may be null, so it is checked before it is called.
			if(mainFormBase.updateMenusInvoke != null)
				mainFormBase.updateMenusInvoke();
		}

		/// <summary>
		/// When a new selection is made in the chart, this method is called to handles what needs updating.
		/// </summary>

		 public void OnSegmentSelectionChanged()
		{
			MainFormBase.PerformSelectionChangeActions(Controller);
		}
	#endregion
	}

}
