/*
 * Shows a dialog for picking a chart sub-type: a tree of chart classes and their types on the
 * left, and a 3x3 grid of sub-type buttons on the right. The constructor builds the empty grid,
 * loads the chart classes from ChartType.CreateChartTypes and fills the tree. Selecting a tree
 * node raises AfterSelect, which refills the grid through PopulateChartSubTypes. Button clicks and
 * arrow keys both go through SubTypeSelectionChange, the single place that updates the highlight,
 * the description text, selectedChartSubType and selectedPanelIndex. The caller reads
 * SelectedChartSubType once the dialog closes, and F1 help maps the same field to a help topic.
 */
namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// Chart type picker. The chosen sub-type is read through SelectedChartSubType after the dialog
    /// closes.
    /// </summary>
    public class ChartSelectorForm : Form
    {
        private Button buttonCancel;
        private Button buttonOK;
        private ImageList imageListChartTypes;
        /// <summary>
        /// Chart classes from ChartType.CreateChartTypes. PopulateTreeView walks its values in the
        /// SortedList's key order, which sets the order of the root nodes.
        /// </summary>
        private SortedList chartClasses;
        private IContainer components;
        private ImageList imageListTreeView;
        /// <summary>
        /// Written only by SubTypeSelectionChange. Until a button is selected it holds the enum's
        /// zero value.
        /// </summary>
        private ChartSubTypeEnum selectedChartSubType;
        /// <summary>
        /// The parameterless constructor leaves this at the enum's zero value, so that value then
        /// acts as the preselection key.
        /// </summary>
        private ChartSubTypeEnum defaultChartSubType;
        /// <summary>
        /// Set in PopulateTreeView to the sub-type object that matches defaultChartSubType. It
        /// stays null when no type contains that sub-type, and then the reference check in
        /// PopulateChartSubTypes preselects no button.
        /// </summary>
        private ChartSubType defaultChartType;
        private const int TYPE_PANEL_WIDTH = 95;
        private const int TYPE_PANEL_HEIGHT = 104;
        private const int PANEL_CNT = 9;
        private Panel[] typePanels;
        /// <summary>
        /// Index into typePanels of the highlighted button. The arrow keys move it, and
        /// SubTypeSelectionChange recomputes it from the clicked button's panel.
        /// </summary>
        private int selectedPanelIndex;
        /// <summary>
        /// How many panels the current type shows. Left and Right wrap at this bound, and Down
        /// stops three short of it.
        /// </summary>
        private int currentVisibleCnt;
        private GroupBox groupBoxType;
        private TreeView treeViewCharts;
        private GroupBox groupBox1;
        private TextBox textDescription;
        private Panel panelMain;
        private ImageList CydafenImageListChartTypes;
        private ImageList CydafenImageListTreeView;
        /// <summary>
        /// Started on each activation. Its tick enables the Cancel button and stops the timer.
        /// </summary>
        private Timer timerESC;

        public ChartSelectorForm()
        {
            // InitializeComponent has to run first, since the icon assignment and InitForm work on
            // the controls it creates.
            this.InitializeComponent();
            base.Icon = WizardResourceManager.FormIcon;
            this.InitForm();
        }

        /// <summary>
        /// The sub-type given here is preselected in both the tree and the grid when a chart type
        /// contains it.
        /// </summary>
        public ChartSelectorForm(ChartSubTypeEnum defaultChartSubType, bool showInTaskBar)
        {
            this.InitializeComponent();
            base.Icon = WizardResourceManager.FormIcon;
            base.ShowInTaskbar = showInTaskBar;
            // Stored before InitForm because PopulateTreeView compares each type's sub-types
            // against it while filling the tree.
            this.defaultChartSubType = defaultChartSubType;
            this.InitForm();
        }

        private void InitForm()
        {
            base.StartPosition = FormStartPosition.CenterScreen;
            // These assignments come after InitializeComponent, so the WizardResourceManager
            // strings replace any text that ApplyResources set there.
            base.Text = WizardResourceManager.String("chartSelectorFormText");
            this.groupBoxType.Text = WizardResourceManager.String("chartSelectorFormGroupBoxType");
            this.groupBox1.Text = WizardResourceManager.String("chartSelectorFormGroupBoxSubType");
            this.buttonOK.Text = WizardResourceManager.String("buttonOK");
            this.buttonCancel.Text = WizardResourceManager.String("buttonCancel");
            this.treeViewCharts.TabIndex = 1;
            // Keeps the chosen type highlighted while focus is in the sub-type grid.
            this.treeViewCharts.HideSelection = false;
            this.panelMain.TabStop = true;
            this.panelMain.TabIndex = 3;
            this.buttonOK.TabIndex = 4;
            this.buttonCancel.TabIndex = 5;
            this.textDescription.TabStop = false;
            this.textDescription.ForeColor = this.groupBoxType.ForeColor;
            this.textDescription.ReadOnly = true;
            // Must run before PopulateTreeView. Setting SelectedNode there raises AfterSelect,
            // which fills typePanels.
            this.BuildTypePanelDisplay();
            // Each ChartClass holds ClassTypes, and each ChartType holds ClassSubTypes keyed by
            // ChartSubTypeEnum. PopulateTreeView and PopulateChartSubTypes read both levels.
            this.chartClasses = ChartType.CreateChartTypes();
            this.PopulateTreeView();
        }

        private void PopulateTreeView()
        {
            // Each class becomes a root node tagged with its ChartClass, and each type becomes a
            // child tagged with its ChartType. treeViewCharts_AfterSelect tells the two apart by
            // the Tag's runtime type.
            foreach (ChartClass class2 in this.chartClasses.Values)
            {
                TreeNode node = this.treeViewCharts.Nodes.Add(class2.Name);
                node.ImageIndex = class2.ImageIndex;
                // Copying ImageIndex keeps the icon the same when the node is selected.
                node.SelectedImageIndex = node.ImageIndex;
                node.Tag = class2;
                foreach (ChartType type in class2.ClassTypes.Values)
                {
                    TreeNode node2 = node.Nodes.Add(type.Name);
                    node2.Tag = type;
                    node2.ImageIndex = type.ImageIndex;
                    node2.SelectedImageIndex = node2.ImageIndex;
                    // If several types contain the default sub-type, the last one found wins both
                    // the tree selection and defaultChartType.
                    if (type.ClassSubTypes.ContainsKey(this.defaultChartSubType))
                    {
                        this.defaultChartType = (ChartSubType) type.ClassSubTypes[this.defaultChartSubType];
                        this.treeViewCharts.SelectedNode = node2;
                    }
                }
            }
            // The tree is not scrollable, so every node has to fit once expanded.
            this.treeViewCharts.ExpandAll();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed 3x3 grid of 95x104 px panels. Index is row*3+col, so row 1, col 2 is
        /// index 5 at (190,104). Arrow-key navigation depends on this order: up and down move by 3.
        /// The panels are added to panelMain in the same order, so their Controls index matches
        /// their typePanels index.
        /// </summary>
        private void BuildTypePanelDisplay()
        {
            int height = 0x68;
            int idx = 0;
            this.typePanels = new Panel[9];
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    Button button = new Button();
                    // All nine buttons share one handler, which expects the button's Tag to be a
                    // ChartSubType.
                    button.Click += new EventHandler(this.SubTypeSelectionChange);
                    // Filling the panel lets a click anywhere in the cell reach
                    // SubTypeSelectionChange.
                    button.Dock = DockStyle.Fill;
                    button.BackColor = Color.White;
                    button.FlatStyle = FlatStyle.Flat;
                    // The ImageIndex values that PopulateChartSubTypes sets later index into this
                    // image list.
                    button.ImageList = this.imageListChartTypes;
                    button.ImageAlign = ContentAlignment.TopCenter;
                    button.TextAlign = ContentAlignment.BottomCenter;
                    // Only the selected button is given a tab stop, in SubTypeSelectionChange.
                    button.TabStop = false;
                    Panel panel = new Panel();
                    panel.BackColor = Color.White;
                    panel.BorderStyle = BorderStyle.Fixed3D;
                    // Each panel holds exactly this one button, so the other methods reach it as
                    // Controls[0].
                    panel.Controls.Add(button);
                    // Example: row 2, col 0 is placed at (0,208).
                    panel.Location = new Point(col * 0x5f, row * height);
                    panel.Size = new Size(0x5f, height);
                    panel.Refresh();
                    // Hidden until a chart type assigns a sub-type to it.
                    panel.Visible = false;
                    this.panelMain.Controls.Add(panel);
                    // The panels never take focus themselves. Keyboard focus in the grid sits on
                    // the selected button.
                    panel.TabStop = false;
                    this.typePanels[idx++] = panel;
                }
            }
        }

        /// <summary>
        /// Creates the controls, timer and image lists, loads the images from the form's resources,
        /// and wires AfterSelect, Activated, HelpRequested and the timer tick. buttonCancel is made
        /// the form's CancelButton, so Esc triggers it while it is enabled. This must run before
        /// InitForm and BuildTypePanelDisplay, which use these objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ChartSelectorForm));
            this.imageListTreeView = new ImageList(this.components);
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.imageListChartTypes = new ImageList(this.components);
            this.groupBoxType = new GroupBox();
            this.treeViewCharts = new TreeView();
            this.groupBox1 = new GroupBox();
            this.panelMain = new Panel();
            this.textDescription = new TextBox();
            this.CydafenImageListChartTypes = new ImageList(this.components);
            this.CydafenImageListTreeView = new ImageList(this.components);
            this.timerESC = new Timer(this.components);
            this.groupBoxType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.imageListTreeView.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageListTreeView.ImageStream");
            this.imageListTreeView.TransparentColor = Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "");
            this.imageListTreeView.Images.SetKeyName(1, "");
            this.imageListTreeView.Images.SetKeyName(2, "");
            this.imageListTreeView.Images.SetKeyName(3, "");
            this.imageListTreeView.Images.SetKeyName(4, "");
            this.imageListTreeView.Images.SetKeyName(5, "");
            this.imageListTreeView.Images.SetKeyName(6, "");
            this.imageListTreeView.Images.SetKeyName(7, "");
            this.imageListTreeView.Images.SetKeyName(8, "");
            this.imageListTreeView.Images.SetKeyName(9, "");
            this.imageListTreeView.Images.SetKeyName(10, "");
            this.imageListTreeView.Images.SetKeyName(11, "");
            this.imageListTreeView.Images.SetKeyName(12, "");
            this.imageListTreeView.Images.SetKeyName(13, "");
            this.imageListTreeView.Images.SetKeyName(14, "");
            this.imageListTreeView.Images.SetKeyName(15, "");
            this.imageListTreeView.Images.SetKeyName(0x10, "");
            this.imageListTreeView.Images.SetKeyName(0x11, "");
            this.imageListTreeView.Images.SetKeyName(0x12, "");
            this.imageListTreeView.Images.SetKeyName(0x13, "");
            this.imageListTreeView.Images.SetKeyName(20, "");
            this.imageListTreeView.Images.SetKeyName(0x15, "");
            this.imageListTreeView.Images.SetKeyName(0x16, "");
            this.imageListTreeView.Images.SetKeyName(0x17, "");
            this.imageListTreeView.Images.SetKeyName(0x18, "");
            this.imageListTreeView.Images.SetKeyName(0x19, "");
            this.imageListTreeView.Images.SetKeyName(0x1a, "");
            this.imageListTreeView.Images.SetKeyName(0x1b, "");
            this.imageListTreeView.Images.SetKeyName(0x1c, "");
            this.imageListTreeView.Images.SetKeyName(0x1d, "");
            this.imageListTreeView.Images.SetKeyName(30, "");
            this.imageListTreeView.Images.SetKeyName(0x1f, "");
            this.imageListTreeView.Images.SetKeyName(0x20, "");
            this.imageListTreeView.Images.SetKeyName(0x21, "");
            componentResourceManager.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            componentResourceManager.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.imageListChartTypes.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageListChartTypes.ImageStream");
            this.imageListChartTypes.TransparentColor = Color.Transparent;
            this.imageListChartTypes.Images.SetKeyName(0, "");
            this.imageListChartTypes.Images.SetKeyName(1, "");
            this.imageListChartTypes.Images.SetKeyName(2, "");
            this.imageListChartTypes.Images.SetKeyName(3, "");
            this.imageListChartTypes.Images.SetKeyName(4, "");
            this.imageListChartTypes.Images.SetKeyName(5, "");
            this.imageListChartTypes.Images.SetKeyName(6, "");
            this.imageListChartTypes.Images.SetKeyName(7, "");
            this.imageListChartTypes.Images.SetKeyName(8, "");
            this.imageListChartTypes.Images.SetKeyName(9, "");
            this.imageListChartTypes.Images.SetKeyName(10, "");
            this.imageListChartTypes.Images.SetKeyName(11, "");
            this.imageListChartTypes.Images.SetKeyName(12, "");
            this.imageListChartTypes.Images.SetKeyName(13, "");
            this.imageListChartTypes.Images.SetKeyName(14, "");
            this.imageListChartTypes.Images.SetKeyName(15, "");
            this.imageListChartTypes.Images.SetKeyName(0x10, "");
            this.imageListChartTypes.Images.SetKeyName(0x11, "");
            this.imageListChartTypes.Images.SetKeyName(0x12, "");
            this.imageListChartTypes.Images.SetKeyName(0x13, "");
            this.imageListChartTypes.Images.SetKeyName(20, "");
            this.imageListChartTypes.Images.SetKeyName(0x15, "");
            this.imageListChartTypes.Images.SetKeyName(0x16, "");
            this.imageListChartTypes.Images.SetKeyName(0x17, "");
            this.imageListChartTypes.Images.SetKeyName(0x18, "");
            this.imageListChartTypes.Images.SetKeyName(0x19, "");
            this.imageListChartTypes.Images.SetKeyName(0x1a, "");
            this.imageListChartTypes.Images.SetKeyName(0x1b, "");
            this.imageListChartTypes.Images.SetKeyName(0x1c, "");
            this.imageListChartTypes.Images.SetKeyName(0x1d, "");
            this.imageListChartTypes.Images.SetKeyName(30, "");
            this.imageListChartTypes.Images.SetKeyName(0x1f, "");
            this.imageListChartTypes.Images.SetKeyName(0x20, "");
            this.imageListChartTypes.Images.SetKeyName(0x21, "");
            componentResourceManager.ApplyResources(this.groupBoxType, "groupBoxType");
            this.groupBoxType.Controls.Add(this.treeViewCharts);
            this.groupBoxType.FlatStyle = FlatStyle.System;
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.TabStop = false;
            componentResourceManager.ApplyResources(this.treeViewCharts, "treeViewCharts");
            this.treeViewCharts.ImageList = this.imageListTreeView;
            this.treeViewCharts.ItemHeight = 0x10;
            this.treeViewCharts.Name = "treeViewCharts";
            this.treeViewCharts.Scrollable = false;
            this.treeViewCharts.ShowRootLines = false;
            this.treeViewCharts.AfterSelect += new TreeViewEventHandler(this.treeViewCharts_AfterSelect);
            componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panelMain);
            this.groupBox1.Controls.Add(this.textDescription);
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            componentResourceManager.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.BorderStyle = BorderStyle.Fixed3D;
            this.panelMain.Name = "panelMain";
            this.panelMain.TabStop = true;
            componentResourceManager.ApplyResources(this.textDescription, "textDescription");
            this.textDescription.Name = "textDescription";
            this.textDescription.ReadOnly = true;
            this.CydafenImageListChartTypes.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("CydafenImageListChartTypes.ImageStream");
            this.CydafenImageListChartTypes.TransparentColor = Color.Transparent;
            this.CydafenImageListChartTypes.Images.SetKeyName(0, "1.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(1, "2.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(2, "3.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(3, "4.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(4, "5.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(5, "6.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(6, "7.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(7, "8.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(8, "9.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(9, "10.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(10, "11.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(11, "12.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(12, "13.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(13, "14.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(14, "15.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(15, "16.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x10, "17.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x11, "18.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x12, "19.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x13, "20.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(20, "21.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x15, "22.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x16, "23.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x17, "24.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x18, "25.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x19, "26.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x1a, "27.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x1b, "28.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x1c, "29.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(0x1d, "30.jpg");
            this.CydafenImageListChartTypes.Images.SetKeyName(30, "31.jpg");
            this.CydafenImageListTreeView.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("CydafenImageListTreeView.ImageStream");
            this.CydafenImageListTreeView.TransparentColor = Color.Transparent;
            this.CydafenImageListTreeView.Images.SetKeyName(0, "1.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(1, "2.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(2, "3.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(3, "4.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(4, "5.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(5, "6.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(6, "7.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(7, "8.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(8, "9.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(9, "10.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(10, "11.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(11, "12.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(12, "13.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(13, "14.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(14, "15.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(15, "16.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x10, "17.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x11, "18.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x12, "19.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x13, "20.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(20, "21.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x15, "22.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x16, "23.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x17, "24.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x18, "25.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x19, "26.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x1a, "27.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x1b, "28.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x1c, "29.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(0x1d, "30.jpg");
            this.CydafenImageListTreeView.Images.SetKeyName(30, "31.jpg");
            this.timerESC.Interval = 200;
            this.timerESC.Tick += new EventHandler(this.timerESC_Tick);
            componentResourceManager.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBoxType);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ChartSelectorForm";
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Tag = "219";
            base.TopMost = true;
            base.Activated += new EventHandler(this.ChartSelectorForm_Activated);
            base.HelpRequested += new HelpEventHandler(this.ChartSelectorForm_HelpRequested);
            this.groupBoxType.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Places each sub-type in typePanels[DisplayIndex]. Panels from the visible count up to 8
        /// are hidden, and arrow keys wrap within that count. This expects DisplayIndex values to
        /// run 0..n-1.
        /// </summary>
        private void PopulateChartSubTypes(ChartType chartType)
        {
            // Stays true until a button matching defaultChartType is found in this type.
            bool flag = true;
            // Reset so that only the type being shown is counted.
            this.currentVisibleCnt = 0;
            foreach (ChartSubType type in chartType.ClassSubTypes.Values)
            {
                // DisplayIndex picks the cell directly. A value outside 0..8 throws, and the catch
                // in treeViewCharts_AfterSelect reports it.
                Panel panel = (Panel) this.typePanels[type.DisplayIndex];
                Button c = (Button) panel.Controls[0];
                // Every visible property is reset, because this button may still show the previous
                // type's image, text and highlight colours.
                c.FlatStyle = FlatStyle.Popup;
                c.ImageIndex = type.ImageIndex;
                c.BackColor = Color.White;
                c.ForeColor = Color.Black;
                c.Tag = type;
                c.Text = type.Name;
                // Reference comparison: only the exact ChartSubType object stored in
                // PopulateTreeView matches.
                if (c.Tag == this.defaultChartType)
                {
                    // Calling the handler directly applies the highlight, description and selected
                    // value as if the user had clicked the button.
                    this.SubTypeSelectionChange(c, null);
                    flag = false;
                }
                // Removing before adding stops handlers stacking when the same button is reused
                // for another type. Removing a handler that is not attached does nothing.
                c.KeyUp -= new KeyEventHandler(this.chartType_KeyUp);
                c.KeyUp += new KeyEventHandler(this.chartType_KeyUp);
                panel.Visible = true;
                this.currentVisibleCnt++;
            }
            // Example: with 4 sub-types at indexes 0..3, panels 4 to 8 are hidden.
            for (int i = this.currentVisibleCnt; i < 9; i++)
            {
                this.typePanels[i].Visible = false;
            }
            // With no default in this type, the first panel is selected, so no highlight or
            // description is left over from the previous type.
            if (flag)
            {
                this.SubTypeSelectionChange(this.typePanels[0].Controls[0], null);
            }
        }

        private void treeViewCharts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selecting a class node moves the selection to its first child. That raises
                // AfterSelect again for the ChartType node, which fills the grid. Errors are shown
                // to the user instead of escaping the event.
                if (e.Node.Tag.GetType() == typeof(ChartClass))
                {
                    this.textDescription.Text = "";
                    e.Node.Expand();
                    this.treeViewCharts.SelectedNode = e.Node.FirstNode;
                }
                // This is tested on the same call as the branch above. After the redirect, e.Node
                // is still the class node, so this branch is skipped and the nested AfterSelect
                // fills the grid. A node whose Tag is neither type changes nothing.
                if (e.Node.Tag.GetType() == typeof(ChartType))
                {
                    this.textDescription.Text = "";
                    this.PopulateChartSubTypes((ChartType) e.Node.Tag);
                }
            }
            catch (Exception exception)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, exception);
            }
        }

        /// <summary>
        /// Clears the highlight on every visible button, then marks the sender. It also records the
        /// description and the selected enum value. selectedPanelIndex comes from the panel's
        /// position in panelMain.Controls.
        /// </summary>
        private void SubTypeSelectionChange(object sender, EventArgs e)
        {
            try
            {
                // Hidden panels are skipped here. PopulateChartSubTypes resets their buttons when
                // they are shown again.
                foreach (Panel panel in this.typePanels)
                {
                    if (panel.Visible)
                    {
                        Button button = (Button) panel.Controls[0];
                        button.BackColor = Color.White;
                        button.ForeColor = Color.Black;
                        button.TabStop = false;
                    }
                }
                Button selectedButton = (Button) sender;
                selectedButton.TabStop = true;
                selectedButton.TabIndex = 0;
                selectedButton.BackColor = Color.Black;
                selectedButton.ForeColor = Color.White;
                // If the button's Tag is null, reading SubType throws and the catch below reports
                // it. The colours set above stay as they are.
                ChartSubType tag = (ChartSubType) selectedButton.Tag;
                this.selectedChartSubType = tag.SubType;
                this.textDescription.Text = tag.Description;
                // Matches the typePanels index because BuildTypePanelDisplay adds the panels in
                // the same order.
                this.selectedPanelIndex = this.panelMain.Controls.IndexOf(selectedButton.Parent);
            }
            catch (Exception exception)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, exception);
            }
        }

        /// <summary>
        /// Grid navigation on key release. Left and Right wrap within the visible count: with 7
        /// visible, Right from 6 goes to 0. Up moves a row only from index 3 or above. Down moves
        /// only while index &lt; count-3: with 7 visible, Down from 3 goes to 6, and from 4 stays
        /// put.
        /// </summary>
        private void chartType_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the four arrow keys are acted on. Any other key passes through the switch
                // unchanged.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        // Example with 5 visible: Left from 0 wraps to 4.
                        if (this.selectedPanelIndex > 0)
                        {
                            this.selectedPanelIndex--;
                        }
                        else
                        {
                            this.selectedPanelIndex = this.currentVisibleCnt - 1;
                        }
                        e.Handled = true;
                        this.SubTypeSelectionChange(this.typePanels[this.selectedPanelIndex].Controls[0], null);
                        break;

                    case Keys.Up:
                        // Example: Up from 4 goes to 1. From 2 the index stays put, and the same
                        // button is selected again.
                        if (this.selectedPanelIndex > 2)
                        {
                            this.selectedPanelIndex -= 3;
                        }
                        e.Handled = true;
                        this.SubTypeSelectionChange(this.typePanels[this.selectedPanelIndex].Controls[0], null);
                        break;

                    case Keys.Right:
                        if (this.selectedPanelIndex < (this.currentVisibleCnt - 1))
                        {
                            this.selectedPanelIndex++;
                        }
                        else
                        {
                            this.selectedPanelIndex = 0;
                        }
                        e.Handled = true;
                        this.SubTypeSelectionChange(this.typePanels[this.selectedPanelIndex].Controls[0], null);
                        break;

                    case Keys.Down:
                        if (this.selectedPanelIndex < (this.currentVisibleCnt - 3))
                        {
                            this.selectedPanelIndex += 3;
                        }
                        e.Handled = true;
                        this.SubTypeSelectionChange(this.typePanels[this.selectedPanelIndex].Controls[0], null);
                        break;
                }
            }
            catch (Exception exception)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, exception);
            }
        }

        /// <summary>
        /// Last highlighted sub-type. It is set whether the dialog ends with OK or Cancel.
        /// </summary>
        public ChartSubTypeEnum SelectedChartSubType
        {
            get
            {
                return this.selectedChartSubType;
            }
        }

        /// <summary>
        /// Picks the context help topic for the selected sub-type. Several pie sub-types share the
        /// default topic. Marking the event handled stops the request reaching the parent.
        /// </summary>
        private void ChartSelectorForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Every case, including default, assigns a topic, so the initial 0 is never passed on.
            int topic = 0;
            switch (this.selectedChartSubType)
            {
                case ChartSubTypeEnum.AreaStacked:
                    topic = 0xeb;
                    break;

                case ChartSubTypeEnum.AreaStacked100:
                    topic = 0xe3;
                    break;

                case ChartSubTypeEnum.AreaTimeSeries:
                    topic = 0xe4;
                    break;

                case ChartSubTypeEnum.Bar3DStacked:
                    topic = 0xe5;
                    break;

                case ChartSubTypeEnum.Bar3DStacked100:
                    topic = 0xed;
                    break;

                case ChartSubTypeEnum.Bar3DStandard:
                    topic = 0xe8;
                    break;

                case ChartSubTypeEnum.BarStacked:
                    topic = 220;
                    break;

                case ChartSubTypeEnum.BarStacked100:
                    topic = 0xe2;
                    break;

                case ChartSubTypeEnum.BarStandard:
                    topic = 0xdd;
                    break;

                case ChartSubTypeEnum.BombTrade:
                    topic = 0xee;
                    break;

                case ChartSubTypeEnum.ColumnStacked:
                    topic = 230;
                    break;

                case ChartSubTypeEnum.ColumnStacked100:
                    topic = 0xe9;
                    break;

                case ChartSubTypeEnum.ColumnStandard:
                    topic = 0xea;
                    break;

                case ChartSubTypeEnum.Cylinder3DStacked:
                    topic = 0xde;
                    break;

                case ChartSubTypeEnum.Cylinder3DStacked100:
                    topic = 0xdf;
                    break;

                case ChartSubTypeEnum.Cylinder3DStandard:
                    topic = 0xe0;
                    break;

                case ChartSubTypeEnum.Donut:
                    topic = 0xe1;
                    break;

                case ChartSubTypeEnum.DoubleYAxis:
                    topic = 0xec;
                    break;

                case ChartSubTypeEnum.Funnel:
                    topic = 0xbe;
                    break;

                case ChartSubTypeEnum.Line3DStandard:
                    topic = 0xbc;
                    break;

                case ChartSubTypeEnum.LineMarkerOnly:
                    topic = 0xc0;
                    break;

                case ChartSubTypeEnum.LineMarkerStacked:
                    topic = 0xbf;
                    break;

                case ChartSubTypeEnum.LineMarkerStacked100:
                    topic = 0xb7;
                    break;

                case ChartSubTypeEnum.LineMarkerStandard:
                    topic = 0xb8;
                    break;

                case ChartSubTypeEnum.LineMarkerTimeSeries:
                    topic = 0xb9;
                    break;

                case ChartSubTypeEnum.LineStacked:
                    topic = 0xbd;
                    break;

                case ChartSubTypeEnum.LineStacked100:
                    topic = 0xbb;
                    break;

                case ChartSubTypeEnum.LineStandard:
                    topic = 0xc1;
                    break;

                case ChartSubTypeEnum.LineTimeSeries:
                    topic = 0xba;
                    break;

                case ChartSubTypeEnum.Pie3DStandard:
                    topic = 0xa1;
                    break;

                case ChartSubTypeEnum.Pie3DStandardWithChart:
                    topic = 0xe7;
                    break;

                case ChartSubTypeEnum.Pie3DTwoPiesStandard:
                    topic = 0xa1;
                    break;

                case ChartSubTypeEnum.Pie3DTwoPiesStandardWithChart:
                    topic = 0xa1;
                    break;

                case ChartSubTypeEnum.PieExplodedStandard:
                    topic = 0xa1;
                    break;

                case ChartSubTypeEnum.PieExplodedStandardWithChart:
                    topic = 0xa1;
                    break;
                default:
                    // Any enum value without its own case gets this shared topic.
                    topic = 0xa1;
                    break;
            }
            // The topic follows the selected sub-type, not the control that had focus when help
            // was asked for.
            SessionUI.ShowHelpTopic(this, topic);
            hlpevent.Handled = true;
        }

        /// <summary>
        /// One-shot: re-enables Cancel 200 ms after activation, then stops.
        /// </summary>
        private void timerESC_Tick(object sender, EventArgs e)
        {
            this.buttonCancel.Enabled = true;
            this.timerESC.Stop();
        }

        /// <summary>
        /// Activated fires each time the form regains focus, so the delay restarts each time.
        /// </summary>
        private void ChartSelectorForm_Activated(object sender, EventArgs e)
        {
            this.timerESC.Start();
        }
    }
}
