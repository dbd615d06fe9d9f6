/*
 * Shows and edits number display options (percent flags, decimal places, currency and unit
 * symbols, thousands separator, plus sign and new line) with DevExpress editors. Each public
 * property reads or writes one editor directly. User edits go through OnValueChanged, which stores
 * the changed option in UpdateOption and then raises ValueChanged. One initializing flag
 * suppresses those events while code refills the combos, selects indexes or runs between
 * BeginUpdate and EndUpdate. Setting a data source reselects index 0, so callers set data sources
 * before selected indexes. The extra button on either combo opens a custom format dialog, whose
 * accepted result is published through NewNumberFormat and NewNumberFormatAdded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane
{
    /// <summary>
    /// Number format view. Properties map straight onto the editors, and user edits come back
    /// through ValueChanged together with UpdateOption.
    /// </summary>
    public class ucNumberFormat : UserControl, INumberFormatView, IPresentationViewBase
    {
        /// <summary>
        /// Shared suppression flag: while it is true, OnValueChanged drops every editor change.
        /// BeginUpdate and EndUpdate set and clear it outright. InitializeCombo and the two
        /// SelectedIndex setters instead save it and put the saved value back.
        /// </summary>
        private bool initializing;
        private IContainer components;
        private CheckEdit uxShowPercentSign;
        private SpinEditEx uxDecimal;
        private CheckEdit uxAuto;
        private LabelControl labelDPlaces;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private ComboBoxEditEx uxUnits;
        private ComboBoxEditEx uxCurrency;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckEdit uxShowPercentInBrackets;
        private CheckEdit uxNewLine;
        private CheckEdit uxShowAsPercent;
        private CheckEdit uxSeparator;
        private CheckEdit uxShowPlusSign;
        private LabelControl labelControl4;

        /// <summary>无参构造</summary>
        public ucNumberFormat()
        {
            // Must run first, because every line below reads or changes editors that this call
            // creates.
            this.InitializeComponent();
            // The caption shows the current separator in a sample. For a comma separator it reads
            // "1,000".
            this.uxSeparator.Text = "1" + NumberFormat.ThousandSeparator + "000";
            // Tooltips are assigned here from resources after the designer runs, so these values
            // replace any tooltips the designer set.
            this.uxShowAsPercent.ToolTip = Resources.Show_Values_as_Percent;
            this.uxShowPercentSign.ToolTip = Resources.Show_Percent_Sign;
            this.uxShowPercentInBrackets.ToolTip = Resources.Show_Percent_Value_in_Parenthenses;
            this.uxDecimal.ToolTip = Resources.Number_of_Decimal_Places;
            this.uxAuto.ToolTip = Resources.Calculate_Number_of_Decimal;
            this.uxCurrency.ToolTip = Resources.Currency_Symbol_to_Show;
            this.uxUnits.ToolTip = Resources.Units_Symbol_to_Show;
            this.uxSeparator.ToolTip = Resources.Show_Thousands_Separator;
            this.uxNewLine.ToolTip = Resources.Show_on_New_Line;
            this.uxShowPlusSign.ToolTip = Resources.Show_Plus_Sign;
            // Index 1 exists because InitializeComponent adds two buttons to each combo. These two
            // lines must stay after that call.
            this.uxCurrency.Properties.Buttons[1].ToolTip = Resources.Add_Custom_Currency;
            this.uxUnits.Properties.Buttons[1].ToolTip = Resources.Add_Custom_Unit;

            // Handlers are attached after InitializeComponent, so the designer's initial values
            // raise no ValueChanged. Each one tags the change with the option it edits.
            EventHandler fn0 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowAsPercent);
            this.uxShowAsPercent.EditValueChanged += fn0;
            EventHandler fn1 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowPercentSign);
            this.uxShowPercentSign.CheckedChanged += fn1;
            EventHandler fn2 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowPercentInBrackets);
            this.uxShowPercentInBrackets.CheckedChanged += fn2;
            EventHandler fn3 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.DecimalPlacesIsAuto);
            this.uxAuto.CheckedChanged += fn3;
            EventHandler fn4 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.DecimalPlaces);
            this.uxDecimal.EditValueChanged += fn4;
            EventHandler fn5 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.CurrencySelected);
            this.uxCurrency.EditValueChanged += fn5;
            EventHandler fn6 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.UnitsSelected);
            this.uxUnits.EditValueChanged += fn6;
            EventHandler fn7 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowSeparator);
            this.uxSeparator.CheckedChanged += fn7;
            EventHandler fn8 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowOnNewLine);
            this.uxNewLine.CheckedChanged += fn8;
            EventHandler fn9 = (object sender, EventArgs e) => OnValueChanged(NumberFormatUpdateOption.ShowPlusSign);
            this.uxShowPlusSign.CheckedChanged += fn9;
        }

        /// <summary>
        /// Holds the option tagged by the most recent user edit. It keeps that value until the next
        /// edit, because changes made by code return early in OnValueChanged and never reach the
        /// assignment.
        /// </summary>
        public NumberFormatUpdateOption UpdateOption { get; protected set; }

        public bool ShowAsPercent
        {
            get { return this.uxShowAsPercent.Checked; }
            set { this.uxShowAsPercent.Checked = value; }
        }

        public bool ShowThousandsSeparator
        {
            get { return this.uxSeparator.Checked; }
            set { this.uxSeparator.Checked = value; }
        }

        public bool ShowPercentInBrackets
        {
            get { return this.uxShowPercentInBrackets.Checked; }
            set { this.uxShowPercentInBrackets.Checked = value; }
        }

        public bool NewLine
        {
            get { return this.uxNewLine.Checked; }
            set { this.uxNewLine.Checked = value; }
        }

        public bool ShowPlusSign
        {
            get { return this.uxShowPlusSign.Checked; }
            set { this.uxShowPlusSign.Checked = value; }
        }

        public bool ShowPercentSign
        {
            get { return this.uxShowPercentSign.Checked; }
            set { this.uxShowPercentSign.Checked = value; }
        }

        public bool DecimalPlacesIsAuto
        {
            get { return this.uxAuto.Checked; }
            set { this.uxAuto.Checked = value; }
        }

        public int? DecimalPlaces
        {
            // Convert.ToInt32 turns a null EditValue into 0, so a cleared editor reads as 0 here,
            // never null.
            get { return Convert.ToInt32(this.uxDecimal.EditValue); }
            // Assigning null clears the editor, which the designer permits through AllowNullInput.
            set { this.uxDecimal.EditValue = value; }
        }

        /// <summary>
        /// Write-only. Each assignment clears and refills the combo and selects index 0. If
        /// CurrencySelectedIndex was set before this, that choice is lost, so set the index after
        /// the data source.
        /// </summary>
        public List<object> CurrencyDataSource
        {
            set { this.InitializeCombo(this.uxCurrency, value); }
        }

        /// <summary>
        /// Same behaviour as CurrencyDataSource: the units combo is refilled, and its selection
        /// falls back to the first item.
        /// </summary>
        public List<object> UnitDataSource
        {
            set { this.InitializeCombo(this.uxUnits, value); }
        }

        public int CurrencySelectedIndex
        {
            get { return this.uxCurrency.SelectedIndex; }
            set
            {
                // Selecting an index by code must not look like a user choice. The flag is restored
                // to its earlier value afterwards, so suppression started by BeginUpdate is kept.
                bool wasInitializing = this.initializing;
                this.initializing = true;
                this.uxCurrency.SelectedIndex = value;
                this.initializing = wasInitializing;
            }
        }

        public int UnitSelectedIndex
        {
            get { return this.uxUnits.SelectedIndex; }
            set
            {
                // Same rule as CurrencySelectedIndex: no ValueChanged, and the flag is restored
                // afterwards.
                bool wasInitializing = this.initializing;
                this.initializing = true;
                this.uxUnits.SelectedIndex = value;
                this.initializing = wasInitializing;
            }
        }

        /// <summary>
        /// These Enabled setters only grey out or restore editors. They leave Checked and EditValue
        /// as they are, so the getters still return the stored values.
        /// </summary>
        public bool ShowAsPercentEnabled { set { this.uxShowAsPercent.Enabled = value; } }

        public bool ShowPercentSignEnabled { set { this.uxShowPercentSign.Enabled = value; } }

        public bool ShowPercentInBracketsEnabled { set { this.uxShowPercentInBrackets.Enabled = value; } }

        public bool NewLineEnabled { set { this.uxNewLine.Enabled = value; } }

        public bool CurrencyEnabled { set { this.uxCurrency.Enabled = value; } }

        public bool UnitsEnabled { set { this.uxUnits.Enabled = value; } }

        /// <summary>
        /// Raised after the custom format dialog closes with OK. At that point NewNumberFormat
        /// already holds the dialog's result.
        /// </summary>
        public event EventHandler<EventArgs> NewNumberFormatAdded;

        public NumberFormat NewNumberFormat { get; protected set; }

        public event EventHandler<EventArgs> ValueChanged;

        // 初始化Currency与Units  
        private void InitializeCombo(ComboBoxEditEx cmb, List<object> items)
        {
            bool wasInitializing = this.initializing;
            try
            {
                // The flag stops the Clear and SelectedIndex = 0 steps below from raising
                // ValueChanged. The finally block restores its earlier value even when filling fails.
                this.initializing = true;
                cmb.Properties.BeginUpdate();
                cmb.Properties.Items.Clear();
                // Sorting stays off so item positions match the caller's list, because selected
                // indexes are read and set by position.
                cmb.Properties.Sorted = false;
                // A null list throws here; the error is shown to the user instead of being raised
                // to the caller.
                foreach (object item in items)
                {
                    cmb.Properties.Items.Add(item);
                }
                // Every refill ends with the first item selected. For example, a list of three
                // currencies leaves index 0 chosen until the caller sets another index.
                cmb.SelectedIndex = 0;
                cmb.Properties.EndUpdate();
                DevExExtender.SetDropDownRows(cmb);
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
            finally
            {
                this.initializing = wasInitializing;
            }
        }

        // 添加自定义查看格式  
        private void AddCustomNumberFormat()
        {
            try
            {
                CustomNumberFormat frm = new CustomNumberFormat();
                frm.StartPosition = FormStartPosition.CenterParent;
                // Shown modally with this control as owner and centred over it. Code after this
                // line runs only once the dialog has closed.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // NewNumberFormat is set before the event is raised so handlers can read the
                    // new format. Nothing happens when the dialog is cancelled.
                    this.NewNumberFormat = frm.NumberFormat;
                    this.NewNumberFormatAdded(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
        }

        private void combo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the drop-down. Button 1 on either combo opens the custom format dialog.
            // Both combos share this handler, so the dialog is the same for currency and units.
            if (e.Button.Index == 1) AddCustomNumberFormat();
        }

        /// <summary>
        /// Bound to the spin editor's Validating event in InitializeComponent, so it runs when the
        /// user leaves the field or validation is triggered, not on every keystroke.
        /// </summary>
        private void uxDecimal_Properties_Validating(object sender, CancelEventArgs e)
        {
            // Clamps typed values into the spin range. With MaxValue 15, an entry of 20 becomes
            // 15.
            if (this.uxDecimal.Value < this.uxDecimal.Properties.MinValue) this.uxDecimal.Value = this.uxDecimal.Properties.MinValue;
            else if (this.uxDecimal.Value > this.uxDecimal.Properties.MaxValue) this.uxDecimal.Value = this.uxDecimal.Properties.MaxValue;
        }

        #region Routed Events ==================================================
        protected void OnValueChanged(NumberFormatUpdateOption opt)
        {
            // Every control change passes through here. While the initializing flag is set, the
            // change is dropped, so programmatic updates never raise ValueChanged.
            if (this.initializing) return;
            // UpdateOption is stored before the event fires so handlers can read which control
            // changed.
            this.UpdateOption = opt;
            // The null check lets the control run with no subscribers. The EventArgs carries no
            // data, so handlers read UpdateOption and the properties to learn what changed.
            if (this.ValueChanged != null) this.ValueChanged(this, new EventArgs());
        }
        #endregion

        #region Implement IPresentationViewBase ================================
        /// <summary>
        /// A single flag, not a counter. Nested BeginUpdate calls are ended by the first EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            this.initializing = true;
        }

        public void EndUpdate()
        {
            // Changes made by code between BeginUpdate and EndUpdate are not queued. No
            // ValueChanged is raised for them afterwards, so the caller must apply their effects
            // itself.
            this.initializing = false;
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container when it exists. The base call then handles
        /// the control and the child controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors and places them in tableLayoutPanel1 by column and row. For example,
        /// labelDPlaces sits at column 0, row 3, with uxDecimal beside it at column 1 and uxAuto
        /// spanning columns 2 and 3. uxDecimal gets MaxValue 15, which is the upper bound its
        /// Validating clamp enforces. Both combos get two buttons built from resources and share
        /// combo_ButtonClick. Captions, sizes and positions come from the resource file through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucNumberFormat));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.uxShowPercentSign = new CheckEdit();
            this.labelDPlaces = new LabelControl();
            this.uxAuto = new CheckEdit();
            this.uxDecimal = new SpinEditEx();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.uxShowPercentInBrackets = new CheckEdit();
            this.uxShowAsPercent = new CheckEdit();
            this.labelControl3 = new LabelControl();
            this.uxCurrency = new ComboBoxEditEx();
            this.uxUnits = new ComboBoxEditEx();
            this.uxShowPlusSign = new CheckEdit();
            this.labelControl4 = new LabelControl();
            this.uxSeparator = new CheckEdit();
            this.uxNewLine = new CheckEdit();
            ((ISupportInitialize)(this.uxShowPercentSign.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxDecimal.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.uxShowPercentInBrackets.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxShowAsPercent.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxCurrency.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxUnits.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxShowPlusSign.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxSeparator.Properties)).BeginInit();
            ((ISupportInitialize)(this.uxNewLine.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // uxShowPercentSign
            // 
            resources.ApplyResources(this.uxShowPercentSign, "uxShowPercentSign");
            this.uxShowPercentSign.Name = "uxShowPercentSign";
            this.uxShowPercentSign.Properties.AutoWidth = true;
            this.uxShowPercentSign.Properties.Caption = resources.GetString("uxShowPercentSign.Properties.Caption");
            this.uxShowPercentSign.Properties.FullFocusRect = true;
            this.uxShowPercentSign.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowPercentSign.Properties.GlyphAlignment")));
            this.uxShowPercentSign.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowPercentSign.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // labelDPlaces
            // 
            resources.ApplyResources(this.labelDPlaces, "labelDPlaces");
            this.labelDPlaces.Appearance.Options.UseTextOptions = true;
            this.labelDPlaces.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelDPlaces.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelDPlaces.Name = "labelDPlaces";
            // 
            // uxAuto
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxAuto, 2);
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.AutoWidth = true;
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxDecimal
            // 
            resources.ApplyResources(this.uxDecimal, "uxDecimal");
            this.uxDecimal.Name = "uxDecimal";
            this.uxDecimal.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.uxDecimal.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.uxDecimal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.uxDecimal.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.uxDecimal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.uxDecimal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.uxDecimal.Properties.IsFloatValue = false;
            this.uxDecimal.Properties.Mask.EditMask = resources.GetString("uxDecimal.Properties.Mask.EditMask");
            this.uxDecimal.Properties.MaxValue = new decimal(new int[] {
                15,
                0,
                0,
                0});
            this.uxDecimal.Properties.Validating += new CancelEventHandler(this.uxDecimal_Properties_Validating);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxShowPercentInBrackets, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxDecimal, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxShowPercentSign, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxShowAsPercent, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDPlaces, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxAuto, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxCurrency, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxUnits, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxShowPlusSign, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.uxSeparator, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.uxNewLine, 3, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxShowPercentInBrackets
            // 
            resources.ApplyResources(this.uxShowPercentInBrackets, "uxShowPercentInBrackets");
            this.uxShowPercentInBrackets.Name = "uxShowPercentInBrackets";
            this.uxShowPercentInBrackets.Properties.AutoWidth = true;
            this.uxShowPercentInBrackets.Properties.Caption = resources.GetString("uxShowPercentInBrackets.Properties.Caption");
            this.uxShowPercentInBrackets.Properties.FullFocusRect = true;
            this.uxShowPercentInBrackets.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowPercentInBrackets.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowAsPercent
            // 
            resources.ApplyResources(this.uxShowAsPercent, "uxShowAsPercent");
            this.uxShowAsPercent.Name = "uxShowAsPercent";
            this.uxShowAsPercent.Properties.AutoWidth = true;
            this.uxShowAsPercent.Properties.Caption = resources.GetString("uxShowAsPercent.Properties.Caption");
            this.uxShowAsPercent.Properties.FullFocusRect = true;
            this.uxShowAsPercent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowAsPercent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.Name = "labelControl3";
            // 
            // uxCurrency
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxCurrency, 3);
            resources.ApplyResources(this.uxCurrency, "uxCurrency");
            this.uxCurrency.Name = "uxCurrency";
            this.uxCurrency.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("uxCurrency.Properties.Buttons")))),
                new EditorButton(((ButtonPredefines)(resources.GetObject("uxCurrency.Properties.Buttons1"))), resources.GetString("uxCurrency.Properties.Buttons2"), ((int)(resources.GetObject("uxCurrency.Properties.Buttons3"))), ((bool)(resources.GetObject("uxCurrency.Properties.Buttons4"))), ((bool)(resources.GetObject("uxCurrency.Properties.Buttons5"))), ((bool)(resources.GetObject("uxCurrency.Properties.Buttons6"))), ((ImageLocation)(resources.GetObject("uxCurrency.Properties.Buttons7"))), ((Image)(resources.GetObject("uxCurrency.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, resources.GetString("uxCurrency.Properties.Buttons9"), resources.GetObject("uxCurrency.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxCurrency.Properties.Buttons11"))), ((bool)(resources.GetObject("uxCurrency.Properties.Buttons12"))))});
            this.uxCurrency.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxCurrency.Properties.PopupFormMinSize = new Size(100, 0);
            this.uxCurrency.Properties.PopupFormSize = new Size(100, 0);
            this.uxCurrency.Properties.ValidateOnEnterKey = true;
            this.uxCurrency.ButtonClick += new ButtonPressedEventHandler(this.combo_ButtonClick);
            // 
            // uxUnits
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxUnits, 3);
            resources.ApplyResources(this.uxUnits, "uxUnits");
            this.uxUnits.Name = "uxUnits";
            this.uxUnits.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("uxUnits.Properties.Buttons")))),
                new EditorButton(((ButtonPredefines)(resources.GetObject("uxUnits.Properties.Buttons1"))), resources.GetString("uxUnits.Properties.Buttons2"), ((int)(resources.GetObject("uxUnits.Properties.Buttons3"))), ((bool)(resources.GetObject("uxUnits.Properties.Buttons4"))), ((bool)(resources.GetObject("uxUnits.Properties.Buttons5"))), ((bool)(resources.GetObject("uxUnits.Properties.Buttons6"))), ((ImageLocation)(resources.GetObject("uxUnits.Properties.Buttons7"))), ((Image)(resources.GetObject("uxUnits.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject2, resources.GetString("uxUnits.Properties.Buttons9"), resources.GetObject("uxUnits.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxUnits.Properties.Buttons11"))), ((bool)(resources.GetObject("uxUnits.Properties.Buttons12"))))});
            this.uxUnits.Properties.PopupFormMinSize = new Size(100, 0);
            this.uxUnits.Properties.PopupFormSize = new Size(100, 0);
            this.uxUnits.Properties.ValidateOnEnterKey = true;
            this.uxUnits.ButtonClick += new ButtonPressedEventHandler(this.combo_ButtonClick);
            // 
            // uxShowPlusSign
            // 
            resources.ApplyResources(this.uxShowPlusSign, "uxShowPlusSign");
            this.uxShowPlusSign.Name = "uxShowPlusSign";
            this.uxShowPlusSign.Properties.AutoWidth = true;
            this.uxShowPlusSign.Properties.Caption = resources.GetString("uxShowPlusSign.Properties.Caption");
            this.uxShowPlusSign.Properties.FullFocusRect = true;
            this.uxShowPlusSign.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowPlusSign.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.Name = "labelControl4";
            // 
            // uxSeparator
            // 
            resources.ApplyResources(this.uxSeparator, "uxSeparator");
            this.uxSeparator.Name = "uxSeparator";
            this.uxSeparator.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSeparator.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxSeparator.Properties.AutoWidth = true;
            this.uxSeparator.Properties.Caption = resources.GetString("uxSeparator.Properties.Caption");
            this.uxSeparator.Properties.FullFocusRect = true;
            this.uxSeparator.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxSeparator.Properties.GlyphAlignment")));
            this.uxSeparator.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxSeparator.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxNewLine
            // 
            resources.ApplyResources(this.uxNewLine, "uxNewLine");
            this.uxNewLine.Name = "uxNewLine";
            this.uxNewLine.Properties.AutoWidth = true;
            this.uxNewLine.Properties.Caption = resources.GetString("uxNewLine.Properties.Caption");
            this.uxNewLine.Properties.FullFocusRect = true;
            this.uxNewLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxNewLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // ucNumberFormat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucNumberFormat";
            ((ISupportInitialize)(this.uxShowPercentSign.Properties)).EndInit();
            ((ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            ((ISupportInitialize)(this.uxDecimal.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.uxShowPercentInBrackets.Properties)).EndInit();
            ((ISupportInitialize)(this.uxShowAsPercent.Properties)).EndInit();
            ((ISupportInitialize)(this.uxCurrency.Properties)).EndInit();
            ((ISupportInitialize)(this.uxUnits.Properties)).EndInit();
            ((ISupportInitialize)(this.uxShowPlusSign.Properties)).EndInit();
            ((ISupportInitialize)(this.uxSeparator.Properties)).EndInit();
            ((ISupportInitialize)(this.uxNewLine.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
