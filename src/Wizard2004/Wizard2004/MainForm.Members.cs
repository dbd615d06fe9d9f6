namespace Wizard2004
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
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
		private DevExpress.Utils.SuperToolTip barLabelsSuperToolTip;
		private DevExpress.Utils.SuperToolTip barRowsSuperToolTip;

		public DevExpress.XtraEditors.MemoEdit meAxisTitle;
		public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reAxisTitle;
		public PopupMenu pMenuBarSegment;
		public PopupMenu pMenuBarSegmentComparison;

		/// <summary>
		/// The form's designer layout is not part of the code: each declared field of a component type is made under
		/// its own name, the bar items are the ribbon's and the popup menus on the ribbon, the ribbon and the chart display
		/// (docked to fill) are on the form, and its Load is handled. The helper's references to the form's items (as
		/// MainFormBase.InitBarButtonItems takes the editor's) are the form's items of their names, else items of their own.
		/// The spell check item has its tip, as the editor's (Init adds the cause to it where Word did not start).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			List<object> made = new List<object>();
			foreach (object owner in new object[] { this, this.mbase })
			{
				if (owner == null)
					continue;
				foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type type = field.FieldType;
					if (field.GetValue(owner) != null || type.IsAbstract || !typeof(System.ComponentModel.Component).IsAssignableFrom(type) || typeof(Form).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
						continue;
					FieldInfo mine = owner == this ? null : typeof(MainForm).GetField(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					object component = mine != null && type.IsAssignableFrom(mine.FieldType) ? mine.GetValue(this) : Activator.CreateInstance(type);
					field.SetValue(owner, component);
					PropertyInfo name = type.GetProperty("Name", typeof(string));
					if (name != null && name.CanWrite)
						name.SetValue(component, field.Name);
					made.Add(component);
				}
			}
			this.ribbon.Items.AddRange(made.OfType<BarItem>().ToArray());
			foreach (PopupMenu menu in made.OfType<PopupMenu>())
				menu.Ribbon = this.ribbon;
			this.menuSpellCheck.SuperTip = new DevExpress.Utils.SuperToolTip { Items = { new DevExpress.Utils.ToolTipItem { Text = Wizard2004.Properties.Resources.Check_Spelling } } };
			this.chartDisplay.Dock = DockStyle.Fill;
			this.Controls.Add(this.chartDisplay);
			this.Controls.Add(this.ribbon);
			this.Load += new EventHandler(this.MainForm_Load);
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
