namespace Wizard2004
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;

	/// <summary>
	/// Members of the legacy wizard form that its other pieces use and none declares.
	/// </summary>
	public partial class MainForm : RibbonForm, IMainForm, ITerminateWizard, IAppWindow
	{
		private MainFormBase mainFormBase
		{
			get { return mbase; }
			set { mbase = value; }
		}

		private DevExpress.Utils.ToolTipItem toolTipItem10;
		private DevExpress.Utils.SuperToolTip superToolTip10;
		private DevExpress.Utils.ToolTipItem hideAllSeriesLabelsToolTipItem;
		private DevExpress.Utils.SuperToolTip superToolTip11;
		private DevExpress.Utils.ToolTipItem toolTipItem12;
		private DevExpress.Utils.SuperToolTip superToolTip12;
		private DevExpress.Utils.ToolTipItem toolTipItem1;
		private DevExpress.Utils.SuperToolTip superToolTip1;
		// The tips the bar charts show on the labels and rows buttons.
		private DevExpress.Utils.SuperToolTip NFetmbm5Zb;
		private DevExpress.Utils.SuperToolTip AjQt4dw7IR;

		public DevExpress.XtraEditors.MemoEdit meAxisTitle;
		public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reAxisTitle;
		public PopupMenu pMenuBarSegment;
		public PopupMenu pMenuBarSegmentComparison;

		/// <summary>
		/// The form's designer layout is not part of the code: the designer's components are made
		/// (each declared field of a component type), without their layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			foreach (FieldInfo field in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				Type type = field.FieldType;
				if (field.GetValue(this) != null || type.IsAbstract || !typeof(System.ComponentModel.Component).IsAssignableFrom(type) || typeof(Form).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
					continue;
				field.SetValue(this, Activator.CreateInstance(type));
			}
		}

		private IChartPolicy GetChartPolicy()
		{
			return this.mainFormBase.ChartPolicy;
		}

		private string LineSeriesCaption()
		{
			return Wizard2004.Properties.Resources.Line_Series;
		}

		public void HideMiniToolbars()
		{
			foreach (RibbonMiniToolbar mini in this.ribbon.MiniToolbars)
			{
				mini.Hide();
			}
		}

		private void PriravioForm_OnProcessExit(object sender, EventArgs e)
		{
			this.mainFormBase.Process_Exit();
		}

		/// <summary>
		/// The wizard is terminating when it closes without saving.
		/// </summary>
		private bool IsTerminating()
		{
			return this.mainFormBase.ShutDownNoSave;
		}

		private void RefreshForm(object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// The ribbon's item clicks go to the helper's command handler.
		/// </summary>
		private void WireUpEventHandlers()
		{
			ToolBarManager.ItemClickedHandler = new ItemClickEventHandler((sender, e) => this.mainFormBase.ItemClick(sender, e));
		}

		/// <summary>
		/// After the theme, the chart area takes the wizard's background colour again.
		/// </summary>
		private void AfterApplyTheme()
		{
			if (this.chartDisplay != null)
				this.chartDisplay.BackColor = Session.Presentation.WizardBackgroundColor.Color;
		}

		/// <summary>
		/// The colour and pattern pickers go into their popup containers.
		/// </summary>
		private void InitializePopups()
		{
			this.popColor.Controls.Add(this.ucColor);
			this.popPattern.Controls.Add(this.ucPattern);
		}

		private void ShowFormatGanttDlg(IChartPolicy chartPolicy)
		{
			if (chartPolicy != null)
				this.mainFormBase.ShowFormatChartDlg();
		}
	}
}
