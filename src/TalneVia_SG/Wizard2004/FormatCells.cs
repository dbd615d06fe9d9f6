/*
 * Lets the user pick a number format for the selected cells of a workbook view and writes the
 * chosen format code to the selection. On construction the dialog reads the active cell's format
 * code and format type, fills the option controls (decimal places, thousands separator, currency
 * symbol, locale), rebuilds every sample group and selects the sample that matches the current
 * code. A category list filters one shared samples table, and the type list shows the rows of that
 * filter. Each option handler rebuilds only the sample groups that depend on its option, restores
 * the type-list index and applies the selected sample again. The updateDepth counter stops
 * handlers from reacting to changes the code makes itself, so it must be raised around any
 * programmatic change to a control that fires an event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Resources;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using Wizard2004.SheetControl_GearControl;
using FormatSamples = GearSamples.GearSampleBuilder;

namespace Wizard2004
{
    /// <summary>
    /// Dialog for choosing the number format of the selected cells.
    /// </summary>
    public class FormatCells : Form
    {
        /// <summary>
        /// Upper limit for decimal places, shared by the clamp in SetDecimalPlaces, the spin edit's
        /// MaxValue, the range check while typing and the check on closing.
        /// </summary>
        private const int MaxDecimalPlaces = 30;

        private WorkbookView workbookView;
        /// <summary>
        /// Format code last written to the selection; ApplyNumberFormat compares against it to skip
        /// rewriting the same code, and FormClosing compares the code text box against it to detect
        /// a hand-edited code.
        /// </summary>
        private string numberFormat;
        /// <summary>
        /// Static, so it is filled once by the first dialog and reused by every later instance;
        /// rows are looked up by ID for the currency symbol editor.
        /// </summary>
        private static SheetControl_GearControl.FormatInfo.CurrencyInfoDataTable currencyInfo;
        /// <summary>
        /// Copy of the currency table taken after it is filled, so the locale editor and
        /// GetSelectedLocale query their own table, which is filtered by LCID.
        /// </summary>
        private static SheetControl_GearControl.FormatInfo.CurrencyInfoDataTable localeInfo;
        /// <summary>
        /// Maps an LCID to the first specific culture that has it; BuildCurrencySamples and
        /// BuildDateTimeSamples resolve a selected row's LCID through this map.
        /// </summary>
        private static Dictionary<int, CultureInfo> culturesByLcid;
        /// <summary>
        /// Builder that owns the samples table; every Build method clears and refills its
        /// category's rows here, and the type list selects rows from its DefaultView.
        /// </summary>
        private FormatSamples samples = new FormatSamples();
        /// <summary>
        /// Captured once in the constructor; its format code and format type seed the dialog.
        /// </summary>
        private IRange activeCell;
        /// <summary>
        /// Re-entrancy counter: every event handler returns at once while it is above zero, and
        /// each increment is paired with a decrement in the same method, so nested calls such as
        /// RebuildSamples into BuildDecimalSamples stay balanced.
        /// </summary>
        private int updateDepth;
        /// <summary>
        /// Culture negative-currency patterns for which BuildNumberSamples adds the pair of
        /// positive-valued samples instead of the pair of negative-valued samples.
        /// </summary>
        private List<int> listedNegativePatterns;
        private string[] accountingFormats;
        /// <summary>
        /// Indexed as [positive pattern, mapped negative pattern]; the value is a position in
        /// accountingFormats.
        /// </summary>
        private int[,] accountingFormatIndex;
        /// <summary>
        /// Translates a culture's CurrencyNegativePattern into the column used by
        /// accountingFormatIndex and currencyNegativeFormats.
        /// </summary>
        private int[] negativePatternMap;
        private string[,] currencyNegativeFormats;
        private string[] currencyPositiveFormats;
        /// <summary>
        /// Characters a date or time pattern may use without receiving the locale prefix;
        /// BuildDateTimeSamples extends this set with the locale's date and time separators.
        /// </summary>
        private static string dateFormatCharacters = StringTable.Get(216876);
        /// <summary>
        /// Starts at the count passed to the constructor and grows by one for each new code
        /// ApplyNumberFormat writes; read back through ApplyFormatCount.
        /// </summary>
        private int applyFormatCount;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel buttonPanel;
        private DevExpress.XtraEditors.ListBoxControl categoryListBox;
        private DevExpress.XtraEditors.LabelControl categoryLabel;
        private System.Windows.Forms.GroupBox sampleGroupBox;
        private DevExpress.XtraEditors.SpinEdit decimalPlacesSpinEdit;
        private DevExpress.XtraEditors.CheckEdit thousandsSeparatorCheckEdit;
        private DevExpress.XtraEditors.LabelControl decimalPlacesLabel;
        private DevExpress.XtraEditors.LabelControl typeLabel;
        private DevExpress.XtraEditors.LookUpEdit currencySymbolLookUpEdit;
        private System.Windows.Forms.BindingSource currencyInfoBindingSource;
        /// <summary>
        /// Dataset that the samples, grid, currency and locale binding sources take their data
        /// members from.
        /// </summary>
        private SheetControl_GearControl.FormatInfo formatInfo;
        private System.Windows.Forms.BindingSource samplesBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraEditors.ListBoxControl typeListBox;
        private System.Windows.Forms.BindingSource gridBindingSource;
        private System.Windows.Forms.Panel currencySymbolPanel;
        private System.Windows.Forms.Panel decimalPlacesPanel;
        private System.Windows.Forms.Panel thousandsSeparatorPanel;
        private DevExpress.XtraEditors.TextEdit formatCodeTextEdit;
        private DevExpress.XtraEditors.LabelControl currencySymbolLabel;
        private System.Windows.Forms.TableLayoutPanel optionsLayoutPanel;
        private DevExpress.XtraEditors.TextEdit sampleTextEdit;
        private System.Windows.Forms.Panel categoryPanel;
        private System.Windows.Forms.Panel localePanel;
        private DevExpress.XtraEditors.LookUpEdit localeLookUpEdit;
        private DevExpress.XtraEditors.LabelControl localeLabel;
        private System.Windows.Forms.Panel descriptionPanel;
        private System.Windows.Forms.BindingSource localeBindingSource;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Panel topPanel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;

        /// <summary>
        /// Steps run in a fixed order: the controls must exist before anything touches them, the
        /// static tables must be filled before the lookup editors get values, and numberFormat must
        /// be read before InitializeFromFormatType parses it. Parameter e shows or hides the sample
        /// group box, and c is the starting apply count.
        /// </summary>
        internal FormatCells(WorkbookView b, int c, bool e)
        {
            InitializeComponent();
            this.workbookView = b;
            this.sampleGroupBox.Visible = e;
            this.applyFormatCount = c;
            this.activeCell = b.ActiveCell;
            this.InitializeCurrencyInfo();
            // Together with the handler wired in InitializeComponent, a change of type selection
            // both rebuilds the decimal-dependent samples and applies the selected sample.
            typeListBox.SelectedIndexChanged += new EventHandler(this.DecimalPlaces_EditValueChanged);
            this.numberFormat = (string)this.activeCell.NumberFormat;
            // The format type comes from the top-left cell of the active cell range.
            this.InitializeFromFormatType(this.activeCell[0, 0].NumberFormatType);
        }
        /// <summary>
        /// Opens the dialog for the active cell of <paramref name="b"/>.
        /// </summary>
        internal static void Open(WorkbookView b, int c, bool e)
        {
            // Construction alone reads the active cell's format and selects the matching sample;
            // no format is applied until a sample is chosen.
            new FormatCells(b, c, e);
        }
        /// <summary>
        /// Opens the dialog with category c preselected.
        /// </summary>
        internal static void OpenWithCategory(WorkbookView b, Category c, int e, bool f)
        {
            // Two flags ride on signs: a negative category means "select sample index 1", and when
            // f is set a negative e means "select the last sample". For example, c =
            // -(Category.Number) gives category Number with index 1, and f = true with e = -3
            // gives a starting count of 3 and the last sample.
            int g = 0;
            if ((int)c < 0)
            {
                c = (Category)(-(int)c);
                g = 1;
            }
            if (f && e < 0)
            {
                g = -1;
                e = -e;
            }
            // The absolute value of e becomes the dialog's starting apply count.
            FormatCells k = new FormatCells(b, e, f);
            // Raised so the control changes made by SelectSample do not trigger handlers; the
            // sample is then applied once, explicitly, after the counter drops back.
            k.updateDepth++;
            k.SelectSample(c, g);
            k.updateDepth--;
            k.ApplySelectedSample();
        }
        #region Accounting and Currency

        /// <summary>
        /// Fills the currency table from the installed cultures.
        /// </summary>
        private void InitializeCurrencyInfo()
        {
            // The tables are static, so only the first dialog in the process builds them.
            if (currencyInfo != null)
                return;
            currencyInfo = new SheetControl_GearControl.FormatInfo.CurrencyInfoDataTable();
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            culturesByLcid = new Dictionary<int, CultureInfo>(cultures.Length);

            System.Globalization.NumberFormatInfo w = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // Row with LCID -1 and an empty symbol: BuildCurrencySamples treats it as "no symbol"
            // and leaves the builder's culture unchanged.
            currencyInfo.AddCurrencyInfoRow(
                0, -1, "",
                System.Globalization.CultureInfo.CurrentCulture.EnglishName,
                StringTable.Get(209282), w.CurrencyPositivePattern, w.CurrencyNegativePattern, GetCurrencyNote(System.Globalization.CultureInfo.CurrentCulture)
            );
            // Second row carries the current culture's own LCID and symbol.
            currencyInfo.AddCurrencyInfoRow(
                1, System.Globalization.CultureInfo.CurrentCulture.LCID,
                w.CurrencySymbol, System.Globalization.CultureInfo.CurrentCulture.EnglishName, w.CurrencySymbol, w.CurrencyPositivePattern,
                w.CurrencyNegativePattern, GetCurrencyNote(System.Globalization.CultureInfo.CurrentCulture)
            );
            foreach (CultureInfo f in cultures)
            {
                // A culture whose LCID is already in the map is skipped, so each LCID yields at
                // most one row and one map entry.
                if (!culturesByLcid.ContainsKey(f.LCID))
                {
                    culturesByLcid.Add(f.LCID, f);
                    if (false == f.IsNeutralCulture)
                    {
                        // The display text joins the culture's symbol, a separator string from the
                        // table and the culture's English name.
                        currencyInfo.AddCurrencyInfoRow(
                            2, f.LCID,
                            f.NumberFormat.CurrencySymbol,
                            f.EnglishName,
                            f.NumberFormat.CurrencySymbol + StringTable.Get(209294) + f.EnglishName,
                            f.NumberFormat.CurrencyPositivePattern,
                            f.NumberFormat.CurrencyNegativePattern,
                            GetCurrencyNote(f)
                        );
                    }
                }
            }
            // DataTable.Copy clones schema and rows, so the locale table no longer changes when
            // currencyInfo changes.
            localeInfo = (SheetControl_GearControl.FormatInfo.CurrencyInfoDataTable)
            currencyInfo.Copy();
        }

        private string GetCurrencyNote(CultureInfo b)
        {
            return "";
        }

        /// <summary>
        /// Descriptions shown for each category.
        /// </summary>
        private static readonly string[] categoryDescriptions = new String[]
            {
                Resources.General_format_cells_have_no_s
              , (String.Format(Resources.
                         Number_is_used_for_general_dis, (String)(System.Environment
                    .NewLine)))
              , (String.Format((String)(Resources
                        .Currency_formats_are_used_for_), (String)(System.Environment.NewLine)))
              , Resources.Accounting_formats_line_up_cur
              , (String.Format(Resources
                     .Date_formats_display_date_and_, (String)(System.Environment.NewLine)))
              , (String.Format(Resources
                     .Time_formats_display_date_and_, (String)(System.Environment.NewLine)))
              , Resources.Percentage_formats_multiply_ce
              , ""
              , ""
              , (String.Format(Resources.
                         Text_format_cells_are_treated_
                    , (String)(System.Environment.NewLine)))
              , Resources.Type_the_number_format_code_us
            }
            /// <summary>
            /// SelectCategory indexes this array with the integer value of a Category, so its order
            /// has to follow the enum values; the two empty strings give those positions no
            /// description.
            /// </summary>
            ;

        /// <summary>
        /// Draws every second number and currency sample in red.
        /// </summary>
        private void TypeListBox_DrawItem(object b, ListBoxDrawItemEventArgs c)
        {
            // Only in the Number and Currency categories, rows at odd indices of the filtered view
            // are painted by hand.
            object category = ((BaseListBoxControl)categoryListBox).SelectedValue;
            if ((category.Equals(Category.Number) || category.Equals(Category.Currency)) && c.Index % 2 == 1)
            {
                // The background is drawn first, then the row's text from the view in red; Handled
                // stops the list from painting the item a second time.
                c.Appearance.DrawBackground(c.Cache, c.Bounds);
                string text = samples.GetSamplesTable().DefaultView[c.Index]
                [StringTable.Get(209302)].ToString();
                c.Graphics.DrawString(text, c.Appearance.Font,
                    Brushes.Red, c.Bounds.X, (float)c.Bounds.Y);
                c.Handled = true;
            }
        }

        #endregion Accounting and Currency
        #region Number

        /// <summary>
        /// Sets the decimal places, limited to the allowed range.
        /// </summary>
        private void SetDecimalPlaces(int b)
        {
        // Out-of-range input is clamped rather than rejected: -2 becomes 0 and 45 becomes
        // MaxDecimalPlaces (30).
        if ( b < 0 )
            b = 0;
        else
            if ( b > MaxDecimalPlaces )
                b = MaxDecimalPlaces;
        decimalPlacesSpinEdit.Value = (decimal)b;
        }

        /// <summary>
        /// Initializes the controls from the number format type of the active cell.
        /// </summary>
        private void InitializeFromFormatType(NumberFormatType b)
        {
            // Defaults come first: decimal places from the current culture's currency digits, the
            // currency editor on ID 1 and the locale on the current LCID; the Read methods below
            // overwrite them only when the code carries that information.
            decimalPlacesSpinEdit.EditValue = CultureInfo.CurrentCulture.NumberFormat.
                CurrencyDecimalDigits;
            currencySymbolLookUpEdit.EditValue = 1;
            localeLookUpEdit.EditValue = CultureInfo.CurrentCulture.LCID;
            // A General code needs no parsing and no custom sample, so the category is selected
            // directly.
            if (b == NumberFormatType.General)
            {
                RebuildSamples();
                SelectCategory(Category.General);
                return;
            }
            if (b == NumberFormatType.Number || b == NumberFormatType.Currency ||
                b == NumberFormatType.Percent || b == NumberFormatType.Scientific)
            {
                // Reads the thousands separator and decimal places from the code; for Currency the
                // symbol is read as well.
                ReadNumberOptions();
                if (b == NumberFormatType.Currency)
                    ReadCurrencySymbol();
            }
            else if (b == NumberFormatType.Date || b == NumberFormatType.Time ||
                b == NumberFormatType.DateTime)
            {
                // Date and time codes get one token replaced with another before the locale is
                // read and the code is stored as a custom sample.
                numberFormat = numberFormat.Replace(StringTable.Get(209318), StringTable.Get(209326));
                ReadLocale();
            }
            RebuildSamples();
            // The current code is added to the Custom category, so it stays selectable even when
            // no built sample produces exactly that code.
            samples.AddCustomSample(Category.Custom, numberFormat);
            SelectSampleForFormat();
        }

        /// <summary>
        /// Selects the sample that matches the current number format code.
        /// </summary>
        private void SelectSampleForFormat()
        {
            // When no sample matches the code, the selection made so far is left unchanged.
            SheetControl_GearControl.FormatInfo.SamplesRow sample = samples.FindSample(numberFormat);
            if (sample != null)
                SelectSample((Category)(sample.Category), sample.Seq);
        }

        /// <summary>
        /// Stuff the decimal places and "," into interface UI.
        /// </summary>
        private void ReadNumberOptions()
        {
            // A format code holds up to four sections split by ';'. The separator check looks only
            // at the first section, and decimal places are set only when there is a single section
            // or the first two agree: "#,##0.00;(#,##0.00)" gives 2 and 2, so 2 is set; "0.00;0.0"
            // gives 2 and 1, so the default stays.
            string[] b = numberFormat.Split(new char[] { ';' });
            thousandsSeparatorCheckEdit.Text = thousandsSeparatorCheckEdit.Text ?? "";
            thousandsSeparatorCheckEdit.Checked = b[0].Contains(CultureInfo.CurrentCulture.
                NumberFormat.NumberGroupSeparator);
            int c = CountDecimalPlaces(b[0]);
            if (b.Length == 1 || c == CountDecimalPlaces(b[1]))
            {
                SetDecimalPlaces(c);
            }
        }

        /// <summary>
        /// Stuff the currency symbol in to UI.
        /// </summary>
        private void ReadCurrencySymbol()
        {
            // Without a locale in the code a fixed filter expression selects the row; otherwise
            // the filter text ends with the parsed LCID.
            int? b = GetFormatLcid();
            SelectCurrency(
                b == null ? StringTable.Get(209384) : StringTable.Get(209332) + b.Value
            );
        }
        #endregion Number
        #region Currency and Accounting

        private void ReadLocale()
        {
            int? b = GetFormatLcid();
            // A code without a locale falls back to the current culture.
            localeLookUpEdit.EditValue = b == null ? CultureInfo.CurrentCulture.LCID : b.Value;
        }

        private int? GetFormatLcid()
        {
            // Finds the first opening marker and the first closing marker, takes the text from two
            // characters past the opening index up to the closing index, splits it on '-' and
            // parses the second part as hexadecimal. For example, text "x-1A" splits into "x" and
            // "1A", which gives 26.
            int b = numberFormat.IndexOf(StringTable.Get(209416));
            if (b != -1)
            {
                int c = numberFormat.IndexOf(StringTable.Get(209424));
                if (c != -1)
                {
                    b += 2;
                    string[] e = numberFormat.Substring(b, c - b).Split(new char[] { '-' });
                    // Text with no '-' or more than one yields null, as does a second part that is
                    // not valid hexadecimal.
                    if (e.Length == 2)
                    {
                        int f = 0;
                        if (int.TryParse(e[1], NumberStyles.HexNumber, null, out f))
                            return f;
                    }
                }
            }
            return null;
        }

        private void SelectCurrency(string b)
        {
            // The argument is a DataTable.Select filter expression; the first matching row wins,
            // and with no match the editor keeps its value.
            SheetControl_GearControl.FormatInfo.CurrencyInfoRow[] c = (SheetControl_GearControl.FormatInfo.CurrencyInfoRow[])
            currencyInfo.Select(b);
            if (c.Length > 0)
            {
                currencySymbolLookUpEdit.EditValue = c[0].ID;
            }
        }

        #endregion Currency and Accounting
        #region Date, Time, Scientific
        /// <summary>
        /// Selects category b and the sample at index c.
        /// </summary>
        private void SelectSample(Category b, int c)
        {
            // The category is set first so the view filter is in place before the index is used on
            // the filtered view.
            SelectCategory(b);
            if (b == Category.Custom)
            {
                // For Custom, the index is replaced by the row count of the whole samples table
                // minus one.
                c = samples.GetSamplesTable().Count - 1;
            }
            // A negative index selects the last row of the filtered view, for example index 4 when
            // the view holds 5 rows.
            if (c < 0)
            {
                c = samples.GetSamplesTable().DefaultView.Count - 1;
            }
            typeListBox.SelectedItem = samples.GetSamplesTable().DefaultView[c];
        }
        /// <summary>
        /// Shows the panels, samples and description of category b.
        /// </summary>
        private void SelectCategory(Category b)
        {
            ((BaseListBoxControl)categoryListBox).SelectedValue = b;
            // Panels are switched before the filter changes, so UpdatePanels can rebind the
            // display member first.
            UpdatePanels(b);
            // Custom uses its own filter expression; every other category uses a fixed expression
            // followed by the category's integer value.
            samples.GetSamplesTable().DefaultView.RowFilter = b == Category.Custom?
            StringTable.Get(209454) : StringTable.Get(209430) + (int)b;
            descriptionLabel.Text = categoryDescriptions[(int)b];
        }
        /// <summary>
        /// Counts the decimal places in a section of a number format code.
        /// </summary>
        private int CountDecimalPlaces(string b)
        {
            // Removes a bracketed span first: from the first opening marker through the first
            // closing marker, or, when no closing marker lies past index 0, everything from the
            // opening marker on. It then counts the run of '0' digits straight after the current
            // culture's decimal separator. With '.' as separator, "#,##0.000" gives 3, "0.0#"
            // gives 1 because '#' ends the run, and "#,##0" gives 0.
            int c = b.IndexOf(StringTable.Get(209452));
            int e = b.IndexOf(StringTable.Get(209458));
            if (c > -1)
            {
                if (e > 0)
                {
                    b = b.Remove(c, e - c + 1);
                }
                else
                {
                    b = b.Remove(c);
                }
            }

            int f = b.IndexOf(CultureInfo.CurrentCulture.NumberFormat.
                NumberDecimalSeparator);
            if (f == -1)
                return 0;

            // g stops at the first character that is not '0' or at the end of the string, so g - f
            // - 1 is the length of the zero run.
            int g = f + 1;
            for (; g < b.Length; g++)
            {
                if (b[g] == '\x30')
                    continue;
                break;
            }

            return g - f - 1;
        }

        #endregion Date, Time, Scientific
        #region Samples

        private void RebuildSamples()
        {
            // Suppresses handlers while every sample group is rebuilt.
            updateDepth++;
            BuildDecimalSamples();
            BuildOtherSamples();
            updateDepth--;
        }

        private void BuildOtherSamples()
        {
            BuildGeneralSamples();
            BuildFractionSamples();
            BuildDateTimeSamples();
            BuildTextSamples();
        }

        /// <summary>
        /// Rebuilds the samples that depend on the decimal places.
        /// </summary>
        private void BuildDecimalSamples()
        {
            // Number, currency/accounting, percentage and scientific are the groups that depend on
            // decimal places and the thousands separator, so option changes rebuild only these.
            updateDepth++;
            BuildNumberSamples();
            BuildCurrencySamples();
            BuildPercentageSamples();
            BuildScientificSamples();
            updateDepth--;
        }

        private void BuildGeneralSamples()
        {
            // General has a single fixed code.
            samples.SetSample(Category.General, StringTable.Get(209464));
        }

        private bool HasListedNegativePattern(CultureInfo b)
        {
            // Decides which two of the four number samples BuildNumberSamples adds for the given
            // culture.
            return listedNegativePatterns.Contains(b.NumberFormat.CurrencyNegativePattern);
        }

        private void BuildNumberSamples()
        {
            // The builder options come from the checkbox and spin edit before any sample is added,
            // so all four codes share one setting. The first two samples show a negative and a
            // positive value; the last pair depends on the culture's negative pattern.
            samples.ClearSamples(Category.Number);
            samples.SetNumberOptions(thousandsSeparatorCheckEdit.Checked, decimalPlacesSpinEdit.Value);
            samples.AddNumberSample(Category.Number, StringTable.Get(209482), StringTable.Get(209492), -samples.SampleValue);
            samples.AddNumberSample(Category.Number, StringTable.Get(209502), StringTable.Get(209530), samples.SampleValue);
            if (HasListedNegativePattern(CultureInfo.CurrentCulture))
            {
                samples.AddNumberSample(Category.Number, StringTable.Get(209540), StringTable.Get(209566), samples.SampleValue);
                samples.AddNumberSample(Category.Number, StringTable.Get(209580), StringTable.Get(209616), samples.SampleValue);
            }
            else
            {
                samples.AddNumberSample(Category.Number, StringTable.Get(209630), StringTable.Get(209640), -samples.SampleValue);
                samples.AddNumberSample(Category.Number, StringTable.Get(209650), StringTable.Get(209678), -samples.SampleValue);
            }
        }

        private SheetControl_GearControl.FormatInfo.CurrencyInfoRow GetSelectedCurrency()
        {
            SheetControl_GearControl.FormatInfo.CurrencyInfoRow c;
            try
            {
                // Unboxing throws when EditValue is null or not an int; the catch turns that into
                // null, and BuildCurrencySamples then stops.
                int b = (int)currencySymbolLookUpEdit.EditValue;
                c = currencyInfo.FindByID(b);
            }
            catch
            {
                c = null;
            }
            return c;
        }

        private SheetControl_GearControl.FormatInfo.CurrencyInfoRow GetSelectedLocale()
        {
            SheetControl_GearControl.FormatInfo.CurrencyInfoRow c;
            try
            {
                int b = (int)localeLookUpEdit.EditValue;
                // The filter ends with the LCID; indexing [0] throws when no row matches, and the
                // catch returns null.
                c = (SheetControl_GearControl.FormatInfo.CurrencyInfoRow)localeInfo.Select(StringTable.Get(209688) + b)[0];
            }
            catch
            {
                c = null;
            }
            return c;
        }

        private void BuildCurrencySamples()
        {
            // Accounting is cleared before the null check, so with no currency row the accounting
            // group stays empty while the currency group keeps its previous rows.
            samples.ClearSamples(Category.Accounting);
            SheetControl_GearControl.FormatInfo.CurrencyInfoRow b = GetSelectedCurrency();
            if (b == null)
                return;

            string c = "";
            // The LCID -1 row keeps an empty symbol and leaves the builder's culture as it was.
            if (b.LCID != -1)
            {
                CultureInfo e = culturesByLcid[b.LCID];
                samples.Culture = e;
                c = b.CurrencySymbol;
                // Rows with a DisplayOrder above 1 put both symbol and LCID into the symbol code
                // through a format template.
                if (b.DisplayOrder > 1)
                {
                    c = string.Format(StringTable.Get(209702), b.CurrencySymbol, b.LCID);
                }
            }
            // The negative pattern is mapped to a column first; [positive pattern, column] then
            // picks the accounting template, which is filled with {0} number code, {1} symbol code
            // and {2} accounting code.
            int negative = negativePatternMap[b.NegativePattern];
            string f = accountingFormats[accountingFormatIndex[b.PositivePattern, negative]];
            // The currency options are set before NumberCode and AccountingCode are read below.
            samples.SetCurrencyOptions(true, decimalPlacesSpinEdit.Value);
            string g = string.Format(f, samples.NumberCode, c, samples.AccountingCode);
            samples.SetSample(Category.Accounting, g);

            samples.ClearSamples(Category.Currency);
            // h and k are the positive and negative codes built with the symbol code; l and m are
            // the matching display strings built with the plain symbol and the display number.
            string h = string.Format(currencyPositiveFormats[b.PositivePattern], c, samples.NumberCode);
            string k = string.Format(currencyNegativeFormats[b.PositivePattern, negative], c, samples.NumberCode);
            string l = string.Format(currencyPositiveFormats[b.PositivePattern], b.CurrencySymbol, samples.DisplayNumber);
            string m = string.Format(currencyNegativeFormats[b.PositivePattern, negative], b.CurrencySymbol, samples.DisplayNumber);
            // The first two samples share the positive-only code, one with a negative value and
            // one with a positive value; the last two join positive and negative sections with two
            // different separators.
            samples.AddCurrencySample(Category.Currency, StringTable.Get(209730), h, l, -samples.SampleValue);
            samples.AddCurrencySample(Category.Currency, StringTable.Get(209740), h, l, samples.SampleValue);
            // When the negative section starts with a particular token, a suffix is appended to
            // the positive section before the sections are joined.
            if (k.StartsWith(StringTable.Get(209768)))
            {
                h += StringTable.Get(209774);
            }
            g = h + StringTable.Get(209782) + k;
            string o = l + StringTable.Get(209788) + m;
            samples.AddCurrencySample(Category.Currency, StringTable.Get(209794), g, o, -samples.SampleValue);
            samples.AddCurrencySample(Category.Currency, StringTable.Get(209804), h + StringTable.Get(209814) + k, o, -samples.SampleValue);
        }

        private void BuildDateTimeSamples()
        {
            // Both groups are cleared first, so with no locale row they stay empty.
            samples.ClearSamples(Category.Date);
            samples.ClearSamples(Category.Time);
            string b = "";
            string c = dateFormatCharacters;
            CultureInfo e = null;
            SheetControl_GearControl.FormatInfo.CurrencyInfoRow f = GetSelectedLocale();
            if (f == null)
                return;

            e = culturesByLcid[f.LCID];
            samples.Culture = e;
            // b is the locale prefix built from a template and the LCID; c is the allowed
            // character set extended with this locale's separators.
            b = string.Format(StringTable.Get(209830), e.LCID);
            c = c + e.DateTimeFormat.DateSeparator + e.DateTimeFormat.TimeSeparator;
            // The short and long date and time patterns are added, without a prefix, only when the
            // selected locale is the current culture.
            if (e.LCID == CultureInfo.CurrentCulture.LCID)
            {
                samples.AddDateSample(Category.Date, StringTable.Get(209852), e.DateTimeFormat.ShortDatePattern);
                samples.AddDateSample(Category.Date, StringTable.Get(209858), e.DateTimeFormat.LongDatePattern);
                samples.AddDateSample(Category.Time, StringTable.Get(209864), CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                samples.AddDateSample(Category.Time, StringTable.Get(209870), CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
            }
            // Replacements are registered, then month-day, year-month, short, long and general
            // patterns are collected and duplicates removed before the result is turned into date
            // samples.
            DatePatternBuilder g = new DatePatternBuilder(e);
            g.AddReplacement(StringTable.Get(209876), StringTable.Get(209882), "");
            g.AddReplacement(StringTable.Get(209888), StringTable.Get(209894), StringTable.Get(209900));
            g.AddReplacement(StringTable.Get(209908), StringTable.Get(209914), StringTable.Get(209920));
            g.AddReplacement(StringTable.Get(209932), StringTable.Get(209940), StringTable.Get(209948));
            g.AddReplacement(StringTable.Get(209956), StringTable.Get(209964), StringTable.Get(209972));
            g.GetPatterns().AddRange(e.DateTimeFormat.GetAllDateTimePatterns('M'));
            g.GetPatterns().AddRange(e.DateTimeFormat.GetAllDateTimePatterns('Y'));
            g.GetPatterns().AddRange(e.DateTimeFormat.GetAllDateTimePatterns('d'));
            g.GetPatterns().AddRange(e.DateTimeFormat.GetAllDateTimePatterns('D'));
            g.GetPatterns().AddRange(e.DateTimeFormat.GetAllDateTimePatterns('g'));
            g.RemoveDuplicates();
            g.SetPatterns(g.GetPatterns().ToArray());
            AddDatePatterns(Category.Date, g.GetResult(), c, b);
            // Short and long time patterns are added as they come from the culture, each through
            // the same prefix check.
            AddDatePatterns(Category.Time, e.DateTimeFormat.GetAllDateTimePatterns('t'), c, b);
            AddDatePatterns(Category.Time, e.DateTimeFormat.GetAllDateTimePatterns('T'), c, b);
        }

        /// <summary>
        /// Adds the patterns c; patterns with characters outside e get the locale prefix f.
        /// </summary>
        private void AddDatePatterns(Category b, string[] c, string e, string f)
        {
            // A pattern gets the prefix only if it has a character outside the allowed set: with
            // the set "dMy/", "d/M/yyyy" gets none and "dd MMM" gets one because of the space.
            foreach (string g in c)
            {
                string h = "";
                if (HasOtherCharacters(g, e))
                {
                    h = f;
                }
                samples.AddDateSample(b, h, g);
            }
        }

        private bool HasOtherCharacters(string b, string c)
        {
            // Returns at the first character not in c; an empty pattern returns false.
            foreach (char e in b)
            {
                if (c.IndexOf(e) == -1)
                    return true;
            }
            return false;
        }

        private void BuildPercentageSamples()
        {
            // Built as prefix, then the decimal separator and one digit token per decimal place,
            // then suffix; with 0 places the separator is left out, so 2 places give prefix +
            // separator + two tokens + suffix.
            samples.ClearSamples(Category.Percentage);
            StringBuilder b = new StringBuilder();
            b.Append(StringTable.Get(209984));
            if (decimalPlacesSpinEdit.Value > new decimal(0))
            {
                b.Append(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                for (int c = 0; (decimal)c < decimalPlacesSpinEdit.Value; c++)
                {
                    b.Append(StringTable.Get(209990));
                }
            }
            b.Append(StringTable.Get(209996));
            samples.SetSample(Category.Percentage, b.ToString());
        }

        private void BuildFractionSamples()
        {
            samples.ClearSamples(Category.Fraction);
            // Seven fixed fraction codes, each paired with a resource caption.
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210002), Resources.Up_to_one_digit_1_4);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210016), Resources.Up_to_two_digits_21_25);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210034), Resources.Up_to_three_digits_312_943);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210056), Resources.As_halves_1_2);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210070), Resources.As_quarters_2_4);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210084), Resources.As_eights_4_8);
            samples.AddFractionSample(Category.Fraction, StringTable.Get(210098), Resources.As_sixteenths_8_16);
        }

        private void BuildScientificSamples()
        {
            // Unlike the percentage code, the decimal separator is appended even at 0 places.
            samples.ClearSamples(Category.Scientific);
            StringBuilder b = new StringBuilder();
            b.Append(StringTable.Get(210114));
            b.Append(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            for (int c = 0; (decimal)c < decimalPlacesSpinEdit.Value; c++)
            {
                b.Append(StringTable.Get(210120));
            }
            b.Append(StringTable.Get(210126));
            samples.SetSample(Category.Scientific, b.ToString());
        }

        private void BuildTextSamples()
        {
            samples.SetSample(Category.Text, StringTable.Get(210138));
        }

        private void DecimalPlaces_EditValueChanged(object b, System.EventArgs c)
        {
            // Each option handler follows the same steps: guard, remember the type index, rebuild
            // only the affected samples, restore the index that the rebuild may have moved, apply,
            // release.
            if (updateDepth > 0)
                return;
            updateDepth++;
            int e = typeListBox.SelectedIndex;
            BuildDecimalSamples();
            // Setting the index fires SelectedIndexChanged again; the raised counter makes that
            // call return at once.
            typeListBox.SelectedIndex = e;
            ApplySelectedSample();
            updateDepth--;
        }

        private void ThousandsSeparator_EditValueChanged(object b, System.EventArgs c)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            int e = typeListBox.SelectedIndex;
            BuildDecimalSamples();
            typeListBox.SelectedIndex = e;
            ApplySelectedSample();
            updateDepth--;
        }

        private void CurrencySymbol_EditValueChanged(object b, System.EventArgs c)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            int e = typeListBox.SelectedIndex;
            // Only currency and accounting samples depend on the currency symbol.
            BuildCurrencySamples();
            typeListBox.SelectedIndex = e;
            ApplySelectedSample();
            updateDepth--;
        }

        private void Locale_EditValueChanged(object b, System.EventArgs c)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            int e = typeListBox.SelectedIndex;
            // Only date and time samples depend on the locale.
            BuildDateTimeSamples();
            typeListBox.SelectedIndex = e;
            ApplySelectedSample();
            updateDepth--;
        }

        private void TypeListBox_SelectedIndexChanged(object b, System.EventArgs c)
        {
            // Ignores selection changes made by code while the counter is raised.
            if (updateDepth > 0)
                return;
            ApplySelectedSample();
        }

        /// <summary>
        /// Applies the format code of the selected sample.
        /// </summary>
        private void ApplySelectedSample()
        {
            // With nothing selected, the cells and the code text box stay as they are.
            if (typeListBox.SelectedItem == null)
                return;
            // The selected item is a row view of the samples table; one column supplies the format
            // code and another the color.
            System.Data.DataRow row = (typeListBox.SelectedItem as System.Data.DataRowView).Row;
            // On a rejected code ApplyNumberFormat keeps numberFormat, so the text box then shows
            // the previously applied code.
            ApplyNumberFormat(row[StringTable.Get(210144)].ToString());
            SetSampleColor(row[StringTable.Get(210170)].ToString());
            formatCodeTextEdit.EditValue = numberFormat;
        }

        private void CategoryListBox_SelectedValueChanged(object b, System.EventArgs c)
        {
            if (updateDepth > 0)
                return;
            updateDepth++;
            // The current row is remembered, the category switched, and the same row looked up in
            // the new filtered view; when it is not there the first row is selected.
            System.Data.DataRowView e = (System.Data.DataRowView)typeListBox.SelectedItem;
            SelectCategory((Category)((BaseListBoxControl)categoryListBox).SelectedValue);
            int f = typeListBox.FindItem(e);
            if (f < 0)
                f = 0;
            typeListBox.SelectedIndex = f;
            ApplySelectedSample();
            updateDepth--;
        }

        /// <summary>
        /// Returns the color name in front of a format code, or null.
        /// </summary>
        private string GetColorName(string b)
        {
            // Requires the marker as the first character and returns the text between index 1 and
            // the first ']': with ']' at index 4, the characters at 1 to 3 are returned. Without a
            // ']' the result is null.
            if (!b.StartsWith(StringTable.Get(210192)))
                return null;
            for (int c = 1; c < b.Length; c++)
            {
                if (b[c] == ']')
                    return b.Substring(1, c - 1);
            }
            return null;
        }

        /// <summary>
        /// Returns the format code without the color in front of it.
        /// </summary>
        private string StripColor(string b)
        {
            // Drops everything up to and including the first ']'; a code without the marker or
            // without a ']' is returned unchanged.
            if (!b.StartsWith(StringTable.Get(210198)))
                return b;
            int c = b.IndexOf(']');
            if (c == -1)
                return b;
            return b.Substring(c + 1);
        }

        private Color? GetFormatColor(string b)
        {
            string c = GetColorName(b);
            if (c == null)
                return null;
            try
            {
                // Enum.Parse is case-sensitive here, and a name that is not a KnownColor throws
                // ArgumentException, which becomes null.
                return Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), c));
            }
            catch
            {
                return null;
            }
        }

        private void SetSampleColor(string b)
        {
        }

        #endregion Samples

        /// <summary>
        /// This enable the right panels for controlling number decimal places, negative number colors, accounting&currency
        /// symbol and date time format.
        /// </summary>
        private void UpdatePanels(Category b)
        {
            // Flags: c decimal places, e thousands separator, f currency symbol, g locale, h type
            // label, k format code box, l type list. Accounting, Percentage and Scientific leave
            // the label text as it was and hide the type list; General, Text and other categories
            // hide every option.
            bool c = false;
            bool e = false;
            bool f = false;
            bool g = false;
            bool h = false;
            bool k = false;
            bool l = false;
            // m is the type list's display member; only Custom switches it to another column.
            string m = StringTable.Get(210204);
            switch (b)
            {
                case Category.Custom:
                    l = k = h = true;
                    typeLabel.Text = Resources._Type;
                    m = StringTable.Get(210220);
                    break;
                case Category.Number:
                    c = e = h = l = true;
                    typeLabel.Text = Resources._Negative_numbers;
                    break;
                case Category.Date:
                case Category.Time:
                    g = l = h = true;
                    typeLabel.Text = Resources._Type;
                    break;
                case Category.Currency:
                    c = f = l = h = true;
                    typeLabel.Text = Resources._Negative_numbers;
                    break;
                case Category.Accounting:
                    c = f = true;
                    break;
                case Category.Fraction:
                    h = l = true;
                    typeLabel.Text = Resources._Type;
                    break;
                case Category.Percentage:
                case Category.Scientific:
                    c = true;
                    break;
                default:
                    break;
                }
            // Rebinding and refreshing happen only when the member actually changes.
            if (typeListBox.DisplayMember != m)
            {
                typeListBox.DisplayMember = m;
                typeListBox.ValueMember = m;
                typeListBox.Refresh();
            }
            // Layout is suspended so that all visibility changes cause a single layout pass.
            optionsLayoutPanel.SuspendLayout();
            decimalPlacesPanel.Visible = c;
            thousandsSeparatorPanel.Visible = e;
            currencySymbolPanel.Visible = f;
            typeLabel.Visible = h;
            typeListBox.Visible = l;
            formatCodeTextEdit.Visible = k;
            localePanel.Visible = g;
            optionsLayoutPanel.ResumeLayout();
        }
        /// <summary>
        /// This warns the user the decimal places & format code restriction at OK_Click.
        /// </summary>
        private void FormatCells_FormClosing(object b, FormClosingEventArgs c)
        {
            // Checks run only when the dialog closes with a result other than Cancel. Too many
            // decimal places keep it open with a message; a code typed by hand is then applied,
            // and if the range rejects it the dialog also stays open.
            if (DialogResult != DialogResult.Cancel)
            {
                if ( decimalPlacesSpinEdit.Value > MaxDecimalPlaces)
                {
                    RuntimeUserMessage.DisplayErrorMessage(this, Resources.
            Number_of_decimal_places_has_t);
                    c.Cancel = true;
                    return;
                }

                if (formatCodeTextEdit.Text != this.numberFormat && false ==
                    ApplyNumberFormat(formatCodeTextEdit.Text))
                {
                    c.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Number of times a number format was applied.
        /// </summary>
        public int ApplyFormatCount { get { return applyFormatCount; } }

        /// <summary>
        /// Applies number format code <paramref name="b"/> on the selected cell(s).
        /// </summary>
        private bool ApplyNumberFormat(string b)
        {
            // An unchanged code is not rewritten and counts as success.
            if (this.numberFormat != b)
            {
                // The view lock is taken before the write and released in finally, on success and
                // on exception alike.
                this.workbookView.GetLock();
                try
                {
                    applyFormatCount++;
                    // The code goes to the whole range selection, not only to the active cell.
                    this.workbookView.RangeSelection.NumberFormat = b;
                    // Updated only after the range has accepted the code.
                    this.numberFormat = b;
                }
                catch (Exception x)
                {
                    // The exception text is shown to the user and false tells the caller to keep
                    // the dialog open.
                    MessageBox.Show(x.Message);
                    return false;
                }
                finally
                {
                    this.workbookView.ReleaseLock();
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the format code of a given cell range and returns the corresponding category
        /// </summary>
        internal static Category GetCategory(IRange b)
        {
            // Uses the top-left cell's format type. None counts as General, Time and DateTime both
            // map to Time, a Currency code that contains a certain token counts as Accounting, and
            // any other type maps to Custom.
            switch (b[0, 0].NumberFormatType)
           {
            case NumberFormatType.None:
            case NumberFormatType.General:
            return Category.General;
            case NumberFormatType.Number:
            return Category.Number;
            case NumberFormatType.Currency:
            if (b.NumberFormat.Contains(StringTable.Get(210246)))
            return Category.Accounting;
            return Category.Currency;
            case NumberFormatType.Date:
            return Category.Date;
            case NumberFormatType.Time:
            case NumberFormatType.DateTime:
            return Category.Time;
            case NumberFormatType.Fraction:
            return Category.Fraction;
            case NumberFormatType.Text:
            return Category.Text;
            case NumberFormatType.Percent:
            return Category.Percentage;
            case NumberFormatType.Scientific:
            return Category.Scientific;
            default: return Category.Custom;
            }
        }

        private void ShowDecimalPlacesError()
            {
            // Marks the spin edit with the decimal-places message through the error provider.
            errorProvider.SetError(decimalPlacesSpinEdit,
                Resources.
            Number_of_decimal_places_has_t);
            }
        private void DecimalPlaces_EditValueChanging(object b, DevExpress.XtraEditors.Controls.ChangingEventArgs c)
            {
            // The error is cleared on every change. A null value passes, text longer than two
            // characters is rejected, and a value that parses outside 0 to MaxDecimalPlaces keeps
            // the change but shows the error: "45" is accepted and flagged, while "100" is
            // refused.
            errorProvider.SetError(decimalPlacesSpinEdit,
            "");
            if (c.NewValue == null)
                {
                return;
                }
            if (c.NewValue.ToString().Length > 2)
                {
                c.Cancel = true;
                return;
                }
            decimal d;
            if (decimal.TryParse(c.NewValue.ToString(), out d) &&
                (d < new decimal(0) || d > new decimal(MaxDecimalPlaces)))
                {
                ShowDecimalPlacesError();
                }
            }
        private void DecimalPlaces_Validating(object b, System.ComponentModel.CancelEventArgs c)
            {
            }

        /// <summary>
        /// Closing with OK still runs FormatCells_FormClosing, so its checks apply to a
        /// double-click as well.
        /// </summary>
        private void TypeListBox_DoubleClick(object b, System.EventArgs c)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        private void FormatCells_Load(object b, System.EventArgs c)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when one exists, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every control, applies its resources from the form's resource manager and wires
        /// the handlers, so it must run before any other member touches a control. The spin edit is
        /// limited to two characters and a maximum of MaxDecimalPlaces, and the samples, grid,
        /// currency and locale binding sources all point at data members of formatInfo.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager b = new System.ComponentModel.ComponentResourceManager(
            typeof(FormatCells));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.categoryListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.sampleGroupBox = new System.Windows.Forms.GroupBox();
            this.sampleTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.decimalPlacesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.thousandsSeparatorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.decimalPlacesLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.samplesBindingSource = new System.Windows.Forms.BindingSource();
            this.formatInfo = new SheetControl_GearControl.FormatInfo();
            this.formatCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencySymbolPanel = new System.Windows.Forms.Panel();
            this.currencySymbolLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyInfoBindingSource = new System.Windows.Forms.BindingSource();
            this.currencySymbolLabel = new DevExpress.XtraEditors.LabelControl();
            this.thousandsSeparatorPanel = new System.Windows.Forms.Panel();
            this.decimalPlacesPanel = new System.Windows.Forms.Panel();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridBindingSource = new System.Windows.Forms.BindingSource();
            this.optionsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.localePanel = new System.Windows.Forms.Panel();
            this.localeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.localeBindingSource = new System.Windows.Forms.BindingSource();
            this.localeLabel = new DevExpress.XtraEditors.LabelControl();
            this.topPanel = new System.Windows.Forms.Panel();
            this.categoryPanel = new System.Windows.Forms.Panel();
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)categoryListBox).BeginInit();
            sampleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sampleTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)decimalPlacesSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)thousandsSeparatorCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)typeListBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)samplesBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)formatInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)formatCodeTextEdit.Properties).BeginInit();
            currencySymbolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)currencySymbolLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currencyInfoBindingSource).BeginInit();
            thousandsSeparatorPanel.SuspendLayout();
            decimalPlacesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridBindingSource).BeginInit();
            this.optionsLayoutPanel.SuspendLayout();
            this.localePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)localeLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)localeBindingSource).BeginInit();
            this.categoryPanel.SuspendLayout();
            this.descriptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            this.SuspendLayout();
            // cancelButton
            b.ApplyResources(cancelButton, StringTable.Get(210252));
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = StringTable.Get(210274);
            // okButton
            b.ApplyResources(okButton, StringTable.Get(210296));
            okButton.DialogResult = DialogResult.OK;
            okButton.Name = StringTable.Get(210310);
            // buttonPanel
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            b.ApplyResources(buttonPanel, StringTable.Get(210324));
            buttonPanel.Name = StringTable.Get(210340);
            // categoryListBox
            b.ApplyResources(categoryListBox, StringTable.Get(210356));
            categoryListBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.
            Style3D;
            categoryListBox.LookAndFeel.UseDefaultLookAndFeel = false;
            categoryListBox.Name = StringTable.Get(210382);
            categoryListBox.SelectedValueChanged += new System.EventHandler(CategoryListBox_SelectedValueChanged);
            // categoryLabel
            b.ApplyResources(categoryLabel, StringTable.Get(210408));
            categoryLabel.Name = StringTable.Get(210438);
            // sampleGroupBox
            sampleGroupBox.Controls.Add(sampleTextEdit);
            b.ApplyResources(sampleGroupBox, StringTable.Get(210468));
            sampleGroupBox.Name = StringTable.Get(210490);
            sampleGroupBox.TabStop = false;
            // sampleTextEdit
            b.ApplyResources(sampleTextEdit, StringTable.Get(210512));
            sampleTextEdit.Name = StringTable.Get(210534);
            sampleTextEdit.Properties.ReadOnly = true;
            sampleTextEdit.TabStop = false;
            // decimalPlacesSpinEdit
            b.ApplyResources(decimalPlacesSpinEdit, StringTable.Get(210556));
            decimalPlacesSpinEdit.Name = StringTable.Get(210592);
            decimalPlacesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.
            Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()
                    }
            );
            decimalPlacesSpinEdit.Properties.EditValueChangedFiringMode = DevExpress
                .XtraEditors.Controls.EditValueChangedFiringMode.Default;
            decimalPlacesSpinEdit.Properties.IsFloatValue = false;
            decimalPlacesSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.
            LookAndFeelStyle.Style3D;
            decimalPlacesSpinEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            decimalPlacesSpinEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.
            Mask.AutoCompleteType)(b.GetObject(StringTable.Get(210628))));
            decimalPlacesSpinEdit.Properties.Mask.BeepOnError = ((bool)(b.GetObject(StringTable.Get(210722))));
            decimalPlacesSpinEdit.Properties.Mask.EditMask = b.GetString(StringTable.Get(210814));
            decimalPlacesSpinEdit.Properties.Mask.ShowPlaceHolders = ((bool)(b.GetObject(StringTable.Get(210900))));
            decimalPlacesSpinEdit.Properties.MaxLength = 2;
            decimalPlacesSpinEdit.Properties.MaxValue = new decimal(new int[] {
                    MaxDecimalPlaces,
                    0,
                    0,
                    0
                }
            );
            decimalPlacesSpinEdit.EditValueChanged += new System.EventHandler(this.DecimalPlaces_EditValueChanged
            );
            decimalPlacesSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.
            ChangingEventHandler(DecimalPlaces_EditValueChanging);
            decimalPlacesSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(
            DecimalPlaces_Validating);
            // thousandsSeparatorCheckEdit
            b.ApplyResources(thousandsSeparatorCheckEdit, StringTable.Get(211002));
            thousandsSeparatorCheckEdit.Name = StringTable.Get(211044);
            thousandsSeparatorCheckEdit.Properties.Caption = b.GetString(StringTable.Get(211086));
            thousandsSeparatorCheckEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.
            Style3D;
            thousandsSeparatorCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            thousandsSeparatorCheckEdit.EditValueChanged += new System.EventHandler(this.ThousandsSeparator_EditValueChanged
            );
            // decimalPlacesLabel
            b.ApplyResources(decimalPlacesLabel, StringTable.Get(211166));
            decimalPlacesLabel.Name = StringTable.Get(211196);
            // typeLabel
            b.ApplyResources(typeLabel, StringTable.Get(211226));
            typeLabel.Name = StringTable.Get(211260);
            // typeListBox
            typeListBox.DataSource = samplesBindingSource;
            typeListBox.DisplayMember = StringTable.Get(211294);
            b.ApplyResources(typeListBox, StringTable.Get(211310));
            typeListBox.Items.AddRange(new object[] {
                    b.GetString(StringTable.Get(211334))}
            );
            typeListBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.
            Style3D;
            typeListBox.LookAndFeel.UseDefaultLookAndFeel = false;
            typeListBox.Name = StringTable.Get(211370);
            typeListBox.ValueMember = StringTable.Get(211394);
            typeListBox.SelectedIndexChanged += new System.EventHandler(TypeListBox_SelectedIndexChanged);
            typeListBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(TypeListBox_DrawItem);
            typeListBox.DoubleClick += new System.EventHandler(TypeListBox_DoubleClick);
            // samplesBindingSource
            this.samplesBindingSource.DataMember = StringTable.Get(211410);
            this.samplesBindingSource.DataSource = this.formatInfo;
            this.samplesBindingSource.Sort = StringTable.Get(211428);
            // formatInfo
            this.formatInfo.DataSetName = StringTable.Get(211456);
            this.formatInfo.Locale = new System.Globalization.CultureInfo(StringTable.Get(211480));
            this.formatInfo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // formatCodeTextEdit
            b.ApplyResources(formatCodeTextEdit, StringTable.Get(211494));
            formatCodeTextEdit.Name = StringTable.Get(211528);
            formatCodeTextEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.
            LookAndFeelStyle.Style3D;
            formatCodeTextEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // currencySymbolPanel
            this.currencySymbolPanel.Controls.Add(currencySymbolLookUpEdit);
            this.currencySymbolPanel.Controls.Add(currencySymbolLabel);
            b.ApplyResources(this.currencySymbolPanel, StringTable.Get(211562));
            this.currencySymbolPanel.Name = StringTable.Get(211588);
            // currencySymbolLookUpEdit
            b.ApplyResources(currencySymbolLookUpEdit, StringTable.Get(211614));
            currencySymbolLookUpEdit.Name = StringTable.Get(211640);
            currencySymbolLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.
            Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        (
                            (DevExpress.XtraEditors.Controls.ButtonPredefines)(b.GetObject(StringTable.Get(211666)))
                        )
                    )
                }
            );
            currencySymbolLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.
            Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(211730)), b.GetString(StringTable.Get(211794)),
                        ((int)(b.GetObject(StringTable.Get(211860)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(211926)))),
                        b.GetString(StringTable.Get(211992)),
                        ((bool)(b.GetObject(StringTable.Get(212058)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(212124))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(212190)), b.GetString(StringTable.Get(212256)),
                        ((int)(b.GetObject(StringTable.Get(212322)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(212388)))),
                        b.GetString(StringTable.Get(212456)),
                        ((bool)(b.GetObject(StringTable.Get(212524)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(212592))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(212660)), b.GetString(StringTable.Get(212728)),
                        ((int)(b.GetObject(StringTable.Get(212796)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(212864)))),
                        b.GetString(StringTable.Get(212932)),
                        ((bool)(b.GetObject(StringTable.Get(213000)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(213068))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(213136)), b.GetString(StringTable.Get(213204)),
                        ((int)(b.GetObject(StringTable.Get(213272)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(213340)))),
                        b.GetString(StringTable.Get(213408)),
                        ((bool)(b.GetObject(StringTable.Get(213476)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(213544)))))
                }
            );
            currencySymbolLookUpEdit.Properties.DataSource = this.currencyInfoBindingSource;
            currencySymbolLookUpEdit.Properties.DisplayMember = StringTable.Get(213612);
            currencySymbolLookUpEdit.Properties.DropDownRows = 20;
            currencySymbolLookUpEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.
            LookAndFeelStyle.Style3D;
            currencySymbolLookUpEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            currencySymbolLookUpEdit.Properties.NullText = b.GetString(StringTable.Get(213654));
            currencySymbolLookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.
            SearchMode.OnlyInPopup;
            currencySymbolLookUpEdit.Properties.ShowHeader = false;
            currencySymbolLookUpEdit.Properties.ValueMember = StringTable.Get(213720);
            currencySymbolLookUpEdit.EditValueChanged += new System.EventHandler(CurrencySymbol_EditValueChanged);
            // currencyInfoBindingSource
            this.currencyInfoBindingSource.DataMember = StringTable.Get(213728);
            this.currencyInfoBindingSource.DataSource = this.formatInfo;
            this.currencyInfoBindingSource.Filter = "";
            // currencySymbolLabel
            b.ApplyResources(currencySymbolLabel, StringTable.Get(213756));
            this.currencySymbolLabel.Name = StringTable.Get(213786);
            // thousandsSeparatorPanel
            this.thousandsSeparatorPanel.Controls.Add(this.thousandsSeparatorCheckEdit);
            b.ApplyResources(this.thousandsSeparatorPanel, StringTable.Get(213816));
            this.thousandsSeparatorPanel.Name = StringTable.Get(213844);
            // decimalPlacesPanel
            this.decimalPlacesPanel.Controls.Add(this.decimalPlacesSpinEdit);
            this.decimalPlacesPanel.Controls.Add(this.decimalPlacesLabel);
            b.ApplyResources(this.decimalPlacesPanel, StringTable.Get(213872));
            this.decimalPlacesPanel.Name = StringTable.Get(213900);
            // gridView
            this.gridView.Appearance.EvenRow.BackColor = ((
            System.Drawing.Color)(b.GetObject(StringTable.Get(213928))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(
                b.GetObject(StringTable.Get(214000))));
            this.gridView.Appearance.OddRow.GradientMode = ((
            System.Drawing.Drawing2D.LinearGradientMode)(b.GetObject(StringTable.Get(214070))));
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
                    {
                        this.gridColumn1, this.gridColumn2, this.gridColumn3
                    }
            );
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = StringTable.Get(214146);
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.PaintStyleName = StringTable.Get(214160);
            this.gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.
            ScrollVisibility.Always;
            // gridColumn1
            b.ApplyResources(this.gridColumn1, StringTable.Get(214178));
            this.gridColumn1.FieldName = StringTable.Get(214204);
            this.gridColumn1.Name = StringTable.Get(214220);
            // gridColumn2
            b.ApplyResources(this.gridColumn2, StringTable.Get(214246));
            this.gridColumn2.FieldName = StringTable.Get(214272);
            this.gridColumn2.Name = StringTable.Get(214288);
            // gridColumn3
            b.ApplyResources(this.gridColumn3, StringTable.Get(214314));
            this.gridColumn3.FieldName = StringTable.Get(214340);
            this.gridColumn3.Name = StringTable.Get(214348);
            // gridControl
            this.gridControl.DataSource = this.gridBindingSource;
            b.ApplyResources(this.gridControl, StringTable.Get(214374));
            this.gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.
            Office2003;
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = StringTable.Get(214400);
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.
                Base.BaseView[] {
                        this.gridView
                    }
            );
            // gridBindingSource
            this.gridBindingSource.DataMember = StringTable.Get(214426);
            this.gridBindingSource.DataSource = this.formatInfo;
            this.gridBindingSource.Sort = StringTable.Get(214444);
            // optionsLayoutPanel
            b.ApplyResources(this.optionsLayoutPanel, StringTable.Get(214472));
            this.optionsLayoutPanel.Controls.Add(typeListBox, 0, 7);
            this.optionsLayoutPanel.Controls.Add(sampleGroupBox, 0, 1);
            this.optionsLayoutPanel.Controls.Add(decimalPlacesPanel, 0, 2);
            this.optionsLayoutPanel.Controls.Add(thousandsSeparatorPanel, 0, 3);
            this.optionsLayoutPanel.Controls.Add(currencySymbolPanel, 0, 4);
            this.optionsLayoutPanel.Controls.Add(formatCodeTextEdit, 0, 6);
            this.optionsLayoutPanel.Controls.Add(localePanel, 0, 8);
            this.optionsLayoutPanel.Controls.Add(typeLabel, 0, 5);
            this.optionsLayoutPanel.Controls.Add(topPanel, 0, 0);
            this.optionsLayoutPanel.Name = StringTable.Get(214510);
            // localePanel
            this.localePanel.Controls.Add(localeLookUpEdit);
            this.localePanel.Controls.Add(localeLabel);
            b.ApplyResources(this.localePanel, StringTable.Get(214548));
            this.localePanel.Name = StringTable.Get(214570);
            // localeLookUpEdit
            b.ApplyResources(localeLookUpEdit, StringTable.Get(214592));
            localeLookUpEdit.Name = StringTable.Get(214614);
            localeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.
            Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        (
                            (DevExpress.XtraEditors.Controls.ButtonPredefines)(b.GetObject(StringTable.Get(214636)))
                        )
                    )
                }
            );
            localeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.
            Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(214696)), b.GetString(StringTable.Get(214756)),
                        ((int)(b.GetObject(StringTable.Get(214818)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(214880)))),
                        b.GetString(StringTable.Get(214942)),
                        ((bool)(b.GetObject(StringTable.Get(215004)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(215066))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(215128)), b.GetString(StringTable.Get(215190)),
                        ((int)(b.GetObject(StringTable.Get(215252)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(215314)))),
                        b.GetString(StringTable.Get(215378)),
                        ((bool)(b.GetObject(StringTable.Get(215442)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(215506))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(215570)), b.GetString(StringTable.Get(215634)),
                        ((int)(b.GetObject(StringTable.Get(215698)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(215762)))),
                        b.GetString(StringTable.Get(215826)),
                        ((bool)(b.GetObject(StringTable.Get(215890)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(215954))))),
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                        b.GetString(StringTable.Get(216018)), b.GetString(StringTable.Get(216082)),
                        ((int)(b.GetObject(StringTable.Get(216146)))),
                        ((DevExpress.Utils.FormatType)(b.GetObject(StringTable.Get(216210)))),
                        b.GetString(StringTable.Get(216274)),
                        ((bool)(b.GetObject(StringTable.Get(216338)))),
                        ((DevExpress.Utils.HorzAlignment)(b.GetObject(StringTable.Get(216402)))))
                }
            );
            localeLookUpEdit.Properties.DataSource = this.localeBindingSource;
            localeLookUpEdit.Properties.DisplayMember = StringTable.Get(216466);
            localeLookUpEdit.Properties.DropDownRows = 20;
            localeLookUpEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.
            Style3D;
            localeLookUpEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            localeLookUpEdit.Properties.NullText = b.GetString(StringTable.Get(216478));
            localeLookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.
            SearchMode.OnlyInPopup;
            localeLookUpEdit.Properties.ShowHeader = false;
            localeLookUpEdit.Properties.ValueMember = StringTable.Get(216540);
            localeLookUpEdit.EditValueChanged += new System.EventHandler(Locale_EditValueChanged);
            // localeBindingSource
            this.localeBindingSource.DataMember = StringTable.Get(216552);
            this.localeBindingSource.DataSource = this.formatInfo;
            this.localeBindingSource.Filter = StringTable.Get(216580);
            // localeLabel
            b.ApplyResources(localeLabel, StringTable.Get(216612));
            localeLabel.Name = StringTable.Get(216642);
            // topPanel
            b.ApplyResources(this.topPanel, StringTable.Get(216672));
            this.topPanel.Name = StringTable.Get(216688);
            // categoryPanel
            this.categoryPanel.Controls.Add(categoryListBox);
            this.categoryPanel.Controls.Add(categoryLabel);
            b.ApplyResources(this.categoryPanel, StringTable.Get(216704));
            this.categoryPanel.Name = StringTable.Get(216722);
            // descriptionPanel
            this.descriptionPanel.Controls.Add(this.descriptionLabel);
            b.ApplyResources(this.descriptionPanel, StringTable.Get(216740));
            this.descriptionPanel.Name = StringTable.Get(216756);
            // descriptionLabel
            b.ApplyResources(this.descriptionLabel, StringTable.Get(216772));
            this.descriptionLabel.Name = StringTable.Get(216804);
            // errorProvider
            this.errorProvider.ContainerControl = this;
            // FormatCells
            AcceptButton = okButton;
            b.ApplyResources(this, StringTable.Get(216836));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancelButton;
            this.Controls.Add(this.optionsLayoutPanel);
            this.Controls.Add(this.categoryPanel);
            this.Controls.Add(this.descriptionPanel);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.buttonPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = StringTable.Get(216850);
            ShowIcon = false;
            ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(
            FormatCells_FormClosing);
            this.Load += new System.EventHandler(FormatCells_Load);
            buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)categoryListBox).EndInit();
            sampleGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sampleTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)decimalPlacesSpinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)thousandsSeparatorCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)typeListBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)samplesBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)formatInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)formatCodeTextEdit.Properties).EndInit();
            currencySymbolPanel.ResumeLayout(false);
            currencySymbolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)currencySymbolLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)currencyInfoBindingSource).EndInit();
            thousandsSeparatorPanel.ResumeLayout(false);
            decimalPlacesPanel.ResumeLayout(false);
            decimalPlacesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridBindingSource).EndInit();
            optionsLayoutPanel.ResumeLayout(false);
            optionsLayoutPanel.PerformLayout();
            localePanel.ResumeLayout(false);
            localePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)localeLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)localeBindingSource).EndInit();
            categoryPanel.ResumeLayout(false);
            categoryPanel.PerformLayout();
            descriptionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            this.ResumeLayout(false);
        }

    }
}
