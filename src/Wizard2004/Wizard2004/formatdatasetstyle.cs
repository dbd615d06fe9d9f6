/*
 * A modal dialog for editing how one data set is drawn. The first tab sets the series line, color
 * and markers, with a live preview; the second sets whether the regression line is shown, plus its
 * style and color, with its own preview. Each control event writes its change straight into the
 * shared oDataSet, updates the display color of the style controls and invalidates the matching
 * preview panel, whose Paint handler draws from oDataSet. The shared blnUpdate flag is raised
 * while the code itself sets checkboxes or style controls, so the handlers those changes fire
 * return early instead of writing values back. The regression tab is reloaded from the data set
 * each time it becomes the selected tab, and callers read the edited object through
 * NewDataSetStyle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Wizard2004
{
    /// <summary>
    /// Shown as a fixed, top-most dialog. OK and Cancel close it through their DialogResult values,
    /// and they are also the form's accept and cancel buttons, so Enter and Esc do the same.
    /// </summary>
    public class FormatDataSetStyle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabPage1;
        private System.Windows.Forms.TabPage TabPage2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkAutoColor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Picker for marker type and size; its MarkerChange event runs
        /// MarkerStyleSeries_MarkerChange.
        /// </summary>
        private MarkerStyleOptions markerStyleSeries;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Turns the data set's connection line on or off and enables lineStyleSeries to match.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSeriesLineCust;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// Series color palette. A click stores the color as custom and clears chkAutoColor.
        /// </summary>
        private ColorOptions wizColorOptionsColor1;
        /// <summary>
        /// Preview of the series style, drawn from the data set by SeriesStyle2_Paint.
        /// </summary>
        private System.Windows.Forms.Panel pnlSeriesPreview;
        private LineStyleOptions lineStyleSeries;
        private System.Windows.Forms.CheckBox chkAutoRegLnColor;
        private ColorOptions colorOptionsRegLine;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// Regression line preview, painted by panel1_Paint only while the data set shows its
        /// regression line.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Turns the data set's regression line on or off and enables regLineStyle1 to match.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRegLineShow;
        private LineStyleOptions regLineStyle1;
        /// <summary>
        /// The data set that every handler reads and writes. Edits go into it as soon as the user
        /// makes them, not when OK is pressed.
        /// </summary>
        private IDataSet oDataSet = null;
        /// <summary>
        /// Set while the code, not the user, changes control values; every event handler returns at
        /// once while it is set. For example, unchecking chkAutoColor after a palette click does
        /// not run chkAutoColor_CheckedChanged and reapply the color.
        /// </summary>
        private bool blnUpdate = false;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.ComponentModel.Container components = null;


        public FormatDataSetStyle()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, so these localized captions replace the texts the
            // resource file applied to the controls.
            SetDialogText();
        }

        private void SetDialogText()
        {
            // Each caption is fetched by key from WizardResourceManager.
            this.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_Title_Dataset_Style");

            TabPage1.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_Title_Data_Series_Style");
            TabPage2.Text = WizardResourceManager.String("Wizard2004_FormatDSet_StyleOn_Miscellaneous_formatdatasetstyle_Dialog_TabPage_Regression_Line_Style");

            //group box:  Series Style
            groupBox6.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Current_Style_Sample");
            groupBox2.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Markers");
            groupBox5.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Line_Style");
            groupBox4.Text = WizardResourceManager.String("Wizard2004_FormatDSet_StyleOn_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Custom_Line_Style");

            chkSeriesLineCust.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_CheckBox_Custom_Options");
            chkAutoColor.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_CheckBox_Automatic_Color");

            // Captions for the regression tab controls and the two buttons.
            this.groupBox8.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Current_Style_Sample_1");
            this.groupBox9.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Regression_Color");
            this.groupBox11.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Regression_Sample");
            this.chkRegLineShow.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_GroupBox_Style_Options");
            this.chkAutoRegLnColor.Text = WizardResourceManager.String("Wizard2004_Miscellaneous_formatdatasetstyle_Dialog_CheckBox_Automatic_Color_1");
            this.btnOk.Text = WizardResourceManager.String("Wizard2004_Common_Ok");
            this.btnCancel.Text = WizardResourceManager.String("Wizard2004_Common_Cancel");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here; the base Form call
            // disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated methods

        //
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor
        //
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatDataSetStyle));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkSeriesLineCust = new System.Windows.Forms.CheckBox();
            this.lineStyleSeries = new LineStyleOptions();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.wizColorOptionsColor1 = new ColorOptions();
            this.chkAutoColor = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.markerStyleSeries = new MarkerStyleOptions();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlSeriesPreview = new System.Windows.Forms.Panel();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.regLineStyle1 = new LineStyleOptions();
            this.chkRegLineShow = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.colorOptionsRegLine = new ColorOptions();
            this.chkAutoRegLnColor = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.TabPage1);
            this.tabControl1.Controls.Add(this.TabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Controls.Add(this.tableLayoutPanel1);
            this.TabPage1.Name = "TabPage1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.chkSeriesLineCust);
            this.groupBox6.Controls.Add(this.lineStyleSeries);
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // chkSeriesLineCust
            // 
            resources.ApplyResources(this.chkSeriesLineCust, "cR9aR1K4qx");
            this.chkSeriesLineCust.Name = "cR9aR1K4qx";
            this.chkSeriesLineCust.CheckedChanged += new System.EventHandler(this.chkSeriesLineCust_CheckedChanged);
            // 
            // lineStyleSeries
            // 
            resources.ApplyResources(this.lineStyleSeries, "PASamFFLkZ");
            this.lineStyleSeries.Name = "PASamFFLkZ";
            this.lineStyleSeries.LineChange += new LineStyleOptions.LineChanged(this.SeriesStyle1_LineChange);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "Suoa9AA7NE");
            this.groupBox5.Controls.Add(this.wizColorOptionsColor1);
            this.groupBox5.Controls.Add(this.chkAutoColor);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Name = "Suoa9AA7NE";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox5, 2);
            this.groupBox5.TabStop = false;
            // 
            // wizColorOptionsColor1
            // 
            resources.ApplyResources(this.wizColorOptionsColor1, "WHqacA8BQy");
            this.wizColorOptionsColor1.AutoHeight = false;
            this.wizColorOptionsColor1.Color = null;
            this.wizColorOptionsColor1.Name = "WHqacA8BQy";
            this.wizColorOptionsColor1.ColorClicked += new ColorOptions.ColorSingleClicked(this.wizColorOptionsColor1_ColorClicked);
            // 
            // chkAutoColor
            // 
            resources.ApplyResources(this.chkAutoColor, "IZoaE1g1f2");
            this.chkAutoColor.Name = "IZoaE1g1f2";
            this.chkAutoColor.CheckedChanged += new System.EventHandler(this.chkAutoColor_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.markerStyleSeries);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 2);
            this.groupBox2.TabStop = false;
            // 
            // markerStyleSeries
            // 
            resources.ApplyResources(this.markerStyleSeries, "Lc5aIG17uy");
            this.markerStyleSeries.Name = "Lc5aIG17uy";
            this.markerStyleSeries.MarkerChange += new MarkerStyleOptions.MarkerChanged(this.MarkerStyleSeries_MarkerChange);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.pnlSeriesPreview);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // pnlSeriesPreview
            // 
            resources.ApplyResources(this.pnlSeriesPreview, "qw3asXfYPi");
            this.pnlSeriesPreview.Name = "qw3asXfYPi";
            this.pnlSeriesPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.SeriesStyle2_Paint);
            // 
            // TabPage2
            // 
            resources.ApplyResources(this.TabPage2, "TabPage2");
            this.TabPage2.Controls.Add(this.tableLayoutPanel2);
            this.TabPage2.Name = "TabPage2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox9, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox11, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.regLineStyle1);
            this.groupBox8.Controls.Add(this.chkRegLineShow);
            this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // regLineStyle1
            // 
            resources.ApplyResources(this.regLineStyle1, "uk6aWJor2h");
            this.regLineStyle1.Name = "uk6aWJor2h";
            this.regLineStyle1.LineChange += new LineStyleOptions.LineChanged(this.RegLineStyle1_LineChange);
            // 
            // chkRegLineShow
            // 
            resources.ApplyResources(this.chkRegLineShow, "anoa5Q5GOa");
            this.chkRegLineShow.Name = "anoa5Q5GOa";
            this.chkRegLineShow.CheckedChanged += new System.EventHandler(this.chkRegLineShow_CheckedChanged);
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.colorOptionsRegLine);
            this.groupBox9.Controls.Add(this.chkAutoRegLnColor);
            this.groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // colorOptionsRegLine
            // 
            resources.ApplyResources(this.colorOptionsRegLine, "QRval0KArl");
            this.colorOptionsRegLine.AutoHeight = false;
            this.colorOptionsRegLine.Color = null;
            this.colorOptionsRegLine.Name = "QRval0KArl";
            this.colorOptionsRegLine.ColorClicked += new ColorOptions.ColorSingleClicked(this.colorOptionsRegLine_ColorClicked);
            // 
            // chkAutoRegLnColor
            // 
            resources.ApplyResources(this.chkAutoRegLnColor, "Ufxad7rFo6");
            this.chkAutoRegLnColor.Name = "Ufxad7rFo6";
            this.chkAutoRegLnColor.CheckedChanged += new System.EventHandler(this.chkAutoRegLnColor_CheckedChanged);
            // 
            // groupBox11
            // 
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Controls.Add(this.panel1);
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "bUUN0rVabq");
            this.panel1.Name = "bUUN0rVabq";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "xUC5J3R1OH");
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Name = "xUC5J3R1OH";
            // 
            // FormatDataSetStyle
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormatDataSetStyle";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Events

        /// <summary>
        /// Update the control with the current data properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the regression tab is reloaded; switching to any other tab does nothing.
            if (tabControl1.SelectedTab != TabPage2)
                return;
            // Raised so the control assignments below do not fire their handlers and write the
            // same values back into the data set.
            blnUpdate = true;
            regLineStyle1.DisplayColor = oDataSet.RegressionLineStyle.Color;
            regLineStyle1.RefreshSettings(oDataSet.RegressionLineStyle.DashStyle, oDataSet.RegressionLineStyle.Width, oDataSet.RegressionLineStyle.IsCustom);
            // The auto box is the inverse of IsColorCustom: a custom color leaves it unchecked.
            chkAutoRegLnColor.Checked = oDataSet.RegressionLineStyle.IsColorCustom == false;
            colorOptionsRegLine.SetSelection(oDataSet.RegressionLineStyle.Color);
            // Style editing is enabled only while the regression line is shown, the same rule
            // chkRegLineShow_CheckedChanged applies.
            regLineStyle1.Enabled = oDataSet.ShowRegressionLine;
            chkRegLineShow.Checked = oDataSet.ShowRegressionLine;
            // Repaints the preview for the loaded values; panel1_Paint draws nothing when the line
            // is hidden.
            panel1.Invalidate();
            blnUpdate = false;
        }
        #endregion

        #region Color Option Events
        /// <summary>
        /// Responds to the color selection function on the regression line tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorOptionsRegLine_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            if (blnUpdate == true)
                return;
            // Passing true marks the color as chosen by the user, which is why the automatic color
            // box is cleared next.
            oDataSet.RegressionLineStyle.SetColor((WizColor)e.NewColor, true);
            // Guarded so that unchecking the box does not run chkAutoRegLnColor_CheckedChanged,
            // which would store the palette color a second time.
            blnUpdate = true;
            chkAutoRegLnColor.Checked = false;
            blnUpdate = false;

            // Passes the new color to the style control and repaints the preview.
            Refresh_RegressionStyle();
        }

        /// <summary>
        /// Responds to the color selection function on the selected Series tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void wizColorOptionsColor1_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            if (blnUpdate == true)
                return;
            ((ISeriesLineStyle)oDataSet).SetColor(e.NewColor, true);
            // Guarded for the same reason as on the regression tab: clearing the box must not
            // re-enter chkAutoColor_CheckedChanged.
            blnUpdate = true;
            chkAutoColor.Checked = false;
            blnUpdate = false;
            RefreshSeriesStyle();
        }

        #endregion
        #region Check Box Events

        /// <summary>
        /// Responds to the state changed function on the Auto Reg. color checkbox on the regression line tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoRegLnColor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // When checked, the data set picks its automatic color and the palette moves to show
            // it. When unchecked, the palette's current color is stored as a custom color.
            if (chkAutoRegLnColor.Checked == true)
            {
                ((DataLineStyle)oDataSet.RegressionLineStyle).SetAutoColor();
                blnUpdate = true;
                // Guarded so that any ColorClicked raised by moving the selection is ignored,
                // instead of storing the automatic color as custom and unchecking this box.
                colorOptionsRegLine.SetSelection(oDataSet.RegressionLineStyle.Color);
                blnUpdate = false;
            }
            else
                ((DataLineStyle)oDataSet.RegressionLineStyle).SetColor(colorOptionsRegLine.Color, true);
            // Updates the style control's color and repaints the regression preview for either
            // branch.
            Refresh_RegressionStyle();
        }
        /// <summary>
        /// Responds to the state changed function on the Auto color checkbox on the selected series tab 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoColor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // Same pattern as the regression tab, applied to the series style through
            // ISeriesLineStyle.
            if (chkAutoColor.Checked == true)
            {

                ((ISeriesLineStyle)oDataSet).SetAutoColor();
                blnUpdate = true;
                wizColorOptionsColor1.SetSelection(((ISeriesLineStyle)oDataSet).SeriesStyle.Color);
                blnUpdate = false;
            }
            else
            {

                ((ISeriesLineStyle)oDataSet).SetColor(wizColorOptionsColor1.Color, true);
            }
            // Updates the line and marker controls' display color and repaints the series preview.
            RefreshSeriesStyle();
        }
        /// <summary>
        /// Responds to the state changed function on the series Custom Line checkbox.  Enables the series line style control,
        /// shows or hides the connection line and refreshes the line style settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSeriesLineCust_CheckedChanged(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // Checked shows the connection line and enables its style editor; unchecked hides the
            // line and disables the editor.
            lineStyleSeries.Enabled = chkSeriesLineCust.Checked;
            oDataSet.ShowConnectionLine = chkSeriesLineCust.Checked;
            blnUpdate = true;
            // Reloads the editor from the data set's current line style; the guard keeps the
            // LineChange this causes from writing the values back.
            lineStyleSeries.RefreshSettings(((ISeriesLineStyle)oDataSet).SeriesStyle.LineDashStyle, ((ISeriesLineStyle)oDataSet).SeriesStyle.LineWidth, ((ISeriesLineStyle)oDataSet).SeriesStyle.IsLineStyleCustom);
            blnUpdate = false;
            RefreshSeriesStyle();
        }
        /// <summary>
        /// Responds to the state changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRegLineShow_CheckedChanged(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // Enables the style editor and sets the data set's visibility from the checkbox, the
            // same rule used when the tab is loaded.
            regLineStyle1.Enabled = chkRegLineShow.Checked;
            oDataSet.ShowRegressionLine = chkRegLineShow.Checked;
            // While guarded, the palette's color is also stored as a custom color and the style
            // editor is reloaded from the data set.
            blnUpdate = true;
            ((DataLineStyle)oDataSet.RegressionLineStyle).SetColor(colorOptionsRegLine.Color, true);
            regLineStyle1.RefreshSettings(oDataSet.RegressionLineStyle.DashStyle, oDataSet.RegressionLineStyle.Width, oDataSet.RegressionLineStyle.IsCustom);
            blnUpdate = false;
            // Repaints the preview, which now draws the line or stays blank.
            panel1.Invalidate();
        }
        #endregion
        #region  Line Style Events

        /// <summary>
        /// Method is called on the change event of the line style on the Selected Series tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeriesStyle1_LineChange(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // A custom choice copies the editor's dash style and width into the data set as
            // custom. Otherwise the data set reverts to its automatic line, and the editor is
            // reset to show those values with custom off.
            if (lineStyleSeries.IsCustom == true)
            {
                ((ISeriesLineStyle)oDataSet).SetLine(lineStyleSeries.DashStyle, lineStyleSeries.Width, true);
            }
            else
            {
                ((ISeriesLineStyle)oDataSet).SetAutoLine();
                lineStyleSeries.RefreshSettings(((ISeriesLineStyle)oDataSet).SeriesStyle.LineDashStyle, ((ISeriesLineStyle)oDataSet).SeriesStyle.LineWidth, false);
            }
            RefreshSeriesStyle();
        }

        /// <summary>
        /// Method is called upon the change event on the Regression line style on the regression line tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegLineStyle1_LineChange(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // Same as the series line: custom copies dash style and width, otherwise the automatic
            // line is restored.
            if (regLineStyle1.IsCustom == true)
            {
                ((DataLineStyle)oDataSet.RegressionLineStyle).SetLine(regLineStyle1.DashStyle, regLineStyle1.Width, true);
            }
            else
            {
                oDataSet.RegressionLineStyle.SetAutoLine();
                // The guard keeps RefreshSettings from raising LineChange back into this handler.
                blnUpdate = true;
                regLineStyle1.RefreshSettings(oDataSet.RegressionLineStyle.DashStyle, oDataSet.RegressionLineStyle.Width, false);
                blnUpdate = false;

            }
            // Only the preview is repainted, because a line change does not alter the color the
            // style control shows.
            panel1.Invalidate();
        }

        /// <summary>
        /// Method is called on the change event of the marker style on the Selected Series tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerStyleSeries_MarkerChange(object sender, System.EventArgs e)
        {
            if (blnUpdate == true)
                return;
            // A custom marker stores the picker's type and size. Otherwise the data set's
            // automatic marker is restored and the picker is reset to show it with custom off.
            if (markerStyleSeries.IsCustom == true)
            {
                ((ISeriesLineStyle)oDataSet).SetMarker(markerStyleSeries.MarkerType, markerStyleSeries.MarkerSize, markerStyleSeries.IsCustom);
            }
            else
            {
                ((ISeriesLineStyle)oDataSet).SetAutoMarker();
                markerStyleSeries.RefreshSettings(((ISeriesLineStyle)oDataSet).SeriesStyle.MarkerType, ((ISeriesLineStyle)oDataSet).SeriesStyle.MarkerSize, false);

            }
            // Repaints the series preview so the new marker appears.
            RefreshSeriesStyle();

        }


        #endregion



        #region Drawing Events

        /// <summary>
        /// Paint procedure for the Selected series tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SeriesStyle2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ((ISeriesLineStyle)oDataSet).SeriesStyle.DrawPreview(e.Graphics, pnlSeriesPreview.ClientRectangle, (float)1);
        }


        /// <summary>
        /// Paint procedure for the Regression line preview on the regression line tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Nothing is drawn while the regression line is hidden, so the panel stays blank.
            if (oDataSet.ShowRegressionLine == true)
                oDataSet.RegressionLineStyle.DrawPreview(e.Graphics, panel1.ClientRectangle, (float)1);
        }
        #endregion
        #region Refreshes
        /// <summary>
        /// Method is called upon the refreshing of the Regression Style values on the regression line tab
        /// </summary>
        private void Refresh_RegressionStyle()
        {
            // Called after color changes so the line style control draws its samples in the
            // current regression color.
            regLineStyle1.DisplayColor = (WizColor)oDataSet.RegressionLineStyle.Color;
            panel1.Invalidate();

        }
        /// <summary>
        /// Method is called upon the refreshing of the Series Style values on the Selected Series tab
        /// </summary>
        private void RefreshSeriesStyle()
        {
            // Both style controls draw their samples in the series color. The cast on the next
            // line throws InvalidCastException if SeriesStyle is not a SeriesLineStyle.
            lineStyleSeries.DisplayColor = ((ISeriesLineStyle)oDataSet).SeriesStyle.Color;

            markerStyleSeries.DisplayColor = ((SeriesLineStyle)((ISeriesLineStyle)oDataSet).SeriesStyle).Color;
            // Triggers SeriesStyle2_Paint, which redraws the preview from the data set at scale 1.
            pnlSeriesPreview.Invalidate();

        }
        #endregion

        /// <summary>
        /// Returns the IDataSet object whose style is edited in this dialog
        /// </summary>
        public IDataSet NewDataSetStyle
        {
            get
            {
                // Returns the field itself, the same object every handler edited.
                return oDataSet;
            }
        }
    }
}
