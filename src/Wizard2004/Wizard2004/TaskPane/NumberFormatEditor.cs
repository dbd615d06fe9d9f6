/*
 * A WinForms user control, built from DevExpress editors, that edits a private copy of a
 * NumberFormat: percentage display, sign, brackets, new line, decimal places (fixed or automatic),
 * thousand separator, and a unit and currency picked from two combo boxes. A caller fills the
 * combos with InitializeFormatEditor and loads a format with InitializeFormatEditor(format,
 * enablePercents) or RefreshNumberFormat. Both clone the format, copy its values into the controls
 * while suppressEvents is set, and then apply the enable rules. Each user edit is written back
 * into the working copy and announced through ValueChanged. Index 0 of both combos is a sentinel
 * meaning "no unit/currency", and entries made in the CustomNumberFormat dialog are appended and
 * kept in two sorted lists.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using Resources = Wizard2004.Properties.Resources;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane
{
    public class NumberFormatEditor : UserControl
    {
        /// <summary>
        /// Set while code fills or selects controls, so handlers that check it return early and
        /// write nothing into numberFormat. The percentage and auto-decimals handlers do not check
        /// it; they rely on IsModified alone.
        /// </summary>
        bool suppressEvents;
        /// <summary>
        /// Units created through the custom dialog, keyed by their text; PopulateUnits appends any
        /// whose text is not already in the combo.
        /// </summary>
        SortedList unitsCollection;
        /// <summary>
        /// Currencies created through the custom dialog, keyed by their text; PopulateCurrencies
        /// appends them the same way.
        /// </summary>
        SortedList currencyCollection;
        /// <summary>
        /// Working copy that every handler mutates; it is only replaced by a fresh clone in
        /// InitializeFormatEditor(format, ...) or RefreshNumberFormat.
        /// </summary>
        NumberFormat numberFormat;
        /// <summary>
        /// Text of the index-0 sentinel item in both combos; set once in the static constructor.
        /// </summary>
        readonly static string strOthers;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit chkNegativeSign;
        private DevExpress.XtraEditors.SpinEdit numDecimals;
        private DevExpress.XtraEditors.CheckEdit chkAutoDecimalPoints;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.GroupControl groupGeneral;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.ComboBoxEditEx cbFormatUnits;
        private DevExpress.XtraEditors.ComboBoxEditEx cbFormatCurrency;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkBrackets;
        private DevExpress.XtraEditors.CheckEdit chkNewLine;
        private DevExpress.XtraEditors.CheckEdit chkShowAsPercentage;
        private DevExpress.XtraEditors.LabelControl lblExample;
        private DevExpress.XtraEditors.CheckEdit chkUseThousandSeparator;

        [DefaultValue("Number Format"), Browsable(true)]
        public string Caption { get { return groupGeneral.Text; } set { groupGeneral.Text = value; } }
        public NumberFormat NumberFormat
        {
            // Returns Clone() of the working copy rather than the field, so callers get their own
            // object to keep or change.
            get { return (NumberFormat)numberFormat.Clone(); }
        }

        public event EventHandler<EventArgs> ValueChanged;
        protected virtual void OnValueChanged()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            var eh = ValueChanged;
            if (eh != null)
                eh(this, new EventArgs());
        }

        /// <summary>
        /// Fills both combos without loading any format; the selection ends on the sentinel at
        /// index 0.
        /// </summary>
        public void InitializeFormatEditor()
        {
            PopulateUnits();
            PopulateCurrencies();
        }

        public void InitializeFormatEditor(NumberFormat format, bool enablePercents)
        {
            // The caller's object is cloned, so edits made here do not reach it until read back
            // through NumberFormat.
            numberFormat = (NumberFormat)format.Clone();
            // When enablePercents is false, the combos keep whatever items they already hold.
            if (enablePercents)
            {
                PopulateUnits();
                PopulateCurrencies();
            }
            lblExample.Text = NumberFormat.ThousandSeparator + NumberFormat.ThousandSeparator + NumberFormat.ThousandSeparator;
            // Must run before RefreshLabel, which reads chkShowAsPercentage.Enabled. chkNewLine is
            // always disabled here, because NewLineEnabled takes its default of false.
            EnableDisableShowAsFeatures(enablePercents);
            InitializeControls();
            RefreshLabel();
        }

        /// <summary>
        /// With bUnitsAsOthers false the combos get the opposite state. For example, enabled=false
        /// disables percentage, sign and brackets but enables both combos. RefreshLabel later
        /// overrides the sign, brackets and combo states.
        /// </summary>
        public void EnableDisableShowAsFeatures(bool enabled, bool bUnitsAsOthers = true, bool NewLineEnabled = false)
        {
            chkShowAsPercentage.Enabled = enabled;
            chkNegativeSign.Enabled = enabled;
            chkBrackets.Enabled = enabled;
            chkNewLine.Enabled = NewLineEnabled;
            if (bUnitsAsOthers)
            {
                cbFormatUnits.Enabled = enabled;
                cbFormatCurrency.Enabled = enabled;
            }
            else
            {
                cbFormatUnits.Enabled = !enabled;
                cbFormatCurrency.Enabled = !enabled;
            }
        }

        void InitializeControls()
        {
            try
            {
                // Control writes below would otherwise raise EditValueChanged and echo the values
                // back into numberFormat and ValueChanged.
                suppressEvents = true;
                if (numberFormat != null)
                {
                    chkShowAsPercentage.EditValue = numberFormat.ShowAsPercentage;
                    chkNegativeSign.Checked = numberFormat.ShowSign;
                    chkBrackets.Checked = numberFormat.ShowBrackets;
                    chkNewLine.Checked = numberFormat.NewLine;
                    chkAutoDecimalPoints.Checked = numberFormat.UseAutoFormat;
                    // In auto mode the spinner shows CalculatedDecimalPlaces, while the stored
                    // DecimalPlaces is left unchanged.
                    if (!numberFormat.UseAutoFormat)
                    {
                        numDecimals.Value = numberFormat.DecimalPlaces;
                    }
                    else
                    {
                        numDecimals.Value = numberFormat.CalculatedDecimalPlaces;
                    }

                    chkUseThousandSeparator.Checked = numberFormat.UseThousandSeparator;
                    // Selection falls back to the sentinel when the currency is null or not found
                    // among the items.
                    SetCurrencyCombo(numberFormat.CurrencyInfo);

                    SetUnitsCombo(numberFormat.UnitInfo as NumberFormat.Unit);
                }
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
            finally
            {
                // Cleared in finally so a failed load does not leave every guarded handler
                // silenced.
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Unlike InitializeFormatEditor, this does not repopulate the combos; it sets the controls
        /// first and applies the enable rules afterwards.
        /// </summary>
        public void RefreshNumberFormat(NumberFormat nf, bool allowChangeShowAs, bool bUnitsAsOthers = true, bool bNewLineEnable = false)
        {
            numberFormat = (NumberFormat)nf.Clone();
            InitializeControls();
            EnableDisableShowAsFeatures(allowChangeShowAs, bUnitsAsOthers, bNewLineEnable);
            RefreshLabel();
        }

        public void RefreshCombos()
        {
            PopulateUnits();
            PopulateCurrencies();
            // Repopulating leaves index 0 selected, so the format's unit and currency are selected
            // again afterwards.
            if (numberFormat != null)
            {
                SetCurrencyCombo(numberFormat.CurrencyInfo);
                SetUnitsCombo(numberFormat.UnitInfo as NumberFormat.Unit);
            }
        }

        void PopulateUnits()
        {
            try
            {
                suppressEvents = true;
                cbFormatUnits.Properties.Items.Clear();
                // Sorting is off so the sentinel stays at index 0, which the selection handlers
                // treat as "none".
                cbFormatUnits.Properties.Sorted = false;
                cbFormatUnits.Properties.Items.Add(strOthers);

                // The order is: sentinel, then system units, then custom units whose text does not
                // match any item already added.
                foreach (NumberFormat.Unit unit in NumberFormat.GetSystemUnits().Values)
                {
                    cbFormatUnits.Properties.Items.Add(unit);
                }
                foreach (NumberFormat.Unit newUnit in unitsCollection.Values)
                {
                    if (FindMatchingUnit(newUnit.Text) != -1) continue;
                    cbFormatUnits.Properties.Items.Add(newUnit);
                }
                // Clears the modified flag so selecting index 0 below is not taken for a user
                // change.
                cbFormatUnits.IsModified = false;
                cbFormatUnits.SelectedIndex = 0;
                cbFormatUnits.SetDropDownRows();
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        void PopulateCurrencies()
        {
            try
            {
                suppressEvents = true;
                cbFormatCurrency.Properties.Items.Clear();
                cbFormatCurrency.Properties.Sorted = false;
                NumberFormat.Currency[] ci = NumberFormat.GetCurrentSystemCurrencies();
                cbFormatCurrency.Properties.Items.Add(strOthers);

                foreach (NumberFormat.Currency c in ci)
                    cbFormatCurrency.Properties.Items.Add(c);

                foreach (NumberFormat.Currency c in currencyCollection.Values)
                    if (FindMatchingCurrency(c.Text) == -1)
                        cbFormatCurrency.Properties.Items.Add(c);

                cbFormatCurrency.SelectedIndex = 0;

                cbFormatCurrency.SetDropDownRows();
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Runs the custom format dialog, adds the new unit and/or currency to the combos and to
        /// the collections if no item has the same text, selects them, and raises ValueChanged
        /// once. Cancelling returns with no change.
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            try
            {
                CustomNumberFormat numberformat = new CustomNumberFormat();
                numberformat.StartPosition = FormStartPosition.CenterParent;
                int selectedIndex;

                if (numberformat.ShowDialog(this) != DialogResult.OK)
                    return;

                if (numberformat.NumberFormat.UnitInfo != null)
                {
                    // Only trailing whitespace is trimmed from a unit, while a currency below has
                    // only leading whitespace trimmed.
                    string unitText = numberformat.NumberFormat.UnitInfo.Text.TrimEnd(null);
                    selectedIndex = FindMatchingUnit(unitText);
                    if (selectedIndex == -1 || ((NumberFormat.Unit)cbFormatUnits.Properties.Items[selectedIndex]).Text != unitText)
                    {
                        NumberFormat.Unit newUnit = new NumberFormat.Unit(0, 0, unitText);
                        cbFormatUnits.Properties.Items.Add(newUnit);
                        // SortedList.Add throws on a key that is already present; the catch below
                        // reports that to the user.
                        unitsCollection.Add(newUnit.Text, newUnit);
                        selectedIndex = cbFormatUnits.Properties.Items.Count - 1;
                    }
                    SetSelectedIndexToUnitsComboX(selectedIndex);
                    // Assigned directly rather than through the selection handler, which returns
                    // early unless the combo is marked as user-modified.
                    numberFormat.UnitInfo = cbFormatUnits.SelectedItem as NumberFormat.Unit;
                }
                if (numberformat.NumberFormat.CurrencyInfo != null)
                {
                    string currencyText = numberformat.NumberFormat.CurrencyInfo.Text.TrimStart(null);
                    selectedIndex = FindMatchingCurrency(currencyText);
                    if (selectedIndex == -1 || ((NumberFormat.Currency)cbFormatCurrency.Properties.Items[selectedIndex]).Text != currencyText)
                    {
                        NumberFormat.Currency newCurrency = new NumberFormat.Currency(true, 0, currencyText);
                        cbFormatCurrency.Properties.Items.Add(newCurrency);
                        currencyCollection.Add(newCurrency.Text, newCurrency);
                        selectedIndex = cbFormatCurrency.Properties.Items.Count - 1;
                    }
                    SetSelectedIndexToCurrencyComboX(selectedIndex);
                    numberFormat.CurrencyInfo = cbFormatCurrency.SelectedItem as NumberFormat.Currency;
                }
                // Hands both collections to NumberFormat after any additions.
                NumberFormat.AddNewUnitsAndCurrencies(unitsCollection, currencyCollection);
                OnValueChanged();
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex);
            }
        }

        /// <summary>
        /// First looks for an item equal to s itself, such as the sentinel string, then for the
        /// first Unit whose Text equals s ordinally. It returns -1 when neither is found.
        /// </summary>
        int FindMatchingUnit(string s)
        {
            int index = -1;
            if (cbFormatUnits.Properties.Items.IndexOf(s) != -1) return cbFormatUnits.Properties.Items.IndexOf(s);

            for (int i = 0; i < cbFormatUnits.Properties.Items.Count; i++)
            {
                if (!(cbFormatUnits.Properties.Items[i] is NumberFormat.Unit)) continue;
                NumberFormat.Unit u = cbFormatUnits.Properties.Items[i] as NumberFormat.Unit;
                if (u.Text == s)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Same lookup as FindMatchingUnit, applied to the currency combo.
        /// </summary>
        int FindMatchingCurrency(string s)
        {
            int index = -1;
            if (cbFormatCurrency.Properties.Items.IndexOf(s) != -1) return cbFormatCurrency.Properties.Items.IndexOf(s);

            for (int i = 0; i < this.cbFormatCurrency.Properties.Items.Count; i++)
            {
                if (!(cbFormatCurrency.Properties.Items[i] is NumberFormat.Currency)) continue;
                NumberFormat.Currency u = this.cbFormatCurrency.Properties.Items[i] as NumberFormat.Currency;
                if (u.Text == s)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        void SetUnitsCombo(NumberFormat.Unit unitInfo)
        {
            if (unitInfo == null)
            {
                SetSelectedIndexToUnitsComboX(0);
                return;
            }
            // Matching uses item equality; a unit not among the items gives -1, which selects the
            // sentinel.
            SetSelectedIndexToUnitsComboX(cbFormatUnits.Properties.Items.IndexOf(unitInfo));
        }

        /// <summary>
        /// A -1 index is mapped to the sentinel at 0. An index past the end, such as 0 on an empty
        /// list (0 &gt;= 1 fails), or any exception leaves the combo with no selection.
        /// </summary>
        void SetSelectedIndexToUnitsComboX(int index)
        {
            try
            {
                if (index == -1)
                    index = 0;
                if (cbFormatUnits.Properties.Items.Count >= (index + 1))
                {
                    this.cbFormatUnits.SelectedIndex = index;
                    return;
                }
                cbFormatUnits.SelectedIndex = -1;
            }
            catch (Exception)
            {
                this.cbFormatUnits.SelectedIndex = -1;
            }
        }

        void SetSelectedIndexToCurrencyComboX(int index)
        {
            try
            {
                if (index == -1)
                    index = 0;
                if (cbFormatCurrency.Properties.Items.Count >= (index + 1))
                {
                    cbFormatCurrency.SelectedIndex = index;
                    return;
                }
                cbFormatCurrency.SelectedIndex = -1;
            }
            catch (Exception)
            {
                cbFormatCurrency.SelectedIndex = -1;
            }
        }

        void SetCurrencyCombo(NumberFormat.Currency cur)
        {
            if (cur == null)
            {
                SetSelectedIndexToCurrencyComboX(0);
                return;
            }
            SetSelectedIndexToCurrencyComboX(cbFormatCurrency.Properties.Items.IndexOf(cur));
        }

        private void chkShowAsPercentage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAsPercentage.IsModified == false) return;
            // EditValue is boxed, so this is false for null or any non-true value as well as for
            // false.
            bool showAsPercentage = chkShowAsPercentage.EditValue.Equals(true);
            if (showAsPercentage == numberFormat.ShowAsPercentage) return;
            numberFormat.ShowAsPercentage = showAsPercentage;
            // RefreshLabel runs before the event so that listeners see unit and currency already
            // cleared when percentage is turned on.
            RefreshLabel();
            OnValueChanged();
        }

        void RefreshLabel()
        {
            // Set before the null check so the label has text even with no format loaded.
            lblExample.Text = NumberFormat.ThousandSeparator + NumberFormat.ThousandSeparator + NumberFormat.ThousandSeparator;
            if (numberFormat == null) return;
            if (chkShowAsPercentage.Enabled)
            {
                // Percentage display excludes unit and currency: both are cleared in the model,
                // and both combos are moved to the sentinel.
                if (chkShowAsPercentage.EditValue.Equals(true))
                {
                    numberFormat.UnitInfo = null;
                    cbFormatUnits.SelectedItem = strOthers;
                    numberFormat.CurrencyInfo = null;
                    cbFormatCurrency.SelectedItem = strOthers;
                }
                cbFormatUnits.Enabled = !numberFormat.ShowAsPercentage;
                cbFormatCurrency.Enabled = !numberFormat.ShowAsPercentage;
            }
            // Sign and brackets become usable only in percentage mode, overriding what
            // EnableDisableShowAsFeatures set.
            chkNegativeSign.Enabled = numberFormat.ShowAsPercentage;
            chkBrackets.Enabled = numberFormat.ShowAsPercentage;
        }

        private void chkAutoDecimalPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAutoDecimalPoints.IsModified) return;
            numberFormat.UseAutoFormat = chkAutoDecimalPoints.Checked;
            // Unchecking moves focus to the spinner for manual entry; checking shows the
            // calculated count, while the stored DecimalPlaces is kept.
            if (!chkAutoDecimalPoints.Checked)
                numDecimals.Select();
            else
                numDecimals.Value = numberFormat.CalculatedDecimalPlaces;
            OnValueChanged();
        }

        private void chkUseThousandSeperator_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkUseThousandSeparator.IsModified) return;
            if (suppressEvents) return;
            numberFormat.UseThousandSeparator=chkUseThousandSeparator.Checked;
            OnValueChanged();
        }

        private void chkNegativeSign_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkNegativeSign.IsModified) return;
            if (suppressEvents) return;
            numberFormat.ShowSign = chkNegativeSign.Checked;
            OnValueChanged();
        }

        private void chkBrackets_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkBrackets.IsModified) return;
            if (suppressEvents) return;
            numberFormat.ShowBrackets = chkBrackets.Checked;
            OnValueChanged();
        }

        private void chkNewLine_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkNewLine.IsModified) return;
            if (suppressEvents) return;
            numberFormat.NewLine = chkNewLine.Checked;
            OnValueChanged();
        }

        /// <summary>
        /// Despite its name, this is wired to EditValueChanged. Index 0 (sentinel) or -1 leaves
        /// UnitInfo null, and the "as" cast gives null for any item that is not a Unit.
        /// </summary>
        private void cbFormatUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cbFormatUnits.IsModified) return;
            if (suppressEvents) return;
            numberFormat.UnitInfo = null;
            if (cbFormatUnits.SelectedIndex > 0)
                numberFormat.UnitInfo = cbFormatUnits.SelectedItem as NumberFormat.Unit;
            OnValueChanged();
        }

        private void cbFormatCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cbFormatCurrency.IsModified) return;
            if (suppressEvents) return;
            numberFormat.CurrencyInfo = null;
            // Only indices above 0 are real currencies; 0 and -1 mean none.
            if (cbFormatCurrency.SelectedIndex > 0)
                numberFormat.CurrencyInfo = cbFormatCurrency.SelectedItem as NumberFormat.Currency;
            OnValueChanged();
        }

        private void numDecimals_ValueChanged(object sender, EventArgs e)
        {
            if (!numDecimals.IsModified) return;
            if (suppressEvents) return;
            // Typing a decimal count switches auto mode off in both the checkbox and the model.
            chkAutoDecimalPoints.Checked = false;
            numberFormat.DecimalPlaces = Convert.ToInt32(numDecimals.Value);
            numberFormat.UseAutoFormat = false;
            OnValueChanged();
        }

        /// <summary>
        /// Both combos route ButtonClick here; their second button (index 1) opens the custom
        /// format dialog.
        /// </summary>
        private void cbFormatUnits_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                btnCustom_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Despite its name, this is wired to numDecimals validation. It clamps the value into
        /// [MinValue, MaxValue]; with the designer's MaxValue of 100, an entry of 150 becomes 100.
        /// </summary>
        void cbFormatUnits_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.numDecimals.Value < this.numDecimals.Properties.MinValue)
            {
                this.numDecimals.Value = this.numDecimals.Properties.MinValue;
            }
            else if (this.numDecimals.Value > this.numDecimals.Properties.MaxValue)
            {
                this.numDecimals.Value = this.numDecimals.Properties.MaxValue;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called from Dispose(), not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberFormatEditor));
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.chkNegativeSign = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoDecimalPoints = new DevExpress.XtraEditors.CheckEdit();
            this.numDecimals = new DevExpress.XtraEditors.SpinEdit();
            this.groupGeneral = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkUseThousandSeparator = new DevExpress.XtraEditors.CheckEdit();
            this.lblExample = new DevExpress.XtraEditors.LabelControl();
            this.chkBrackets = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowAsPercentage = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.chkNewLine = new DevExpress.XtraEditors.CheckEdit();
            this.cbFormatCurrency = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.cbFormatUnits = new DevExpress.XtraEditors.ComboBoxEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeSign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoDecimalPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).BeginInit();
            this.groupGeneral.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseThousandSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrackets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAsPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatUnits.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label9.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkNegativeSign
            // 
            resources.ApplyResources(this.chkNegativeSign, "chkNegativeSign");
            this.chkNegativeSign.Name = "chkNegativeSign";
            this.chkNegativeSign.Properties.Caption = resources.GetString("chkNegativeSign.Properties.Caption");
            this.chkNegativeSign.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkNegativeSign.Properties.GlyphAlignment")));
            this.chkNegativeSign.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkNegativeSign.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkNegativeSign.EditValueChanged += new System.EventHandler(this.chkNegativeSign_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkAutoDecimals
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkAutoDecimalPoints, 2);
            resources.ApplyResources(this.chkAutoDecimalPoints, "chkAutoDecimals");
            this.chkAutoDecimalPoints.Name = "chkAutoDecimalPoints";
            this.chkAutoDecimalPoints.Properties.Caption = resources.GetString("chkAutoDecimals.Properties.Caption");
            this.chkAutoDecimalPoints.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkAutoDecimalPoints.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkAutoDecimalPoints.EditValueChanged += new System.EventHandler(this.chkAutoDecimalPoints_CheckedChanged);
            // 
            // numDecimals
            // 
            resources.ApplyResources(this.numDecimals, "numDecimals");
            this.numDecimals.Name = "numDecimals";
            this.numDecimals.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("numDecimals.Properties.AppearanceDisabled.BackColor")));
            this.numDecimals.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("numDecimals.Properties.AppearanceDisabled.ForeColor")));
            this.numDecimals.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numDecimals.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numDecimals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numDecimals.Properties.IsFloatValue = false;
            this.numDecimals.Properties.Mask.EditMask = resources.GetString("numDecimals.Properties.Mask.EditMask");
            this.numDecimals.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numDecimals.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.cbFormatUnits_Validating);
            this.numDecimals.EditValueChanged += new System.EventHandler(this.numDecimals_ValueChanged);
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupGeneral, "groupGeneral");
            this.groupGeneral.Name = "groupGeneral";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkUseThousandSeparator, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblExample, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkBrackets, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.numDecimals, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkNegativeSign, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkShowAsPercentage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkAutoDecimalPoints, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkNewLine, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbFormatCurrency, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbFormatUnits, 1, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // chkUseThousandSeperator
            // 
            resources.ApplyResources(this.chkUseThousandSeparator, "chkUseThousandSeperator");
            this.chkUseThousandSeparator.Name = "chkUseThousandSeparator";
            this.chkUseThousandSeparator.Properties.Appearance.Options.UseTextOptions = true;
            this.chkUseThousandSeparator.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkUseThousandSeparator.Properties.Caption = resources.GetString("chkUseThousandSeperator.Properties.Caption");
            this.chkUseThousandSeparator.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkUseThousandSeperator.Properties.GlyphAlignment")));
            this.chkUseThousandSeparator.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkUseThousandSeparator.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkUseThousandSeparator.CheckedChanged += new System.EventHandler(this.chkUseThousandSeperator_CheckedChanged);
            // 
            // lblExample
            // 
            this.lblExample.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExample.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // chkBrackets
            // 
            resources.ApplyResources(this.chkBrackets, "chkBrackets");
            this.chkBrackets.Name = "chkBrackets";
            this.chkBrackets.Properties.Caption = resources.GetString("chkBrackets.Properties.Caption");
            this.chkBrackets.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkBrackets.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkBrackets.EditValueChanged += new System.EventHandler(this.chkBrackets_CheckedChanged);
            // 
            // chkShowAsPercentage
            // 
            resources.ApplyResources(this.chkShowAsPercentage, "chkShowAsPercentage");
            this.chkShowAsPercentage.Name = "chkShowAsPercentage";
            this.chkShowAsPercentage.Properties.Caption = resources.GetString("chkShowAsPercentage.Properties.Caption");
            this.chkShowAsPercentage.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chkShowAsPercentage.Properties.GlyphAlignment")));
            this.chkShowAsPercentage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkShowAsPercentage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShowAsPercentage.EditValueChanged += new System.EventHandler(this.chkShowAsPercentage_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkNewLine
            // 
            resources.ApplyResources(this.chkNewLine, "chkNewLine");
            this.chkNewLine.Name = "chkNewLine";
            this.chkNewLine.Properties.Caption = resources.GetString("chkNewLine.Properties.Caption");
            this.chkNewLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkNewLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkNewLine.EditValueChanged += new System.EventHandler(this.chkNewLine_CheckedChanged);
            // 
            // cbFormatCurrency
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbFormatCurrency, 3);
            resources.ApplyResources(this.cbFormatCurrency, "cbFormatCurrency");
            this.cbFormatCurrency.Name = "cbFormatCurrency";
            this.cbFormatCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatCurrency.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatCurrency.Properties.Buttons1"))))});
            this.cbFormatCurrency.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.cbFormatCurrency.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.cbFormatCurrency.Properties.PopupFormSize = new System.Drawing.Size(100, 0);
            this.cbFormatCurrency.Properties.ValidateOnEnterKey = true;
            this.cbFormatCurrency.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbFormatUnits_ButtonClick);
            this.cbFormatCurrency.EditValueChanged += new System.EventHandler(this.cbFormatCurrency_SelectedIndexChanged);
            // 
            // cbFormatUnits
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbFormatUnits, 3);
            resources.ApplyResources(this.cbFormatUnits, "cbFormatUnits");
            this.cbFormatUnits.Name = "cbFormatUnits";
            this.cbFormatUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatUnits.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatUnits.Properties.Buttons1"))))});
            this.cbFormatUnits.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.cbFormatUnits.Properties.PopupFormSize = new System.Drawing.Size(100, 0);
            this.cbFormatUnits.Properties.ValidateOnEnterKey = true;
            this.cbFormatUnits.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbFormatUnits_ButtonClick);
            this.cbFormatUnits.EditValueChanged += new System.EventHandler(this.cbFormatUnits_SelectedIndexChanged);
            // 
            // NumberFormatEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupGeneral);
            this.Name = "NumberFormatEditor";
            ((System.ComponentModel.ISupportInitialize)(this.chkNegativeSign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoDecimalPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseThousandSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrackets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAsPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatUnits.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs once before first use of the type, so both combos share one sentinel text taken
        /// from the resources.
        /// </summary>
        static NumberFormatEditor()
        {
            strOthers = string.Format("{0}", Resources.none0);
        }

    }
}
