using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Category2 = Wizard2004.Category;

namespace Wizard2004
{
    /// <summary>
    /// Dialog for choosing the number format of the selected cells. The chosen format is applied
    /// to the selection at once; ApplyFormatCount tells how many formats were applied.
    /// </summary>
    public class FormatCells2 : Form
    {
        private SpreadsheetControl wview;
        private Samples2 samples = new Samples2();
        private List<DataRow> typeRows = new List<DataRow>();
        private string numberFormat;
        private int applyFormatCount;
        private int updateDepth;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.ListBox lbCategory;
        private System.Windows.Forms.Label labelSample;
        private System.Windows.Forms.TextBox txtSample;
        private System.Windows.Forms.Label labelDecimalPlaces;
        private System.Windows.Forms.NumericUpDown spinDecimalPlaces;
        private System.Windows.Forms.CheckBox chkThousandsSeparator;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox txtFormatCode;
        private System.Windows.Forms.ListBox lbType;

        public FormatCells2(SpreadsheetControl wview)
        {
            InitializeComponent();
            this.wview = wview;
            foreach (Category2 c in Enum.GetValues(typeof(Category2)))
                lbCategory.Items.Add(c.GetDescription());
            numberFormat = wview.Selection[0, 0].NumberFormat;
            Category2 category = GetCategory(wview.Selection);
            // Decimals and the thousands separator are read from the code only for the categories
            // that have them; otherwise the culture's number of decimals is offered.
            spinDecimalPlaces.Value = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
            if (category == Category2.Number || category == Category2.Currency || category == Category2.Accounting ||
                category == Category2.Percentage || category == Category2.Scientific)
            {
                string section = numberFormat.Split(';')[0];
                spinDecimalPlaces.Value = Math.Min(CountDecimalPlaces(section), (int)spinDecimalPlaces.Maximum);
                chkThousandsSeparator.Checked = section.Contains(",");
            }
            updateDepth++;
            BuildSamples();
            // The code in use is listed under Custom, so it is found even when no sample has it.
            samples.Add(Category2.Custom, numberFormat);
            SheetControl_GearControl.FormatInfo2.SamplesRow row = samples.GetMatching(numberFormat);
            SelectCategory(row == null ? category : (Category2)row.Category);
            lbType.SelectedIndex = typeRows.IndexOf(row);
            txtFormatCode.Text = numberFormat;
            updateDepth--;
        }

        /// <summary>
        /// Number of times a number format was applied.
        /// </summary>
        public int ApplyFormatCount { get { return applyFormatCount; } }

        /// <summary>
        /// Applies the first sample of <paramref name="category"/> to the selection without showing
        /// the dialog. With <paramref name="absPosition"/> the sample gets <paramref name="decPos"/>
        /// decimals, and a negative count takes the category's last sample instead; otherwise the
        /// decimals of the selection's format are kept.
        /// </summary>
        internal static void Format(SpreadsheetControl wview, Category2 category, int decPos, bool absPosition)
        {
            int sample = 0;
            if (absPosition && decPos < 0)
            {
                sample = -1;
                decPos = -decPos;
            }
            using (FormatCells2 dialog = new FormatCells2(wview))
            {
                dialog.updateDepth++;
                if (absPosition)
                {
                    dialog.spinDecimalPlaces.Value = decPos;
                    dialog.BuildSamples();
                }
                dialog.SelectCategory(category);
                dialog.lbType.SelectedIndex = sample < 0 ? dialog.typeRows.Count - 1 : Math.Min(sample, dialog.typeRows.Count - 1);
                dialog.updateDepth--;
                dialog.ApplySelectedSample();
            }
        }

        /// <summary>
        /// The category of the format code of the range's top-left cell. Quoted text, escaped and
        /// padding characters and bracketed parts are no format characters; a "[$" part is a
        /// currency, a '*' fill marks an accounting format. Only the first section counts.
        /// </summary>
        internal static Category2 GetCategory(Range range)
        {
            string code = range[0, 0].NumberFormat ?? "";
            StringBuilder sb = new StringBuilder(), quoted = new StringBuilder();
            bool currency = false, fill = false;
            for (int i = 0; i < code.Length && code[i] != ';'; i++)
            {
                char ch = code[i];
                if (ch == '"')
                {
                    int end = code.IndexOf('"', i + 1);
                    if (end < 0)
                        break;
                    quoted.Append(code, i + 1, end - i - 1);
                    i = end;
                }
                else if (ch == '[')
                {
                    int end = code.IndexOf(']', i);
                    if (end < 0)
                        break;
                    currency |= i + 1 < code.Length && code[i + 1] == '$';
                    i = end;
                }
                else if (ch == '\\' || ch == '_' || ch == '*')
                {
                    fill |= ch == '*';
                    i++;
                }
                else
                    sb.Append(ch);
            }
            string s = sb.ToString().ToLowerInvariant(), symbols = s + quoted.ToString().ToLowerInvariant();
            currency |= symbols.Contains("$") || symbols.Contains(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol.ToLowerInvariant());
            if (s.Trim().Length == 0 || s == "general")
                return Category2.General;
            if (s.Contains("@"))
                return Category2.Text;
            if (s.Contains("e+") || s.Contains("e-"))
                return Category2.Scientific;
            if (s.IndexOfAny(new char[] { 'h', 's' }) >= 0)
                return Category2.Time;
            if (s.IndexOfAny(new char[] { 'y', 'm', 'd' }) >= 0)
                return Category2.Date;
            if (s.Contains("%"))
                return Category2.Percentage;
            if (s.Contains("/"))
                return Category2.Fraction;
            if (currency)
                return fill ? Category2.Accounting : Category2.Currency;
            if (s.IndexOfAny(new char[] { '0', '#', '?' }) >= 0)
                return Category2.Number;
            return Category2.Custom;
        }

        /// <summary>
        /// Zeros straight after the decimal point: "#,##0.000" gives 3.
        /// </summary>
        private static int CountDecimalPlaces(string section)
        {
            int point = section.IndexOf('.');
            if (point == -1)
                return 0;
            int end = point + 1;
            while (end < section.Length && section[end] == '0')
                end++;
            return end - point - 1;
        }

        #region Samples

        private void BuildSamples()
        {
            BuildDecimalSamples();
            samples.Clear(Category2.General);
            samples.Add(Category2.General, "General");
            samples.Clear(Category2.Text);
            samples.Add(Category2.Text, "@");
            samples.Clear(Category2.Fraction);
            foreach (string fraction in new string[] { "# ?/?", "# ??/??", "# ???/???", "# ?/2", "# ?/4", "# ?/8", "# ??/16" })
                samples.Add(Category2.Fraction, fraction);
            BuildDateTimeSamples();
        }

        /// <summary>
        /// The samples that depend on the decimal places and the thousands separator.
        /// </summary>
        private void BuildDecimalSamples()
        {
            int decimals = (int)spinDecimalPlaces.Value;
            samples.Clear(Category2.Number);
            samples.CreateNumberFormatAndSample(chkThousandsSeparator.Checked, decimals);
            samples.AddNumber(Category2.Number, "{0}", "{0}", -samples.patternVal);
            samples.AddNumber(Category2.Number, "{0};[Red]{0}", "{0};{0}", -samples.patternVal);
            samples.AddNumber(Category2.Number, "{0}_);({0})", "{0};({0})", -samples.patternVal);
            samples.AddNumber(Category2.Number, "{0}_);[Red]({0})", "{0};({0})", -samples.patternVal);

            // The currency symbol is a quoted literal in both codes, placed as the culture places it.
            System.Globalization.NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string excelSymbol = "\"" + nf.CurrencySymbol + "\"", netSymbol = "'" + nf.CurrencySymbol + "'";
            bool after = nf.CurrencyPositivePattern % 2 == 1;
            string space = nf.CurrencyPositivePattern >= 2 ? " " : "";
            string excel = after ? "{0}" + space + excelSymbol : excelSymbol + space + "{0}";
            string net = after ? "{0}" + space + netSymbol : netSymbol + space + "{0}";
            samples.Clear(Category2.Currency);
            samples.CreateCurrencyFormatAndSample(true, decimals);
            samples.AddNumber(Category2.Currency, excel + ";-" + excel, net + ";-" + net, -samples.patternVal);
            samples.AddNumber(Category2.Currency, excel + ";[Red]" + excel, net + ";" + net, -samples.patternVal);
            samples.AddNumber(Category2.Currency, excel + "_);(" + excel + ")", net + ";(" + net + ")", -samples.patternVal);
            samples.AddNumber(Category2.Currency, excel + "_);[Red](" + excel + ")", net + ";(" + net + ")", -samples.patternVal);
            samples.Clear(Category2.Accounting);
            samples.AddNumber(Category2.Accounting,
                "_(" + excelSymbol + "* {0}_);_(" + excelSymbol + "* ({0});_(" + excelSymbol + "* \"-\"" + samples.excelDecimalAlignmentPattern + "_);_(@_)",
                netSymbol + " {0};" + netSymbol + " ({0})", samples.patternVal);

            string digits = decimals > 0 ? "0." + new string('0', decimals) : "0";
            samples.Clear(Category2.Percentage);
            samples.Add(Category2.Percentage, "{0}%", digits, digits + "%", 0.1234m);
            samples.Clear(Category2.Scientific);
            samples.Add(Category2.Scientific, "{0}E+00", digits, digits + "E+00", samples.patternVal);
        }

        private void BuildDateTimeSamples()
        {
            DateTimeFormatInfo df = CultureInfo.CurrentCulture.DateTimeFormat;
            FmtDateTime2 dates = new FmtDateTime2(CultureInfo.CurrentCulture);
            dates.StandardPatterns.AddRange(df.GetAllDateTimePatterns('d'));
            dates.AddToList(df.ShortDatePattern, df.LongDatePattern);
            dates.CreateDate("d", "M", "yy");
            dates.CreateDate("dd", "MM", "yy");
            dates.CreateDate("dd", "MM", "yyyy");
            dates.AddDmmmYYY();
            dates.AddToList(df.MonthDayPattern, df.YearMonthPattern);
            samples.Clear(Category2.Date);
            foreach (string pattern in dates.List)
                samples.AddDate(Category2.Date, "", pattern);

            FmtDateTime2 times = new FmtDateTime2(CultureInfo.CurrentCulture);
            times.AddToList(df.ShortTimePattern, df.LongTimePattern, "H:mm", "H:mm:ss", "h:mm tt", "h:mm:ss tt");
            samples.Clear(Category2.Time);
            foreach (string pattern in times.List)
                samples.AddDate(Category2.Time, "", pattern);
        }

        #endregion Samples

        /// <summary>
        /// Lists the samples of <paramref name="category"/> and shows the options it has. Custom
        /// lists the codes of all samples.
        /// </summary>
        private void SelectCategory(Category2 category)
        {
            lbCategory.SelectedIndex = (int)category;
            typeRows.Clear();
            lbType.Items.Clear();
            foreach (DataRowView view in samples.DataTable.DefaultView)
            {
                if (category != Category2.Custom && (int)view["Category"] != (int)category)
                    continue;
                typeRows.Add(view.Row);
                lbType.Items.Add(view[category == Category2.Custom ? "ExcelFormat" : "Sample"]);
            }
            bool decimals = category == Category2.Number || category == Category2.Currency || category == Category2.Accounting ||
                category == Category2.Percentage || category == Category2.Scientific;
            bool types = category == Category2.Number || category == Category2.Currency || category == Category2.Date ||
                category == Category2.Time || category == Category2.Fraction || category == Category2.Custom;
            labelDecimalPlaces.Visible = spinDecimalPlaces.Visible = decimals;
            chkThousandsSeparator.Visible = category == Category2.Number;
            labelType.Visible = lbType.Visible = types;
            txtFormatCode.Visible = category == Category2.Custom;
        }

        /// <summary>
        /// Applies the code of the selected sample.
        /// </summary>
        private void ApplySelectedSample()
        {
            if (lbType.SelectedIndex < 0)
                return;
            DataRow row = typeRows[lbType.SelectedIndex];
            ApplyNumberFormat(row["ExcelFormat"].ToString());
            txtSample.Text = row["Sample"].ToString();
            txtFormatCode.Text = numberFormat;
        }

        /// <summary>
        /// Applies number format code <paramref name="code"/> on the selected cells; the same code
        /// again does nothing, so only real changes are counted.
        /// </summary>
        private bool ApplyNumberFormat(string code)
        {
            if (numberFormat != code)
            {
                numberFormat = code;
                try
                {
                    applyFormatCount++;
                    wview.Selection.NumberFormat = numberFormat;
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                    return false;
                }
            }
            return true;
        }

        private void lbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            SelectCategory((Category2)lbCategory.SelectedIndex);
            if (typeRows.Count > 0)
                lbType.SelectedIndex = 0;
            ApplySelectedSample();
            updateDepth--;
        }

        private void lbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updateDepth > 0)
                return;
            ApplySelectedSample();
        }

        private void lbType_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The decimal samples are rebuilt with the new options and the sample at the same place is
        /// applied again.
        /// </summary>
        private void NumberOptions_Changed(object sender, EventArgs e)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            int index = lbType.SelectedIndex;
            BuildDecimalSamples();
            SelectCategory((Category2)lbCategory.SelectedIndex);
            lbType.SelectedIndex = Math.Min(index, typeRows.Count - 1);
            ApplySelectedSample();
            updateDepth--;
        }

        /// <summary>
        /// Closing with OK applies a code typed in the format code box; the dialog stays open when
        /// the sheet refuses it.
        /// </summary>
        private void FormatCells2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Cancel && txtFormatCode.Text != numberFormat && !ApplyNumberFormat(txtFormatCode.Text))
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatCells2));
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            labelCategory = new System.Windows.Forms.Label();
            lbCategory = new System.Windows.Forms.ListBox();
            labelSample = new System.Windows.Forms.Label();
            txtSample = new System.Windows.Forms.TextBox();
            labelDecimalPlaces = new System.Windows.Forms.Label();
            spinDecimalPlaces = new System.Windows.Forms.NumericUpDown();
            chkThousandsSeparator = new System.Windows.Forms.CheckBox();
            labelType = new System.Windows.Forms.Label();
            txtFormatCode = new System.Windows.Forms.TextBox();
            lbType = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(spinDecimalPlaces)).BeginInit();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(333, 290);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(252, 290);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            // 
            // labelCategory
            // 
            resources.ApplyResources(labelCategory, "labelCategory");
            labelCategory.Location = new System.Drawing.Point(12, 12);
            labelCategory.Name = "labelCategory";
            labelCategory.Size = new System.Drawing.Size(120, 16);
            // 
            // lbCategory
            // 
            lbCategory.IntegralHeight = false;
            lbCategory.Location = new System.Drawing.Point(12, 30);
            lbCategory.Name = "lbCategory";
            lbCategory.Size = new System.Drawing.Size(120, 240);
            lbCategory.SelectedIndexChanged += new System.EventHandler(lbCategory_SelectedIndexChanged);
            // 
            // labelSample
            // 
            resources.ApplyResources(labelSample, "labelSample");
            labelSample.Location = new System.Drawing.Point(144, 12);
            labelSample.Name = "labelSample";
            labelSample.Size = new System.Drawing.Size(264, 16);
            // 
            // txtSample
            // 
            txtSample.Location = new System.Drawing.Point(144, 30);
            txtSample.Name = "txtSample";
            txtSample.ReadOnly = true;
            txtSample.Size = new System.Drawing.Size(264, 20);
            // 
            // labelDecimalPlaces
            // 
            resources.ApplyResources(labelDecimalPlaces, "labelDecimalPlaces");
            labelDecimalPlaces.Location = new System.Drawing.Point(144, 62);
            labelDecimalPlaces.Name = "labelDecimalPlaces";
            labelDecimalPlaces.Size = new System.Drawing.Size(100, 16);
            // 
            // spinDecimalPlaces
            // 
            spinDecimalPlaces.Location = new System.Drawing.Point(250, 60);
            spinDecimalPlaces.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            spinDecimalPlaces.Name = "spinDecimalPlaces";
            spinDecimalPlaces.Size = new System.Drawing.Size(60, 20);
            spinDecimalPlaces.ValueChanged += new System.EventHandler(NumberOptions_Changed);
            // 
            // chkThousandsSeparator
            // 
            resources.ApplyResources(chkThousandsSeparator, "chkThousandsSeparator");
            chkThousandsSeparator.Location = new System.Drawing.Point(144, 86);
            chkThousandsSeparator.Name = "chkThousandsSeparator";
            chkThousandsSeparator.Size = new System.Drawing.Size(264, 20);
            chkThousandsSeparator.CheckedChanged += new System.EventHandler(NumberOptions_Changed);
            // 
            // labelType
            // 
            resources.ApplyResources(labelType, "labelType");
            labelType.Location = new System.Drawing.Point(144, 112);
            labelType.Name = "labelType";
            labelType.Size = new System.Drawing.Size(264, 16);
            // 
            // txtFormatCode
            // 
            txtFormatCode.Location = new System.Drawing.Point(144, 130);
            txtFormatCode.Name = "txtFormatCode";
            txtFormatCode.Size = new System.Drawing.Size(264, 20);
            // 
            // lbType
            // 
            lbType.IntegralHeight = false;
            lbType.Location = new System.Drawing.Point(144, 156);
            lbType.Name = "lbType";
            lbType.Size = new System.Drawing.Size(264, 114);
            lbType.SelectedIndexChanged += new System.EventHandler(lbType_SelectedIndexChanged);
            lbType.DoubleClick += new System.EventHandler(lbType_DoubleClick);
            // 
            // FormatCells2
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(420, 325);
            Controls.Add(lbType);
            Controls.Add(txtFormatCode);
            Controls.Add(labelType);
            Controls.Add(chkThousandsSeparator);
            Controls.Add(spinDecimalPlaces);
            Controls.Add(labelDecimalPlaces);
            Controls.Add(txtSample);
            Controls.Add(labelSample);
            Controls.Add(lbCategory);
            Controls.Add(labelCategory);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormatCells";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormatCells2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(spinDecimalPlaces)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
