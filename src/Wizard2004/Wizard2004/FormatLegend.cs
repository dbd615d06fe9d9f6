/*
 * A dialog that edits the Legend of an ILegend chart on three tabs: overall appearance and
 * position, display order, and which items are shown. Most handlers write to chart.Legend as soon
 * as a control changes, so those settings take effect before OK is pressed. OK adds only the
 * user-defined order, copying each item's list-box position into its DisplayIndex. Choosing a sort
 * radio button sets LegendItemOrder and rebuilds the order list from MyDisplayOrder. The list and
 * the move buttons are enabled only while the Original (UserDefine) choice is checked. Reset
 * restores the legend, re-syncs the checkboxes through their handlers and reports itself through
 * ResetLegend.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
	public class FormatLegend : System.Windows.Forms.Form
	{
		#region Designer generated variables
		/// <summary>
		/// Hides Form.CancelButton with a field of the same name. InitializeComponent stores this
		/// button into base.CancelButton, so Esc closes the dialog with DialogResult.Cancel.
		/// </summary>
		private new System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// The chart whose Legend every handler edits in place. The Chart property returns this
		/// same reference.
		/// </summary>
		private ILegend chart;
		/// <summary>
		/// Set true only by resetButton_Click and read by callers through ResetLegend. No code in
		/// this form sets it back to false.
		/// </summary>
		private bool ResetLegend_p = false;
		private System.Windows.Forms.TabControl LegendSettingTabControl;
		private System.Windows.Forms.TabPage OrderTabPage;
		private System.Windows.Forms.CheckBox borderCheckBox;
		private System.Windows.Forms.GroupBox BorderGroupBox;
		private System.Windows.Forms.CheckBox transparentCheckBox;
		private System.Windows.Forms.GroupBox orderGroupBox;
		private System.Windows.Forms.ListBox ListBoxLegendDisplayOrder;
		private System.Windows.Forms.Button UpButton;
		private System.Windows.Forms.Button DownButton;
		private System.Windows.Forms.Button BottomButton;
		private System.Windows.Forms.Button TopButton;
		private System.Windows.Forms.RadioButton OriginalOrderRadioButton;
		private System.Windows.Forms.RadioButton NormalOrderRadioButton;
		private System.Windows.Forms.RadioButton DescendingOrderRadioButton;
		private System.Windows.Forms.RadioButton AscendingOrderRadioButton;
		private System.Windows.Forms.RadioButton DefultRadioButton;
		private System.Windows.Forms.TabPage ItemTabPage;
		private System.Windows.Forms.GroupBox DisplayedItemsGroupBox;
		private System.Windows.Forms.CheckedListBox CheckedListBoxLegendItems;
		/// <summary>
		/// While true, the sort-order radio handler skips its chart write and list rebuild, and
		/// OnCheckLegendItem skips its visibility write. Both anchor combo handlers skip only
		/// checking automaticCheckBox and still set the anchor.
		/// </summary>
		private bool checkboxClick = false;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox positionGroupBox;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox automaticSizeCheckBox;
		private System.Windows.Forms.CheckBox automaticItemPositionCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox automaticCheckBox;
		private System.Windows.Forms.ComboBox vAxisComboBox;
		private System.Windows.Forms.ComboBox hAxisComboBox;
		private System.Windows.Forms.TabPage overallTabPage;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.Button formatButton;
		/// <summary>
		/// Keyed by LegendItemOrderEnum. Each value is a SortedList that maps a legend item key
		/// string, as passed to GetLegendItem, to that item's zero-based position in the order
		/// list.
		/// </summary>
		private SortedList MyDisplayOrder;
		#endregion
		#region Localization
		/// <summary>
		/// Overwrites the texts that InitializeComponent applied from the form's resources with
		/// strings from WizardResourceManager, so it must run after the controls exist.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void localizeControls()
		{
			this.Text = WizardResourceManager.String("Legend");
			this.overallTabPage.Text = WizardResourceManager.String("Overall");
			this.OrderTabPage.Text = WizardResourceManager.String("Order");
			this.ItemTabPage.Text = WizardResourceManager.String("Items");
			this.BorderGroupBox.Text = WizardResourceManager.String("Border");
			this.positionGroupBox.Text = WizardResourceManager.String("Position");
			this.transparentCheckBox.Text = WizardResourceManager.String("Transparent");
			this.borderCheckBox.Text = WizardResourceManager.String("Solid");
			this.formatButton.Text = WizardResourceManager.String("Format...");
			this.automaticItemPositionCheckBox.Text = WizardResourceManager.String("Automatic item position");
			this.automaticSizeCheckBox.Text = WizardResourceManager.String("Automatic size");
			this.resetButton.Text = WizardResourceManager.String("Reset");
			this.orderGroupBox.Text = WizardResourceManager.String("Display order");
			this.OriginalOrderRadioButton.Text = WizardResourceManager.String("Original");
			this.DefultRadioButton.Text = WizardResourceManager.String("Default");
			this.AscendingOrderRadioButton.Text = WizardResourceManager.String("Ascending");
			this.DescendingOrderRadioButton.Text = WizardResourceManager.String("Descending");
			this.NormalOrderRadioButton.Text = WizardResourceManager.String("Normal");
			this.DisplayedItemsGroupBox.Text = WizardResourceManager.String("Show legend items");
			this.OKButton.Text = WizardResourceManager.String("OK");
			this.CancelButton.Text = WizardResourceManager.String("Cancel");
		}
		#endregion
		#region Methods
		/// <summary>
		/// Writes positions back only when the order is UserDefine. For any other order the items'
		/// DisplayIndex values are left untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setDisplayOrder()
		{
			if( this.chart.Legend.LegendItemOrder == LegendItemOrderEnum.UserDefine ) // user defined.
			{
				foreach(Legend.LegendItem li in this.chart.Legend.GetLegendItems() )
				{
					// IndexOf matches the LegendItem object itself, because UpdateSortOrder filled
					// the list with item instances. For example, a list showing C, A, B gives C 0,
					// A 1 and B 2. An item not in the list gets -1.
					li.DisplayIndex = this.ListBoxLegendDisplayOrder.Items.IndexOf( li );
				}
			}
		}

		/// <summary>
		/// Rows are added in GetLegendItems order, so a row index equals the item index that
		/// OnCheckLegendItem passes to SetLegendItemVisiblity.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void updateItems()
		{
			this.CheckedListBoxLegendItems.Items.Clear();
			foreach(Legend.LegendItem li in chart.Legend.GetLegendItems() )
			{
				this.CheckedListBoxLegendItems.Items.Add(li.Description, li.Visible);
			}
		}

		/// <summary>
		/// Requires MyDisplayOrder to hold a SortedList for the current LegendItemOrder, with every
		/// stored position within 0 to Count-1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateSortOrder()
		{
			int ind;
			Legend.LegendItem li;
			this.ListBoxLegendDisplayOrder.Items.Clear();
			// The list holds LegendItem objects but shows each one's Description property.
			this.ListBoxLegendDisplayOrder.DisplayMember = "Description";
			SortedList sl = (SortedList)MyDisplayOrder[this.chart.Legend.LegendItemOrder];
			Legend.LegendItem[] ls = new Legend.LegendItem[sl.Count];
			// Places each item at its stored position rather than in key order. For example,
			// {"A":1, "B":0} fills ls[0]=B and ls[1]=A, so the list shows B then A.
			foreach(string s in sl.Keys)
			{
				ind = (int)sl[s];
				li = this.chart.Legend.GetLegendItem(s);
				// A key with no matching item leaves its slot null, and the loop below skips it.
				// The list then closes up the gap and can end up shorter than sl.Count.
				if(li!=null)
					ls[ind] = li;
			}

			foreach(Legend.LegendItem li1 in ls)
			{
				if(li1!=null)
					this.ListBoxLegendDisplayOrder.Items.Add(li1);
			}
		}
		#endregion
		#region Instance Constructor/Destructor
		
		/// <summary>
		/// When disposing, releases the components container before the base form cleanup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatLegend));
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.LegendSettingTabControl = new System.Windows.Forms.TabControl();
			this.overallTabPage = new System.Windows.Forms.TabPage();
			this.positionGroupBox = new System.Windows.Forms.GroupBox();
			this.hAxisComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.vAxisComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.automaticSizeCheckBox = new System.Windows.Forms.CheckBox();
			this.automaticItemPositionCheckBox = new System.Windows.Forms.CheckBox();
			this.automaticCheckBox = new System.Windows.Forms.CheckBox();
			this.BorderGroupBox = new System.Windows.Forms.GroupBox();
			this.formatButton = new System.Windows.Forms.Button();
			this.transparentCheckBox = new System.Windows.Forms.CheckBox();
			this.borderCheckBox = new System.Windows.Forms.CheckBox();
			this.resetButton = new System.Windows.Forms.Button();
			this.OrderTabPage = new System.Windows.Forms.TabPage();
			this.orderGroupBox = new System.Windows.Forms.GroupBox();
			this.DefultRadioButton = new System.Windows.Forms.RadioButton();
			this.NormalOrderRadioButton = new System.Windows.Forms.RadioButton();
			this.DescendingOrderRadioButton = new System.Windows.Forms.RadioButton();
			this.AscendingOrderRadioButton = new System.Windows.Forms.RadioButton();
			this.OriginalOrderRadioButton = new System.Windows.Forms.RadioButton();
			this.TopButton = new System.Windows.Forms.Button();
			this.BottomButton = new System.Windows.Forms.Button();
			this.DownButton = new System.Windows.Forms.Button();
			this.UpButton = new System.Windows.Forms.Button();
			this.ListBoxLegendDisplayOrder = new System.Windows.Forms.ListBox();
			this.ItemTabPage = new System.Windows.Forms.TabPage();
			this.DisplayedItemsGroupBox = new System.Windows.Forms.GroupBox();
			this.CheckedListBoxLegendItems = new System.Windows.Forms.CheckedListBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.LegendSettingTabControl.SuspendLayout();
			this.overallTabPage.SuspendLayout();
			this.positionGroupBox.SuspendLayout();
			this.BorderGroupBox.SuspendLayout();
			this.OrderTabPage.SuspendLayout();
			this.orderGroupBox.SuspendLayout();
			this.ItemTabPage.SuspendLayout();
			this.DisplayedItemsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// CancelButton
			// 
			resources.ApplyResources(this.CancelButton, "CancelButton");
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Name = "CancelButton";
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// LegendSettingTabControl
			// 
			resources.ApplyResources(this.LegendSettingTabControl, "LegendSettingTabControl");
			this.LegendSettingTabControl.Controls.Add(this.overallTabPage);
			this.LegendSettingTabControl.Controls.Add(this.OrderTabPage);
			this.LegendSettingTabControl.Controls.Add(this.ItemTabPage);
			this.LegendSettingTabControl.Name = "LegendSettingTabControl";
			this.LegendSettingTabControl.SelectedIndex = 0;
			// 
			// overallTabPage
			// 
			resources.ApplyResources(this.overallTabPage, "overallTabPage");
			this.overallTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.overallTabPage.Controls.Add(this.positionGroupBox);
			this.overallTabPage.Controls.Add(this.BorderGroupBox);
			this.overallTabPage.Controls.Add(this.resetButton);
			this.overallTabPage.Name = "overallTabPage";
			// 
			// positionGroupBox
			// 
			resources.ApplyResources(this.positionGroupBox, "positionGroupBox");
			this.positionGroupBox.Controls.Add(this.hAxisComboBox);
			this.positionGroupBox.Controls.Add(this.label2);
			this.positionGroupBox.Controls.Add(this.vAxisComboBox);
			this.positionGroupBox.Controls.Add(this.label4);
			this.positionGroupBox.Controls.Add(this.automaticSizeCheckBox);
			this.positionGroupBox.Controls.Add(this.automaticItemPositionCheckBox);
			this.positionGroupBox.Controls.Add(this.automaticCheckBox);
			this.positionGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.positionGroupBox.Name = "positionGroupBox";
			this.positionGroupBox.TabStop = false;
			// 
			// hAxisComboBox
			// 
			resources.ApplyResources(this.hAxisComboBox, "hAxisComboBox");
			this.hAxisComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.hAxisComboBox.Items.AddRange(new object[] {
				resources.GetString("hAxisComboBox.Items"),
				resources.GetString("hAxisComboBox.Items1"),
				resources.GetString("hAxisComboBox.Items2")});
			this.hAxisComboBox.Name = "hAxisComboBox";
			this.hAxisComboBox.SelectedIndexChanged += new System.EventHandler(this.hAxisComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// vAxisComboBox
			// 
			resources.ApplyResources(this.vAxisComboBox, "vAxisComboBox");
			this.vAxisComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.vAxisComboBox.Items.AddRange(new object[] {
				resources.GetString("vAxisComboBox.Items"),
				resources.GetString("vAxisComboBox.Items1"),
				resources.GetString("vAxisComboBox.Items2")});
			this.vAxisComboBox.Name = "vAxisComboBox";
			this.vAxisComboBox.SelectedIndexChanged += new System.EventHandler(this.vAxisComboBox_SelectedIndexChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// automaticSizeCheckBox
			// 
			resources.ApplyResources(this.automaticSizeCheckBox, "automaticSizeCheckBox");
			this.automaticSizeCheckBox.Name = "automaticSizeCheckBox";
			this.automaticSizeCheckBox.CheckedChanged += new System.EventHandler(this.autoLegendSize_CheckedChanged);
			// 
			// automaticItemPositionCheckBox
			// 
			resources.ApplyResources(this.automaticItemPositionCheckBox, "automaticItemPositionCheckBox");
			this.automaticItemPositionCheckBox.Name = "automaticItemPositionCheckBox";
			this.automaticItemPositionCheckBox.CheckedChanged += new System.EventHandler(this.automaticItemPositionCheckBox_CheckedChanged);
			this.automaticItemPositionCheckBox.CheckedChanged += new System.EventHandler(this.autoItemPosition_CheckedChanged);
			// 
			// automaticCheckBox
			// 
			resources.ApplyResources(this.automaticCheckBox, "automaticCheckBox");
			this.automaticCheckBox.Name = "automaticCheckBox";
			this.automaticCheckBox.CheckedChanged += new System.EventHandler(this.autoLegendPosition_CheckedChanged);
			// 
			// BorderGroupBox
			// 
			resources.ApplyResources(this.BorderGroupBox, "BorderGroupBox");
			this.BorderGroupBox.Controls.Add(this.formatButton);
			this.BorderGroupBox.Controls.Add(this.transparentCheckBox);
			this.BorderGroupBox.Controls.Add(this.borderCheckBox);
			this.BorderGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BorderGroupBox.Name = "BorderGroupBox";
			this.BorderGroupBox.TabStop = false;
			// 
			// formatButton
			// 
			resources.ApplyResources(this.formatButton, "formatButton");
			this.formatButton.Name = "formatButton";
			this.formatButton.Click += new System.EventHandler(this.formatButton_Click);
			// 
			// transparentCheckBox
			// 
			resources.ApplyResources(this.transparentCheckBox, "transparentCheckBox");
			this.transparentCheckBox.Name = "transparentCheckBox";
			this.transparentCheckBox.CheckedChanged += new System.EventHandler(this.transparentCheckBox_CheckedChanged);
			// 
			// borderCheckBox
			// 
			resources.ApplyResources(this.borderCheckBox, "borderCheckBox");
			this.borderCheckBox.Name = "borderCheckBox";
			this.borderCheckBox.CheckedChanged += new System.EventHandler(this.hasBorder_CheckedChanged);
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.Name = "resetButton";
			this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// OrderTabPage
			// 
			resources.ApplyResources(this.OrderTabPage, "OrderTabPage");
			this.OrderTabPage.Controls.Add(this.orderGroupBox);
			this.OrderTabPage.Name = "OrderTabPage";
			// 
			// orderGroupBox
			// 
			resources.ApplyResources(this.orderGroupBox, "orderGroupBox");
			this.orderGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.orderGroupBox.Controls.Add(this.DefultRadioButton);
			this.orderGroupBox.Controls.Add(this.NormalOrderRadioButton);
			this.orderGroupBox.Controls.Add(this.DescendingOrderRadioButton);
			this.orderGroupBox.Controls.Add(this.AscendingOrderRadioButton);
			this.orderGroupBox.Controls.Add(this.OriginalOrderRadioButton);
			this.orderGroupBox.Controls.Add(this.TopButton);
			this.orderGroupBox.Controls.Add(this.BottomButton);
			this.orderGroupBox.Controls.Add(this.DownButton);
			this.orderGroupBox.Controls.Add(this.UpButton);
			this.orderGroupBox.Controls.Add(this.ListBoxLegendDisplayOrder);
			this.orderGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.orderGroupBox.Name = "orderGroupBox";
			this.orderGroupBox.TabStop = false;
			// 
			// DefultRadioButton
			// 
			resources.ApplyResources(this.DefultRadioButton, "DefultRadioButton");
			this.DefultRadioButton.Name = "DefultRadioButton";
			this.DefultRadioButton.CheckedChanged += new System.EventHandler(this.SortOrderRadioButtonCheckedChangedEvent);
			// 
			// NormalOrderRadioButton
			// 
			resources.ApplyResources(this.NormalOrderRadioButton, "NormalOrderRadioButton");
			this.NormalOrderRadioButton.Name = "NormalOrderRadioButton";
			this.NormalOrderRadioButton.CheckedChanged += new System.EventHandler(this.SortOrderRadioButtonCheckedChangedEvent);
			// 
			// DescendingOrderRadioButton
			// 
			resources.ApplyResources(this.DescendingOrderRadioButton, "DescendingOrderRadioButton");
			this.DescendingOrderRadioButton.Name = "DescendingOrderRadioButton";
			this.DescendingOrderRadioButton.CheckedChanged += new System.EventHandler(this.SortOrderRadioButtonCheckedChangedEvent);
			// 
			// AscendingOrderRadioButton
			// 
			resources.ApplyResources(this.AscendingOrderRadioButton, "AscendingOrderRadioButton");
			this.AscendingOrderRadioButton.Name = "AscendingOrderRadioButton";
			this.AscendingOrderRadioButton.CheckedChanged += new System.EventHandler(this.SortOrderRadioButtonCheckedChangedEvent);
			// 
			// OriginalOrderRadioButton
			// 
			resources.ApplyResources(this.OriginalOrderRadioButton, "OriginalOrderRadioButton");
			this.OriginalOrderRadioButton.Name = "OriginalOrderRadioButton";
			this.OriginalOrderRadioButton.CheckedChanged += new System.EventHandler(this.SortOrderRadioButtonCheckedChangedEvent);
			// 
			// TopButton
			// 
			resources.ApplyResources(this.TopButton, "TopButton");
			this.TopButton.Name = "TopButton";
			this.TopButton.Click += new System.EventHandler(this.TopButtonEvent);
			// 
			// BottomButton
			// 
			resources.ApplyResources(this.BottomButton, "BottomButton");
			this.BottomButton.Name = "BottomButton";
			this.BottomButton.Click += new System.EventHandler(this.BottomButtonEvent);
			// 
			// DownButton
			// 
			resources.ApplyResources(this.DownButton, "DownButton");
			this.DownButton.Name = "DownButton";
			this.DownButton.Click += new System.EventHandler(this.moveItemDown);
			// 
			// UpButton
			// 
			resources.ApplyResources(this.UpButton, "UpButton");
			this.UpButton.Name = "UpButton";
			this.UpButton.Click += new System.EventHandler(this.moveItemUp);
			// 
			// ListBoxLegendDisplayOrder
			// 
			resources.ApplyResources(this.ListBoxLegendDisplayOrder, "ListBoxLegendDisplayOrder");
			this.ListBoxLegendDisplayOrder.AllowDrop = true;
			this.ListBoxLegendDisplayOrder.Name = "ListBoxLegendDisplayOrder";
			// 
			// ItemTabPage
			// 
			resources.ApplyResources(this.ItemTabPage, "ItemTabPage");
			this.ItemTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.ItemTabPage.Controls.Add(this.DisplayedItemsGroupBox);
			this.ItemTabPage.Name = "ItemTabPage";
			// 
			// DisplayedItemsGroupBox
			// 
			resources.ApplyResources(this.DisplayedItemsGroupBox, "DisplayedItemsGroupBox");
			this.DisplayedItemsGroupBox.Controls.Add(this.CheckedListBoxLegendItems);
			this.DisplayedItemsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DisplayedItemsGroupBox.Name = "DisplayedItemsGroupBox";
			this.DisplayedItemsGroupBox.TabStop = false;
			// 
			// CheckedListBoxLegendItems
			// 
			resources.ApplyResources(this.CheckedListBoxLegendItems, "CheckedListBoxLegendItems");
			this.CheckedListBoxLegendItems.CheckOnClick = true;
			this.CheckedListBoxLegendItems.Name = "CheckedListBoxLegendItems";
			this.CheckedListBoxLegendItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnCheckLegendItem);
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Name = "radioButton1";
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.Name = "radioButton2";
			// 
			// radioButton3
			// 
			resources.ApplyResources(this.radioButton3, "radioButton3");
			this.radioButton3.Name = "radioButton3";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButton4
			// 
			resources.ApplyResources(this.radioButton4, "radioButton4");
			this.radioButton4.Name = "radioButton4";
			// 
			// radioButton5
			// 
			resources.ApplyResources(this.radioButton5, "radioButton5");
			this.radioButton5.Name = "radioButton5";
			// 
			// radioButton6
			// 
			resources.ApplyResources(this.radioButton6, "radioButton6");
			this.radioButton6.Name = "radioButton6";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// FormatLegend
			// 
			this.AcceptButton = this.OKButton;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			base.CancelButton = this.CancelButton;
			this.Controls.Add(this.LegendSettingTabControl);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormatLegend";
			this.ShowInTaskbar = false;
			this.Tag = "2230";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequestedEvent);
			this.LegendSettingTabControl.ResumeLayout(false);
			this.overallTabPage.ResumeLayout(false);
			this.overallTabPage.PerformLayout();
			this.positionGroupBox.ResumeLayout(false);
			this.positionGroupBox.PerformLayout();
			this.BorderGroupBox.ResumeLayout(false);
			this.BorderGroupBox.PerformLayout();
			this.OrderTabPage.ResumeLayout(false);
			this.orderGroupBox.ResumeLayout(false);
			this.ItemTabPage.ResumeLayout(false);
			this.DisplayedItemsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region Event Handlers
		
		/// <summary>
		/// Removes the selected item and reinserts it at index 0, then reselects it so the next
		/// click acts on the same item. A non-empty selection already implies the list is
		/// non-empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TopButtonEvent( object b, System.EventArgs c )
		{
			if (this.ListBoxLegendDisplayOrder.SelectedItems.Count > 0 && this.ListBoxLegendDisplayOrder.Items.Count > 0)
			{
				Legend.LegendItem li = (Legend.LegendItem)this.ListBoxLegendDisplayOrder.SelectedItem;
				this.ListBoxLegendDisplayOrder.Items.Remove(li);
				this.ListBoxLegendDisplayOrder.Items.Insert(0, li);
				this.ListBoxLegendDisplayOrder.SetSelected(0, true);
			}
		}
		
		/// <summary>
		/// For example, with index 2 the item is removed, reinserted at 1 and reselected. At index
		/// 0 nothing changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void moveItemUp( object b, System.EventArgs c )
		{
			if (this.ListBoxLegendDisplayOrder.SelectedItems.Count > 0 && this.ListBoxLegendDisplayOrder.Items.Count > 0)
			{
				Legend.LegendItem li = (Legend.LegendItem)this.ListBoxLegendDisplayOrder.SelectedItem;
				int index = this.ListBoxLegendDisplayOrder.SelectedIndex;
				if (index > 0)
				{
					this.ListBoxLegendDisplayOrder.Items.Remove(li);
					this.ListBoxLegendDisplayOrder.Items.Insert(index - 1, li);
					this.ListBoxLegendDisplayOrder.SetSelected(index - 1, true);
				}
			}
		}
		
		/// <summary>
		/// Mirror of moveItemUp. At the last index, Count-1, nothing changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void moveItemDown( object b, System.EventArgs c )
		{
			if (this.ListBoxLegendDisplayOrder.SelectedItems.Count > 0 && this.ListBoxLegendDisplayOrder.Items.Count > 0)
			{
				Legend.LegendItem li = (Legend.LegendItem)this.ListBoxLegendDisplayOrder.SelectedItem;
				int index = this.ListBoxLegendDisplayOrder.SelectedIndex;
				if (index < this.ListBoxLegendDisplayOrder.Items.Count - 1)
				{
					this.ListBoxLegendDisplayOrder.Items.Remove(li);
					this.ListBoxLegendDisplayOrder.Items.Insert(index + 1, li);
					this.ListBoxLegendDisplayOrder.SetSelected(index + 1, true);
				}
			}
		}
		
		/// <summary>
		/// Add appends the removed item, so it lands at Count-1, where the selection is then
		/// placed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BottomButtonEvent( object b, System.EventArgs c )
		{
			if (this.ListBoxLegendDisplayOrder.SelectedItems.Count > 0 && this.ListBoxLegendDisplayOrder.Items.Count > 0)
			{
				Legend.LegendItem li = (Legend.LegendItem)this.ListBoxLegendDisplayOrder.SelectedItem;
				this.ListBoxLegendDisplayOrder.Items.Remove(li);
				this.ListBoxLegendDisplayOrder.Items.Add(li);
				this.ListBoxLegendDisplayOrder.SetSelected(this.ListBoxLegendDisplayOrder.Items.Count - 1, true);
			}
		}
		
		/// <summary>
		/// Toggles the order list and all four move buttons together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void enableComponents( bool b )
		{
			this.ListBoxLegendDisplayOrder.Enabled = b;
			this.DownButton.Enabled = b;
			this.TopButton.Enabled = b;
			this.BottomButton.Enabled = b;
			this.UpButton.Enabled = b;
		}
		
		/// <summary>
		/// CheckedChanged fires for the button being unchecked as well as the one being checked.
		/// Enabling runs first on every event, even while checkboxClick is set. The unchecked
		/// sender then returns at the Checked test, so only the newly checked button changes the
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SortOrderRadioButtonCheckedChangedEvent( object sender, System.EventArgs e )
		{
			this.enableComponents(this.OriginalOrderRadioButton.Checked);
			if (this.checkboxClick)
			{
				return;
			}
			if (!((System.Windows.Forms.RadioButton)sender).Checked)
			{
				return;
			}
			// Matches on the Name strings set in InitializeComponent. A renamed control would
			// match no case, leaving the order unchanged, but the list would still be rebuilt.
			switch (((System.Windows.Forms.RadioButton)sender).Name)
			{
				case "AscendingOrderRadioButton":
					this.chart.Legend.LegendItemOrder = LegendItemOrderEnum.Ascending;
					break;
				case "DescendingOrderRadioButton":
					this.chart.Legend.LegendItemOrder = LegendItemOrderEnum.Descending;
					break;
				case "DefultRadioButton":
					this.chart.Legend.LegendItemOrder = LegendItemOrderEnum.Default;
					break;
				case "NormalOrderRadioButton":
					this.chart.Legend.LegendItemOrder = LegendItemOrderEnum.Normal;
					break;
				case "OriginalOrderRadioButton":
					this.chart.Legend.LegendItemOrder = LegendItemOrderEnum.UserDefine;
					break;
			}
			this.UpdateSortOrder();
		}
		
		/// <summary>
		/// The anchor combos are enabled only while automatic positioning is checked. Unchecking it
		/// also resets the anchors to Bottom and Center.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void autoLegendPosition_CheckedChanged( object b, System.EventArgs c )
		{
			this.chart.Legend.AutomaticPosition = this.automaticCheckBox.Checked;
			this.vAxisComboBox.Enabled = this.automaticCheckBox.Checked;
			this.hAxisComboBox.Enabled = this.automaticCheckBox.Checked;
			if (!this.automaticCheckBox.Checked)
			{
				this.chart.Legend.VerticalAnchor = VerticalAnchorEnum.Bottom;
				this.chart.Legend.HorizontalAnchor = HorizontalAnchorEnum.Center;
			}
		}
		
		/// <summary>
		/// ItemCheck is raised before the check state changes, so the new state comes from
		/// c.NewValue rather than from the list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCheckLegendItem( object b, System.Windows.Forms.ItemCheckEventArgs c )
		{
			if (!this.checkboxClick)
			{
				this.chart.Legend.SetLegendItemVisiblity(c.Index, c.NewValue == CheckState.Checked);
			}
		}
		
		/// <summary>
		/// Other settings were already applied as they changed. This only writes the user-defined
		/// order before the OK button's DialogResult closes the form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OKButton_Click( object b, System.EventArgs c )
		{
			this.setDisplayOrder();
		}
		
		/// <summary>
		/// One of two handlers on automaticItemPositionCheckBox; the other re-enables the
		/// sort-order radio buttons.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void autoItemPosition_CheckedChanged( object b, System.EventArgs c )
		{
			this.chart.Legend.AutomaticItemPosition = this.automaticItemPositionCheckBox.Checked;
		}
		
		/// <summary>
		/// Copies the Solid checkbox straight into HasBorder.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void hasBorder_CheckedChanged( object b, System.EventArgs c )
		{
			this.chart.Legend.HasBorder = this.borderCheckBox.Checked;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void autoLegendSize_CheckedChanged( object b, System.EventArgs c )
		{
			this.chart.Legend.AutomaticLegendSize = this.automaticSizeCheckBox.Checked;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void transparentCheckBox_CheckedChanged( object b, System.EventArgs c )
		{
			this.chart.Legend.Transparent = this.transparentCheckBox.Checked;
		}
		
		/// <summary>
		/// Checking automaticCheckBox raises autoLegendPosition_CheckedChanged only if it was
		/// unchecked before. The entry's text is compared with Resources strings, and text that
		/// matches none of them leaves VerticalAnchor unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void vAxisComboBox_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if (!this.checkboxClick)
			{
				this.automaticCheckBox.Checked = true;
			}
			String txt = this.vAxisComboBox.SelectedItem.ToString();
			if (txt.Equals(Resources.Top))
			{
				this.chart.Legend.VerticalAnchor = VerticalAnchorEnum.Top;
			} else if (txt.Equals(Resources.Bottom))
			{
				this.chart.Legend.VerticalAnchor = VerticalAnchorEnum.Bottom;
			} else if (txt.Equals(Resources.Middle))
			{
				this.chart.Legend.VerticalAnchor = VerticalAnchorEnum.Center;
			} else if (txt.Equals(Resources.None))
			{
				this.chart.Legend.VerticalAnchor = VerticalAnchorEnum.None;
			}
		}
		
		/// <summary>
		/// Same flow as vAxisComboBox_SelectedIndexChanged, mapping Left, Right, Center and None to
		/// HorizontalAnchor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void hAxisComboBox_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if (!this.checkboxClick)
			{
				this.automaticCheckBox.Checked = true;
			}
			string txt = this.hAxisComboBox.SelectedItem.ToString();
			if (txt.Equals(Resources.Left))
			{
				this.chart.Legend.HorizontalAnchor = HorizontalAnchorEnum.Left;
			} else if (txt.Equals(Resources.Right))
			{
				this.chart.Legend.HorizontalAnchor = HorizontalAnchorEnum.Right;
			} else if (txt.Equals(Resources.Center))
			{
				this.chart.Legend.HorizontalAnchor = HorizontalAnchorEnum.Center;
			} else if (txt.Equals(Resources.None))
			{
				this.chart.Legend.HorizontalAnchor = HorizontalAnchorEnum.None;
			}
		}
		
		/// <summary>
		/// Restore and CalculateChartLegend run first. Each checkbox change after them fires its
		/// handler, which writes the value back into the legend. A checkbox already at its target
		/// value raises no event, so the restored value stays.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void resetButton_Click( object b, System.EventArgs c )
		{
			this.chart.Legend.Restore();
			this.chart.CalculateChartLegend();
			this.ResetLegend_p = true;
			this.transparentCheckBox.Checked = true;
			this.automaticCheckBox.Checked = true;
			this.automaticItemPositionCheckBox.Checked = true;
			this.automaticSizeCheckBox.Checked = true;
			// Fires hasBorder_CheckedChanged only if the box was checked, which then sets
			// HasBorder to false.
			this.borderCheckBox.Checked = false;
			this.ListBoxLegendDisplayOrder.Enabled = true;
			this.enableSortOrderRadioButtons();
		}
		
		/// <summary>
		/// The as cast passes null when the chart does not implement IChartPolicy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void formatButton_Click( object b, System.EventArgs c )
		{
			SetFontManager.SetLegendFont(this.Chart as IChartPolicy);
		}
		
		/// <summary>
		/// Re-enables the sort-order radio buttons whether the box was checked or unchecked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void automaticItemPositionCheckBox_CheckedChanged( object b, System.EventArgs c )
		{
			this.enableSortOrderRadioButtons();
		}
		
		/// <summary>
		/// Only ever enables these five buttons; nothing in this form disables them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void enableSortOrderRadioButtons()
		{
			this.DescendingOrderRadioButton.Enabled = true;
			this.NormalOrderRadioButton.Enabled = true;
			this.OriginalOrderRadioButton.Enabled = true;
			this.DefultRadioButton.Enabled = true;
			this.AscendingOrderRadioButton.Enabled = true;
		}
		
		/// <summary>
		/// The form's Tag is converted to an int and used as the help topic id. Any exception from
		/// the conversion or from ShowHelpTopic is swallowed, and Handled is set in finally so the
		/// default help handling is suppressed even on failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HelpRequestedEvent( object b, System.Windows.Forms.HelpEventArgs c )
		{
			try
			{
				SessionUI.ShowHelpTopic(this, System.Convert.ToInt32(this.Tag));
			}
			catch
			{
			}
			finally
			{
				c.Handled = true;
			}
		}
		#endregion
		#region Instance Properties
		
		/// <summary>
		/// Returns the same chart reference the handlers edit, including after a reset.
		/// </summary>
		public ILegend Chart
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return chart;
			}
		}
		
		/// <summary>
		/// Lets the caller see whether Reset was pressed while the dialog was open.
		/// </summary>
		public bool ResetLegend
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.ResetLegend_p;
			}
		}
		#endregion
	}

}
