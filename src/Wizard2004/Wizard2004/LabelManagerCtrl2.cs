/*
 * Hosts the label manager task pane: a status filter bar above four tabs, each holding one
 * LabelsView list of chart labels. The owner fills the lists through AddListViewItem and
 * AddListViewDetails, and labels and shows the tabs through the SetupControl methods. It reads
 * selections back with GetSelectedLabels, while the control re-raises list double clicks,
 * selection changes, filter changes and shutdown as its own events. Switching tabs updates
 * activeListView, which every CurrentView request resolves through GetListView, and a selection in
 * one list clears the other three. InitContextMenu wires the popup and ribbon toolbar items and
 * applies the saved status filter, which ApplyFilter then keeps in statusFilter and SystemOptions
 * and pushes to all four lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RenreTra;
using Wizard2004.Controls;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;


namespace Wizard2004
{
    /// <summary>
    /// User Control used to manage the label functions of the chart.
    /// </summary>
    public class LabelManagerCtrl2 : UserControl, ILabelManagerCtrl, IChartEditorTaskPaneControlEx, IChartEditorTaskPaneControl
    {
        /// <summary>
        /// Supplies the small images for the cmbFilter items; the combo points at it through
        /// Properties.SmallImages.
        /// </summary>
        private ImageList statusImageList;
        /// <summary>
        /// Supplies the tab header images; its entries are keyed LM_Series.ico through LM_Gantt.ico
        /// at indexes 0 to 11, the same order as IconIndex.
        /// </summary>
        private ImageList buttonsImageList;
        private DevExpress.XtraTab.XtraTabControl tabCtl;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPage4;
        private LabelsView labelsView;
        private LabelsView labelsView2;
        private LabelsView labelsView3;
        private LabelsView labelsView4;
        private DevExpress.XtraEditors.PanelControlEx panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEditEx cmbFilter;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Set as this control's own ContextMenuStrip, so right-clicking the control offers
        /// next/previous tab and next/previous panel.
        /// </summary>
        private ContextMenuStrip cmnuTabControl;
        private ToolStripMenuItem mnuNextTab;
        private ToolStripMenuItem mnuPrevTab;
        private ToolStripMenuItem mnuNextPanel;
        private ToolStripMenuItem mnuPrevPanel;
        /// <summary>
        /// Its DialogResult is Cancel, and its Click handler requests closing through
        /// CloseTaskPaneRequest or closes a parent Form.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// Raised by InitContextMenu while it sets cmbFilter.SelectedIndex, so
        /// cmbFilter_SelectedIndexChanged returns at once and the filter is applied only once, by
        /// InitContextMenu itself.
        /// </summary>
        private bool updatingFilter;
        /// <summary>
        /// The status popup menu handed in through InitContextMenu; each of its item links is wired
        /// to PopupMenuClicked.
        /// </summary>
        private PopupMenu pMenuLabelManagerStatus;
        /// <summary>
        /// The ribbon mini toolbar of that popup menu, stored only when the menu has one; its items
        /// are wired to ToolbarMenuClicked.
        /// </summary>
        private RibbonMiniToolbar toolbar;



        /// <summary>
        /// Event raised when the user double clicks on one of the labels in a listview
        /// </summary>
        public event EventHandler<EventArgs> ViewDoubleClick;

        /// <summary>
        /// Event raised when the active list view changed its selected index
        /// </summary>
        public event EventHandler<EventArgs> ViewSelectedIndexChange;

        /// <summary>
        /// Event raised when the status filter changed
        /// </summary>
        public event EventHandler<EventArgs> StatusFilterChange;

        /// <summary>
        /// Event raised when the user closed this control
        /// </summary>
        public event EventHandler<EventArgs> Shutdown;

        /// <summary>
        /// The currently active Listview
        /// </summary>
        LabelManagerListViewsEnum activeListView = LabelManagerListViewsEnum.List1;

        /// <summary>
        /// Specifies the current selection filter mode.
        /// </summary>
        LabelManagerStatusFilterEnum statusFilter = SystemOptions.LabelManagerStatusFilter;

        #region private enumerations

        /// <summary>
        /// The IconIndex enumeration lists the available icons that can
        /// be accessed from the "buttonsImageList" imagelist component.
        /// </summary>
        private enum IconIndex
        {
            /// <summary>
            /// Each value is the position of the matching image in buttonsImageList (Series is 0,
            /// Gantt is 11), so inserting or reordering a member here shifts every icon it selects
            /// unless the image list changes the same way.
            /// </summary>
            Series = 0,       // Series
            Bars,             // Bar Charts
            Totals,           // Total Only
            Misc,             // Miscellaneous
            Scatter,          // Scatter 
            Bubble,           // Bubble
            Line,             // Line
            Pie,              // Pie
            CheckMark,        // CheckMark
            Resources,        // Resources
            Tasks,            // Tasks
            Gantt             // Gantt

        };
        #endregion

        #region constructors and destructors

        /// <summary>
        /// Default constructor, initialize components and resource strings.
        /// </summary>
        public LabelManagerCtrl2()
        {
            InitializeComponent();

            LoadStringResources();

            // All four lists share one SelectionChanged handler, which tells them apart by sender
            // to keep the selection in one list at a time.
            labelsView.SelectionChanged += new EventHandler<EventArgs>(labelsView_SelectionChanged);
            labelsView2.SelectionChanged += new EventHandler<EventArgs>(labelsView_SelectionChanged);
            labelsView3.SelectionChanged += new EventHandler<EventArgs>(labelsView_SelectionChanged);
            labelsView4.SelectionChanged += new EventHandler<EventArgs>(labelsView_SelectionChanged);

            // All four lists also share one double click handler, which forwards the clicked list
            // as sender of ViewDoubleClick.
            labelsView.DoubleClick += new EventHandler<EventArgs>(LabelsView_DoubleClick);
            labelsView2.DoubleClick += new EventHandler<EventArgs>(LabelsView_DoubleClick);
            labelsView3.DoubleClick += new EventHandler<EventArgs>(LabelsView_DoubleClick);
            labelsView4.DoubleClick += new EventHandler<EventArgs>(LabelsView_DoubleClick);

            // Runs after InitializeComponent because the tab control must already exist to be
            // styled.
            DevExExtender.ApplyStyle(tabCtl);

            // Asks OnPaint to move focus to this control on its first paint, as SetFocus does
            // later.
            setFocus = true;
        }

        private void LoadStringResources()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Clean up resources associated with the control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns both image lists, the tooltip controller and the tab
            // context menu, all created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            labelsView.Dispose();
            labelsView2.Dispose();
            labelsView3.Dispose();
            labelsView4.Dispose();

            tabPage1.Dispose();
            tabPage2.Dispose();
            tabPage3.Dispose();
            tabPage4.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Checks to see if the control or any of its children/grandchildren have the focus.
        /// </summary>
        /// <returns>true if any part of the control has focus. false, otherwise</returns>
        public bool HasFocusedControl()
        {
            // Starts the recursive search at this control itself.
            return HasFocusedControl(this);
        }

        /// <summary>
        /// Checks to see if the control or any of its children/grandchildren have the focus.
        /// </summary>
        /// <param name="control">The control to check</param>
        /// <returns>true if any part of the control has focus. false, otherwise</returns>
        public bool HasFocusedControl(Control control)
        {
            // Depth-first search: the control itself is checked before its children, and the first
            // focused control found ends the search with true.
            if (control.Focused)
            {
                return true;
            }
            // Recurses into every child, so grandchildren at any depth count; a control with no
            // children and no focus returns false.
            foreach (Control c in control.Controls)
            {
                if (HasFocusedControl(c))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region public properties

        /// <summary>
        /// Returns the text that should be used in the caption of the task pane that
        /// will display this control. In this case, we return the Label Manager plus
        /// the current filter value.
        /// </summary>
        public string Caption
        {
            // Joins the Label_Manager resource text with the filter name in brackets; a filter
            // value with no name in StatusToString gives empty brackets.
            get { return string.Format("{0} [{1}]", Resources.Label_Manager, StatusToString(statusFilter)); }
        }

        #endregion

        #region protected event raisers

        /// <summary>
        /// Used to raise the ViewDoubleClick event from anywhere in the class.
        /// </summary>
        /// <param name="list">the derived ListView class</param>
        /// <param name="e">event arguments object</param>
        protected virtual void OnLabelsViewDoubleClicked(LabelsView list, EventArgs e)
        {
            // Copying the delegate to a local first keeps the null check and the call on the same
            // invocation list even if a handler is removed in between; the other raisers use the
            // same pattern.
            var handler = ViewDoubleClick;
            if (null != handler)
            {
                handler(list, e);
            }
        }

        /// <summary>
        /// Used to raise the ViewSelectedIndexChange event from anywhere in the class.
        /// </summary>
        /// <param name="list">the derived ListView class</param>
        /// <param name="e">event arguments object</param>
        protected virtual void OnListViewSelectedIndexChanged(WizListView list, EventArgs e)
        {
            var handler = ViewSelectedIndexChange;
            if (null != handler)
            {
                handler(list, e);
            }
        }

        /// <summary>
        /// Raises StatusFilterChange with the status text as the sender rather than this control,
        /// so subscribers must read the sender as a string.
        /// </summary>
        protected virtual void OnStatusFilterChanged(string status)
        {
            var handler = StatusFilterChange;
            if (null != handler)
            {
                // The argument is always a new empty EventArgs; the filter travels only in the
                // sender.
                handler(status, new EventArgs());
            }
        }

        /// <summary>
        /// Raised by SetChartPolicy when it receives a null policy.
        /// </summary>
        protected virtual void OnShutdown()
        {
            var handler = Shutdown;
            if (null != handler)
            {
                handler(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Set the right click popup menu for each listView control.
        /// </summary>
        public void SetPopupMenus()
        {
            // The first list gets its own named popup menu; the other three share a second one.
            ToolBarManager.SetContextMenu(labelsView, "pMenuLabelManager");

            ToolBarManager.SetContextMenu(labelsView2, "pMenuLabelManager2");
            ToolBarManager.SetContextMenu(labelsView3, "pMenuLabelManager2");
            ToolBarManager.SetContextMenu(labelsView4, "pMenuLabelManager2");

        }

        /// <summary>
        /// Given a LabelStatus enumeration, returned the human-readable representation of the same.
        /// </summary>
        /// <param name="status">the LabelStatus enumeration whose string representation is requested</param>
        /// <returns>a string representation of the input LabelStatus</returns>
        private static string StatusToString(LabelManagerStatusFilterEnum status)
        {
            StringBuilder sb = new StringBuilder();
            // Each named status maps to its resource string, and the StringBuilder only wraps that
            // text.
            switch (status)
            {
                case LabelManagerStatusFilterEnum.All:
                    return sb.Append(Resources.All).ToString();
                case LabelManagerStatusFilterEnum.Placed:
                    return sb.Append(Resources.Placed).ToString();
                case LabelManagerStatusFilterEnum.UnPlaced:
                    return sb.Append(Resources.Unplaced).ToString();
                case LabelManagerStatusFilterEnum.SmartPlaced:
                    return sb.Append(Resources.SmartPlaced).ToString();
                case LabelManagerStatusFilterEnum.Annotated:
                    return sb.Append(Resources.Annotated).ToString();
                case LabelManagerStatusFilterEnum.InOther:
                    return sb.Append(Resources.In_Other).ToString();
                case LabelManagerStatusFilterEnum.Moved:
                    return sb.Append(Resources.Moved).ToString();
                case LabelManagerStatusFilterEnum.Edited:
                    return sb.Append(Resources.Edited).ToString();
                case LabelManagerStatusFilterEnum.Hidden:
                    return sb.Append(Resources.Hidden).ToString();
                case LabelManagerStatusFilterEnum.Resized:
                    return sb.Append(Resources.Resized).ToString();
                // Any value without a case here, for example an integer parsed by ApplyFilter that
                // names no member, yields an empty string.
                default:
                    return "";
            }
        }


        /// <summary>
        /// Builds the layout: tableLayoutPanel2 stacks panelControl1 (row 0) over tabCtl (row 1),
        /// and tableLayoutPanel1 inside the panel places labelControl1, cmbFilter and btnClose in
        /// columns 0, 1 and 2. Each of the four tab pages holds one LabelsView, and text, sizes and
        /// the filter items are read from the resource manager for this type. It also wires the tab
        /// change, close button, filter combo and menu item handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelManagerCtrl2));
            this.statusImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonsImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabCtl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelsView = new Wizard2004.Controls.LabelsView();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelsView2 = new Wizard2004.Controls.LabelsView();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.labelsView3 = new Wizard2004.Controls.LabelsView();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.labelsView4 = new Wizard2004.Controls.LabelsView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControlEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.cmbFilter = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmnuTabControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNextTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevPanel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtl)).BeginInit();
            this.tabCtl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilter.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.cmnuTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusImageList
            // 
            this.statusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusImageList.ImageStream")));
            this.statusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.statusImageList.Images.SetKeyName(0, "");
            this.statusImageList.Images.SetKeyName(1, "");
            this.statusImageList.Images.SetKeyName(2, "");
            this.statusImageList.Images.SetKeyName(3, "");
            this.statusImageList.Images.SetKeyName(4, "");
            this.statusImageList.Images.SetKeyName(5, "");
            this.statusImageList.Images.SetKeyName(6, "");
            // 
            // buttonsImageList
            // 
            this.buttonsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonsImageList.ImageStream")));
            this.buttonsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonsImageList.Images.SetKeyName(0, "LM_Series.ico");
            this.buttonsImageList.Images.SetKeyName(1, "LM_Bars.ico");
            this.buttonsImageList.Images.SetKeyName(2, "LM_Totals.ico");
            this.buttonsImageList.Images.SetKeyName(3, "LM_Misc.ico");
            this.buttonsImageList.Images.SetKeyName(4, "LM_Scatter.ico");
            this.buttonsImageList.Images.SetKeyName(5, "LM_Bubble.ico");
            this.buttonsImageList.Images.SetKeyName(6, "LM_Line.ico");
            this.buttonsImageList.Images.SetKeyName(7, "LM_Pie.ico");
            this.buttonsImageList.Images.SetKeyName(8, "LM_CheckMark.ico");
            this.buttonsImageList.Images.SetKeyName(9, "LM_Resources.ico");
            this.buttonsImageList.Images.SetKeyName(10, "LM_Tasks.ico");
            this.buttonsImageList.Images.SetKeyName(11, "LM_Gantt.ico");
            // 
            // tabCtl
            // 
            resources.ApplyResources(this.tabCtl, "tabCtl");
            this.tabCtl.Images = this.buttonsImageList;
            this.tabCtl.Name = "tabCtl";
            this.tabCtl.SelectedTabPage = this.tabPage1;
            this.tabCtl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4});
            this.tabCtl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtl_SelectedPageChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelsView);
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // labelsView
            // 
            resources.ApplyResources(this.labelsView, "labelsView");
            this.labelsView.Name = "labelsView";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelsView2);
            this.tabPage2.Name = "tabPage2";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // labelsView2
            // 
            resources.ApplyResources(this.labelsView2, "labelsView2");
            this.labelsView2.Name = "labelsView2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.labelsView3);
            this.tabPage3.Name = "tabPage3";
            resources.ApplyResources(this.tabPage3, "tabPage3");
            // 
            // labelsView3
            // 
            resources.ApplyResources(this.labelsView3, "labelsView3");
            this.labelsView3.Name = "labelsView3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.labelsView4);
            this.tabPage4.Name = "tabPage4";
            resources.ApplyResources(this.tabPage4, "tabPage4");
            // 
            // labelsView4
            // 
            resources.ApplyResources(this.labelsView4, "labelsView4");
            this.labelsView4.Name = "labelsView4";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbFilter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.LookAndFeel.SkinName = "Office 2010 Silver";
            this.btnClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbFilter
            // 
            resources.ApplyResources(this.cmbFilter, "cmbFilter");
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFilter.Properties.Buttons"))))});
            this.cmbFilter.Properties.DropDownRows = 10;
            this.cmbFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items"), resources.GetObject("cmbFilter.Properties.Items1"), ((int)(resources.GetObject("cmbFilter.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items3"), resources.GetObject("cmbFilter.Properties.Items4"), ((int)(resources.GetObject("cmbFilter.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items6"), resources.GetObject("cmbFilter.Properties.Items7"), ((int)(resources.GetObject("cmbFilter.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items9"), resources.GetObject("cmbFilter.Properties.Items10"), ((int)(resources.GetObject("cmbFilter.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items12"), resources.GetObject("cmbFilter.Properties.Items13"), ((int)(resources.GetObject("cmbFilter.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items15"), resources.GetObject("cmbFilter.Properties.Items16"), ((int)(resources.GetObject("cmbFilter.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items18"), resources.GetObject("cmbFilter.Properties.Items19"), ((int)(resources.GetObject("cmbFilter.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items21"), resources.GetObject("cmbFilter.Properties.Items22"), ((int)(resources.GetObject("cmbFilter.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items24"), resources.GetObject("cmbFilter.Properties.Items25"), ((int)(resources.GetObject("cmbFilter.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbFilter.Properties.Items27"), resources.GetObject("cmbFilter.Properties.Items28"), ((int)(resources.GetObject("cmbFilter.Properties.Items29"))))});
            this.cmbFilter.Properties.SmallImages = this.statusImageList;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tabCtl, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cmnuTabControl
            // 
            this.cmnuTabControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNextTab,
            this.mnuPrevTab,
            this.mnuNextPanel,
            this.mnuPrevPanel});
            this.cmnuTabControl.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmnuTabControl, "cmnuTabControl");
            // 
            // mnuNextTab
            // 
            this.mnuNextTab.Name = "mnuNextTab";
            resources.ApplyResources(this.mnuNextTab, "mnuNextTab");
            this.mnuNextTab.Click += new System.EventHandler(this.mnuNextTab_Click);
            // 
            // mnuPrevTab
            // 
            this.mnuPrevTab.Name = "mnuPrevTab";
            resources.ApplyResources(this.mnuPrevTab, "mnuPrevTab");
            this.mnuPrevTab.Click += new System.EventHandler(this.mnuPrevTab_Click);
            // 
            // mnuNextPanel
            // 
            this.mnuNextPanel.Name = "mnuNextPanel";
            resources.ApplyResources(this.mnuNextPanel, "mnuNextPanel");
            this.mnuNextPanel.Click += new System.EventHandler(this.mnuNextPanel_Click);
            // 
            // mnuPrevPanel
            // 
            this.mnuPrevPanel.Name = "mnuPrevPanel";
            resources.ApplyResources(this.mnuPrevPanel, "mnuPrevPanel");
            this.mnuPrevPanel.Click += new System.EventHandler(this.mnuPrevPanel_Click);
            // 
            // LabelManagerCtrl2
            // 
            this.ContextMenuStrip = this.cmnuTabControl;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "LabelManagerCtrl2";
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.tabCtl)).EndInit();
            this.tabCtl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilter.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.cmnuTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Based on the chart type passed in, return the correct icon index 
        /// for this particular ListView
        /// </summary>
        /// <param name="type">the current chart type</param>
        /// <returns>the correct icon index for ListView 1</returns>
        private int GetList1Icon(ChartTypeEnum type)
        {
            switch (type)
            {
                case ChartTypeEnum.Gantt:
                case ChartTypeEnum.NorthwestDetails:
                    return (int)IconIndex.CheckMark;
                default:
                    return (int)IconIndex.Series;
            }
        }

        /// <summary>
        /// Based on the chart type passed in, return the correct icon index 
        /// for this particular ListView
        /// </summary>
        /// <param name="type">the current chart type</param>
        /// <returns>the correct icon index for ListView 2</returns>
        private int GetList2Icon(ChartTypeEnum type)
        {
            switch (type)
            {
                case ChartTypeEnum.Gantt:
                case ChartTypeEnum.NorthwestDetails:
                    return (int)IconIndex.Resources;
                default:
                    return (int)IconIndex.Bars;
            }
        }

        /// <summary>
        /// Based on the chart type passed in, return the correct icon index 
        /// for this particular ListView
        /// </summary>
        /// <param name="type">the current chart type</param>
        /// <returns>the correct icon index for ListView 3</returns>
        private int GetList3Icon(ChartTypeEnum type)
        {
            switch (type)
            {
                case ChartTypeEnum.Gantt:
                case ChartTypeEnum.NorthwestDetails:
                    return (int)IconIndex.Tasks;
                default:
                    return (int)IconIndex.Totals;
            }
        }

        /// <summary>
        /// Based on the chart type passed in, return the correct icon index 
        /// for this particular ListView
        /// </summary>
        /// <param name="type">the current chart type</param>
        /// <returns>the correct icon index for ListView 4</returns>
        private int GetList4Icon(ChartTypeEnum type)
        {
            switch (type)
            {
                case ChartTypeEnum.Scatter:
                    return (int)IconIndex.Scatter;
                case ChartTypeEnum.Bubble:
                    return (int)IconIndex.Bubble;
                case ChartTypeEnum.Line:
                    return (int)IconIndex.Line;
                case ChartTypeEnum.Pie:
                    return (int)IconIndex.Pie;
                case ChartTypeEnum.Gantt:
                case ChartTypeEnum.NorthwestDetails:
                    return (int)IconIndex.Gantt;
                default:
                    return (int)IconIndex.Misc;
            }
        }

        public void SetMiscIcon(Object otype)
        {
            ChartTypeEnum type = (ChartTypeEnum)otype;

            DevExpress.XtraTab.XtraTabPage itemToSet = null;
            if (tabPage4.Text.Equals(Resources.Misc))
                itemToSet = tabPage4;
            else if (tabPage3.Text.Equals(Resources.Misc))
                itemToSet = tabPage3;
            else if (tabPage2.Text.Equals(Resources.Misc))
                itemToSet = tabPage2;
            else if (tabPage2.Text.Equals(Resources.Legend))
                itemToSet = tabPage2;
        }

        /// <summary>
        /// Clears the selection in all lists.
        /// </summary>
        public void ClearSelectedLabels()
        {
            // Drops only the selection; the items themselves stay in every list.
            labelsView.ClearSelection();
            labelsView2.ClearSelection();
            labelsView3.ClearSelection();
            labelsView4.ClearSelection();
        }

        public void ClearItems()
        {
            // Empties the items of all four lists, unlike ClearSelectedLabels, which keeps them.
            labelsView.ClearItems();
            labelsView2.ClearItems();
            labelsView3.ClearItems();
            labelsView4.ClearItems();
        }

        private void ClearLists()
        {
            labelsView.Clear();
            labelsView2.Clear();
            labelsView3.Clear();
            labelsView4.Clear();
        }

        /// <summary>
        /// Passing CurrentView adds the item to whichever list is active at the time of the call.
        /// </summary>
        public void AddListViewItem(LabelManagerListViewsEnum listview, IWizLabel label, string[] str)
        {
            // GetListView returns null for any value outside the four lists and CurrentView, in
            // which case the AddItem call below throws.
            var view = GetListView(listview);
            view.AddItem(label, str);
        }

        public void UpdateLists()
        {
        }

        /// <summary>
        /// Index of the selected tab page in tabCtl; the get reads it straight from the tab
        /// control.
        /// </summary>
        public int SelectedViewIndex
        {
            get { return tabCtl.SelectedTabPageIndex; } 
            set
            {
                // The handler is detached while the index is set, so a programmatic tab change
                // does not run SetActiveListView and activeListView keeps its previous value until
                // the caller sets it.
                tabCtl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtl_SelectedPageChanged);
                tabCtl.SelectedTabPageIndex = value;
                tabCtl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtl_SelectedPageChanged);
            }
        }

        /// <summary>
        /// Colors the header text of the tab that shows the given list; CurrentView or any other
        /// value matches no case and changes nothing.
        /// </summary>
        public void SetNavigationPane1ButtonColor(LabelManagerListViewsEnum listview, Color color)
    {
        switch (listview)
        {
            case LabelManagerListViewsEnum.List1:
                tabPage1.Appearance.Header.ForeColor = color;
                break;
            case LabelManagerListViewsEnum.List2:
                tabPage2.Appearance.Header.ForeColor = color;
                break;
            case LabelManagerListViewsEnum.List3:
                tabPage3.Appearance.Header.ForeColor = color;
                break;
            case LabelManagerListViewsEnum.List4:
                tabPage4.Appearance.Header.ForeColor = color;
                break;
            default:
                break;
        }
    }


        /// <summary>
        /// Sets all four tab captions and shows the first buttonCount tabs in one pass: with
        /// buttonCount 3, pages 1 to 3 are visible and page 4 is hidden, and 0 or less hides them
        /// all.
        /// </summary>
        public void SetupControlButtons(string str1, string str2, string str3, string str4, int buttonCount)
        {
            tabCtl.SuspendLayout();

            // A null caption becomes an empty string.
            tabPage1.Text = str1 ?? "";
            tabPage2.Text = str2 ?? "";
            tabPage3.Text = str3 ?? "";
            tabPage4.Text = str4 ?? "";

            // Each page is visible exactly when its position is within buttonCount; a count above
            // 4 shows all four.
            tabPage1.PageVisible = buttonCount >= 1;
            tabPage2.PageVisible = buttonCount >= 2;
            tabPage3.PageVisible = buttonCount >= 3;
            tabPage4.PageVisible = buttonCount >= 4;

             tabCtl.ResumeLayout();
        }

        public void SaveControlButtonLayout(int buttonCount)
        {
        }

        /// <summary>
        /// Changes only visibility and leaves the captions as they are: with buttonCount 2, pages 1
        /// and 2 show and pages 3 and 4 are hidden.
        /// </summary>
        public void SetupControlButtonCount(int buttonCount)
        {
            tabCtl.SuspendLayout();
            tabPage1.PageVisible = buttonCount >= 1;
            tabPage2.PageVisible = buttonCount >= 2;
            tabPage3.PageVisible = buttonCount >= 3;
            tabPage4.PageVisible = buttonCount == 4;
            tabCtl.ResumeLayout();
        }

        /// <summary>
        /// A two-argument call binds here rather than to the overload with optional parameters,
        /// because C# prefers the candidate that needs no default values; the third and fourth
        /// captions are passed as null.
        /// </summary>
        public void SetupControlButtonText(string str1, string str2)
        {
            SetupControlButtonText(str1, str2, null, null);
        }

        /// <summary>
        /// Called with one or three arguments; the fourth caption is always null.
        /// </summary>
        public void SetupControlButtonText(string str1, string str2 = null, string str3 = null)
        {
            SetupControlButtonText(str1, str2, str3, null);
        }

        /// <summary>
        /// All overloads end here; the first two captions are turned from null into empty strings,
        /// while the last two are assigned as given.
        /// </summary>
        public void SetupControlButtonText(string str1, string str2, string str3, string str4)
        {
            tabCtl.SuspendLayout();
            tabPage1.Text = str1 ?? "";
            tabPage2.Text = str2 ?? "";
            tabPage3.Text = str3;
            tabPage4.Text = str4;
            tabCtl.ResumeLayout();
        }

        /// <summary>
        /// The detail object is converted with as, so an object of any other type than
        /// LabelManagerCtrlListViewDetails reaches SetupColumns as null.
        /// </summary>
        public void AddListViewDetails(LabelManagerListViewsEnum listview, Object detail)
        {
            GetListView(listview).SetupColumns(detail as LabelManagerCtrlListViewDetails);
        }

        /// <summary>
        /// Asks the active list for its top visible item index.
        /// </summary>
        public int GetCurrentTopItemIndex()
        {
            try
            {
                return GetListView(ActiveListView).GetCurrentTopItemIndex();
            }
            catch (System.Exception)
            {
                // Any exception, including one from a missing list, is turned into -1.
                return -1;
            }
        }

        /// <summary>
        /// Scroll to the current listview to ensure index
        /// </summary>
        /// <param name="index">index to scroll to</param>
        public void EnsureVisible(int index)
        {
            // Scrolls only the active list; any exception thrown by the list is discarded, so the
            // call never fails outward.
            try
            {
                GetListView(ActiveListView).EnsureVisible(index);
            }
            catch (System.Exception)
            {
            }
        }

        public void SuspendLayout(LabelManagerListViewsEnum listview)
        {
        }

        public void ResumeLayout(LabelManagerListViewsEnum listview)
        {
        }

        /// <summary>
        /// Select all items in the current view
        /// </summary>
        public void ViewSelectAll()
        {
            // CurrentView resolves through ActiveListView, so this selects every item of the list
            // on the selected tab.
            GetListView(LabelManagerListViewsEnum.CurrentView).SelectAll();
        }

        /// <summary>
        /// Based on the listview type passed in, returns the appropriate "ListView" .NET control
        /// </summary>
        /// <param name="list">the type of listview control desired</param>
        /// <returns>the appropriate listview control</returns>
        private LabelsView GetListView(LabelManagerListViewsEnum list)
        {
            // Maps a list enum to its LabelsView; this is the single place where CurrentView is
            // turned into a concrete list.
            LabelsView view;

            switch (list)
            {
                case LabelManagerListViewsEnum.List1:
                    view = labelsView;
                    break;
                case LabelManagerListViewsEnum.List2:
                    view = labelsView2;
                    break;
                case LabelManagerListViewsEnum.List3:
                    view = labelsView3;
                    break;
                case LabelManagerListViewsEnum.List4:
                    view = labelsView4;
                    break;
                // Recursing with ActiveListView ends after one step, because the ActiveListView
                // setter never stores CurrentView.
                case LabelManagerListViewsEnum.CurrentView:
                    view = GetListView(ActiveListView);
                    break;
                // Unknown values return null, and callers that use the result without a check
                // throw.
                default:
                    return null;
            }
            return view;
        }

        /// <summary>
        /// Manages which of the four listviews in this control is currently in use.
        /// </summary>
        private LabelManagerListViewsEnum ActiveListView
        {
            get { return activeListView; }
            // Storing CurrentView would make GetListView recurse without end, so that value is
            // replaced with List1 here.
            set 
            {
                if (value == LabelManagerListViewsEnum.CurrentView)
                {//default to list1
                    activeListView = LabelManagerListViewsEnum.List1;
                }
                else
                    activeListView = value;
            }
        }

        private Icon GetLMIcon(string name)
        {
            System.Reflection.Assembly ass = this.GetType().Assembly;
            System.Reflection.AssemblyName an = ass.GetName();


            return new Icon(ass.GetManifestResourceStream(an.Name + ".Icons." + name));


        }

        private static string MakeKey(string name, string text)
        {
            return name + ":" + text;
        }

        void SaveColumnsWidth()
        {
        }

        public void SaveLayout()
        {
            SystemOptions.SaveLablelMgrLayout();
        }

        #region public methods

        /// <summary>
        /// Refreshes the selection and label status of the currently active listview.
        /// </summary>
        public void UpdateCurrentListViewItems() 
        {
            // Refreshes only the active list; RefreshListViewItemSelections covers all four.
            GetListView( ActiveListView).RefreshSelectionAndLabelsStatus();
        }

        /// <summary>
        /// Allows for direct setting of the active tab.
        /// </summary>
        /// <param name="view">the ListView whose tab will become active</param>
        public void SetActiveListView(LabelManagerListViewsEnum view)
        {
            // The setter maps CurrentView to List1 before the refresh runs.
            ActiveListView = view;
            UpdateCurrentListViewItems();
        }

        #endregion


        #region private event handlers
        private void tabCtl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Translates the newly selected page into its list; a page other than the four known
            // ones leaves the active list unchanged.
            if (e.Page == tabPage1)
                SetActiveListView(LabelManagerListViewsEnum.List1);
            else if (e.Page == tabPage2)
                SetActiveListView(LabelManagerListViewsEnum.List2);
            else if (e.Page == tabPage3)
                SetActiveListView(LabelManagerListViewsEnum.List3);
            else if (e.Page == tabPage4)
                SetActiveListView(LabelManagerListViewsEnum.List4);
        }
        private void LabelsView_DoubleClick(object sender, EventArgs e)
        {
            // A sender that is not a LabelsView is forwarded as null.
            this.OnLabelsViewDoubleClicked(sender as LabelsView, e);
        }
        private void labelsView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears the selection in every list except the sender, so at most one list holds
            // selected labels after any selection change.
            if (sender != labelsView)
                labelsView.ClearSelection();
            if (sender != labelsView2)
                labelsView2.ClearSelection();
            if (sender != labelsView3)
                labelsView3.ClearSelection();
            if (sender != labelsView4)
                labelsView4.ClearSelection();

            // Raised after the other lists have been cleared, so subscribers see only the sender's
            // selection.
            this.OnListViewSelectedIndexChanged(sender as WizListView, e);
        }

        private void listViewLabels_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.OnMouseDown(e);
            }
        }

        private void listViewLabels_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        foreach (ListViewItem item in ((WizListView)sender).Items)
                        {
                            item.Selected = true;
                        }
                    }
                    break;
            }
        }


        #endregion

        #region ILabelManagerCtrl Members


        /// <summary>
        /// Refreshes selection and status display in all four lists, not only the active one.
        /// </summary>
        public void RefreshListViewItemSelections()
        {
            labelsView.RefreshSelectionAndLabelsStatus();
            labelsView2.RefreshSelectionAndLabelsStatus();
            labelsView3.RefreshSelectionAndLabelsStatus();
            labelsView4.RefreshSelectionAndLabelsStatus();
        }


        /// <summary>
        /// Returns the labels selected in the active list and marks each one selected on the label
        /// itself.
        /// </summary>
        public IWizLabel[] GetSelectedLabels()
        {
            IWizLabel[] labels;
            try
            {
                // CurrentView resolves to the list on the active tab.
                labels = GetListView(LabelManagerListViewsEnum.CurrentView).SelectedLabels;

                    // Also sets the selection state on each returned label, so reading the
                    // selection changes the labels' own flags.
                    foreach (IWizLabel lab in labels)
                    {
                        // Annotated and Hidden labels are marked through their home rectangle,
                        // while every other status sets Selected directly.
                        if (lab.Status == LabelStatusEnum.Annotated || lab.Status == LabelStatusEnum.Hidden)
                            lab.IsHomeRectSelected = true;
                        else
                            lab.Selected = true;
                    }
            }
            catch (Exception)
            {
                // Any exception, including one from a null list or a null label, gives an empty
                // array instead of an exception.
                labels = new IWizLabel[0];
            }

            return labels;

        }

        /// <summary>
        /// Passing CurrentView returns the labels of the active list.
        /// </summary>
        public IWizLabel[] GetAllLabels(LabelManagerListViewsEnum view)
        {
            return GetListView(view).AllLabels;
        }            

        /// <summary>
        /// Explicit interface member that forwards to Control.Invalidate, repainting the whole
        /// control.
        /// </summary>
        void ILabelManagerCtrl.Invalidate()
        {
            this.Invalidate();
        }

        #endregion

        #region filter and popup menu implementation

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change that InitContextMenu triggers while restoring the saved filter.
            if (updatingFilter)
                return;
            // The edit value is turned into text and parsed as an integer by ApplyFilter.
            this.ApplyFilter(cmbFilter.EditValue.ToString());
        }

        /// <summary>
        /// Must run once the popup menu exists: it wires menu and toolbar items and applies the
        /// saved status filter.
        /// </summary>
        public void InitContextMenu(PopupMenu MenuLabelManagerStatus)
        {
            this.pMenuLabelManagerStatus = MenuLabelManagerStatus;
            // The shortcut texts only label the menu items; the keys themselves are handled in
            // ProcessKeyDown.
            foreach (BarItemLink link in pMenuLabelManagerStatus.ItemLinks)
            {
                if (link.Item.Name == "menuSelectAll")
                    link.Item.ShortcutKeyDisplayString = Resources.Ctrl_A;
                if (link.Item.Name == "menuUnselectAll")
                    link.Item.ShortcutKeyDisplayString = Resources.Ctrl_Shift_A;
                if (link.Item.Name == "menuReverseSelection")
                    link.Item.ShortcutKeyDisplayString = Resources.Ctrl_R;
                    
                // Every item of the menu gets the same handler, which dispatches on the item's
                // Name.
                link.Item.ItemClick += PopupMenuClicked;
            }


            // Guards the SelectedIndex change so the handler does not apply the filter a second
            // time.
            updatingFilter = true;
            // Uses the saved enum value as the combo index, which assumes the filter items are
            // listed in enum order.
            cmbFilter.SelectedIndex = (int) SystemOptions.LabelManagerStatusFilter;
            // Applies the saved value as the integer text ApplyFilter expects, which also re-saves
            // it and raises StatusFilterChange.
            this.ApplyFilter(((int)SystemOptions.LabelManagerStatusFilter).ToString());
            updatingFilter = false;

            // The mini toolbar is optional; without one, toolbar stays unset and
            // ToolbarMenuClicked is never wired.
            if (MenuLabelManagerStatus.RibbonToolbar != null)
            {
                this.toolbar = MenuLabelManagerStatus.RibbonToolbar;

                foreach (BarItemLink link in MenuLabelManagerStatus.RibbonToolbar.ItemLinks)
                {
                    link.Item.ItemClick += ToolbarMenuClicked;
                }
            }
        }

        /// <summary>
        /// Hides the mini toolbar after a toolbar item click, but only while a filter other than
        /// All is active.
        /// </summary>
        public void ToolbarMenuClicked(object sender, EventArgs e)
        {
            // Under the All filter the toolbar stays open after a click.
            if (this.statusFilter != LabelManagerStatusFilterEnum.All)
            {
                ItemClickEventArgs ev = e as ItemClickEventArgs;
                if (ev == null)
                    return;

                // Takes the toolbar from the item link's LinkedObject, read as a
                // RibbonMiniToolbarItemLinkCollection.
                RibbonMiniToolbar rmiToolbar = ((RibbonMiniToolbarItemLinkCollection)ev.Link.LinkedObject).Toolbar;
                if (rmiToolbar != null)
                    rmiToolbar.Hide();
            }
        }


        /// <summary>
        /// Applies a status filter given as integer text to the control, the saved options and all
        /// four lists.
        /// </summary>
        private void ApplyFilter(string filter)
        {
            int val = 0;
            // Text that is not an integer leaves the filter, the saved option and the lists
            // unchanged; for example, "abc" returns here.
            if (!int.TryParse(filter, out val))
                return;

            // The integer is cast without a range check, so a value such as 99 is stored as an
            // unnamed enum value and StatusToString gives it empty text.
            this.statusFilter = (LabelManagerStatusFilterEnum)val;
            // Stores the filter in SystemOptions, which the statusFilter field and InitContextMenu
            // read back as the starting filter.
            SystemOptions.LabelManagerStatusFilter = this.statusFilter;

            // Raised before the lists are filtered, with the filter's display text as sender.
            this.OnStatusFilterChanged(StatusToString(this.statusFilter));

            // Every list gets the same filter, not only the active one.
            labelsView.ApplyFilter(this.statusFilter);
            labelsView2.ApplyFilter(this.statusFilter);
            labelsView3.ApplyFilter(this.statusFilter);
            labelsView4.ApplyFilter(this.statusFilter);
        }


        /// <summary>
        /// Handles the popup menu items by Name: select all, unselect all or reverse the selection
        /// in the active list; other items only hide the toolbar and repaint.
        /// </summary>
        public void PopupMenuClicked(object sender, EventArgs e)
        {
            ItemClickEventArgs args = e as ItemClickEventArgs;
            if (args == null)
                return;

            // CurrentView resolves to the list on the active tab.
            LabelsView lv = GetListView(LabelManagerListViewsEnum.CurrentView);
            switch (args.Item.Name)
            {
                case "menuSelectAll":
                    lv.SelectAll();
                    break;
                case "menuUnselectAll":
                    lv.UnselectAll();
                    break;
                case "menuReverseSelection":
                    lv.ReverseSelection();
                    break;
            }

            // When the click came from a popup menu that has a ribbon mini toolbar, that toolbar
            // is hidden as well.
            if (args.Link.LinkedObject is PopupMenu)
            {
                PopupMenu pm = args.Link.LinkedObject as PopupMenu;
                if (pm.RibbonToolbar != null)
                    pm.RibbonToolbar.Hide();
            }



            // Repaints the list so the changed selection shows at once.
            lv.Invalidate();
        }

        /// <summary>
        /// Keyboard counterpart of the popup menu; returns true when the key is A or R and false
        /// for every other key.
        /// </summary>
        public bool ProcessKeyDown(KeyEventArgs e)
        {
            LabelsView lv = GetListView(LabelManagerListViewsEnum.CurrentView);
            switch (e.KeyCode)
            {
                case Keys.A:
                    // Ctrl+Shift is tested first because Ctrl+Shift+A would also pass the plain
                    // Ctrl test; ModifierKeys reads the current keyboard state rather than the
                    // event arguments.
                    if ((ModifierKeys & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control))
                    {
                        lv.UnselectAll();
                    }
                    else if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        lv.SelectAll();
                    }
                     // Returns true for A with or without modifiers, so the caller treats the key
                     // as consumed even when no selection changed.
                     return true;
                case Keys.R:
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        lv.ReverseSelection();
                    }
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Event handler for the Close button: requests closing of the task pane,
        /// or closes the parent form when nobody handles the request.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.CloseTaskPaneRequest != null)
                this.CloseTaskPaneRequest(this, new EventArgs());
            else if (Parent is Form)
                (Parent as Form).Close();
        }

        /// <summary>
        /// Asks only the four lists, unlike HasFocusedControl, which walks the whole control tree.
        /// </summary>
        public bool HasFocus { get { return labelsView.HasFocus || labelsView2.HasFocus || labelsView3.HasFocus || labelsView4.HasFocus; } }

        /// <summary>
        /// A null policy hides the filter bar and the tabs and raises Shutdown; any other object
        /// shows them again.
        /// </summary>
        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            // The pane argument is not read; only whether cp is null matters.
            panelControl1.Visible = cp != null;
            tabCtl.Visible = cp != null;


            // Shutdown is raised only for a null policy.
            if (cp == null)
                OnShutdown();
            

            // The result is always true.
            return true;
        }


        /// <summary>
        /// Raised by OnOpenTaskPaneRequest with the requested pane.
        /// </summary>
        public event EventHandler<OpenTaskPaneRequestEventArgs> OpenTaskPaneRequest;

        public event EventHandler<CommandRequestEventArgs> CommandRequest;

        public event EventHandler<EventArgs> CloseTaskPaneRequest;

        /// <summary>
        /// Stores the pane identity assigned by the owner; this control does not read it.
        /// </summary>
        public TaskPaneEnum TaskPaneID { get; set; }



        /// <summary>
        /// Focus is moved here, after painting, and only when setFocus was raised by the
        /// constructor or SetFocus.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The flag is cleared after one paint, so later repaints leave focus where the user
            // put it.
            if (setFocus)
                this.Focus();
            setFocus = false;
        }


        /// <summary>
        /// Sets the flag and invalidates so the next paint, which Invalidate causes, moves focus to
        /// this control.
        /// </summary>
        public void SetFocus()
        {
            setFocus = true;
            // Without this repaint the focus would wait for the next paint from another cause.
            Invalidate();
        }




        /// <summary>
        /// Shared between the constructor, SetFocus and OnPaint to request one focus change on the
        /// next paint.
        /// </summary>
        protected bool setFocus;

        /// <summary>
        /// Raised by the next/previous panel menu items, with the direction in the event arguments.
        /// </summary>
        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        private void mnuNextPanel_Click(object sender, EventArgs e)
        {
            MoveToPanel(true);
        }

        private void mnuPrevPanel_Click(object sender, EventArgs e)
        {
            MoveToPanel(false);
        }

        /// <summary>
        /// Passes the direction (true for next, false for previous) to MoveToTaskPaneRequest; with
        /// no subscriber nothing happens.
        /// </summary>
        protected void MoveToPanel(bool next)
        {
            if (MoveToTaskPaneRequest != null)
            {
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(next));
            }
        }

        /// <summary>
        /// Asks DevExExtender to move the tab selection by +1; the previous tab item passes -1.
        /// </summary>
        private void mnuNextTab_Click(object sender, EventArgs e)
        {
            DevExExtender.SelectNextTab(this, 1);
        }

        private void mnuPrevTab_Click(object sender, EventArgs e)
        {
            DevExExtender.SelectNextTab(this, -1);
        }

        /// <summary>
        /// Escape raises CloseTaskPaneRequest when someone listens, and the key is still passed on
        /// to the base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && CloseTaskPaneRequest != null)
            {
                CloseTaskPaneRequest(this, new EventArgs());
            }
            // The base result is returned for every key, Escape included, so this override never
            // marks a key as handled by itself.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Raises OpenTaskPaneRequest with this control as sender and the pane wrapped in
        /// OpenTaskPaneRequestEventArgs; OnCommandRequest wraps a command the same way.
        /// </summary>
        protected void OnOpenTaskPaneRequest(TaskPaneEnum pane)
        {
            OpenTaskPaneRequest(this, new OpenTaskPaneRequestEventArgs(pane));
        }

        protected void OnCommandRequest(object command)
        {
            CommandRequest(this, new CommandRequestEventArgs(command));
        }


    }
}
