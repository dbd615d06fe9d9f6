/*
 * Folds a list of NumberFormat settings into one summary in which each setting keeps a value only
 * while every merged format agrees on it. From creates an empty instance and calls Merge once per
 * list element, in list order. The first Merge copies every value as a baseline, and later ones
 * compare against it and clear any setting that differs to null. Currency and unit are held as
 * objects compared with IsEqualTo, and each has a separate IsNone flag. The file also defines an
 * event args type that carries a group ID and an object value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    /// <summary>
    /// Combined view of several NumberFormat instances, where null on a nullable property means no
    /// single shared value. The instance is built up only through Merge, which depends on the
    /// merged flag to tell the first call from later ones.
    /// </summary>
    public class NumberFormatMerged
    {
        /// <summary>
        /// After the first merge, null here means the baseline format had no value or some later
        /// format disagreed. NextMerge only compares fields that still have a value, so once
        /// cleared a field stays null for the rest of the merge.
        /// </summary>
        private bool? showAsPercentage;
        private bool? showPercentSign;
        private bool? showPercentInBrackets;
        private int? decimalPlaces;
        private bool? useAutoFormat;
        /// <summary>
        /// Null both when the baseline format had no currency and when merged formats had different
        /// currencies. CurrencyIsNone tells these cases apart.
        /// </summary>
        private NumberFormat.Currency currencyInfo;
        /// <summary>
        /// True only while every format merged so far had a null CurrencyInfo. NextMerge can set it
        /// to false but never back to true.
        /// </summary>
        private bool currencyIsNone;
        private NumberFormat.Unit unitInfo;
        /// <summary>
        /// Tracks unit absence the same way currencyIsNone tracks currency.
        /// </summary>
        private bool unitIsNone;
        private bool? useThousandSeparator;
        private bool? newLine;
        /// <summary>
        /// Merged independently of decimalPlaces, so the two can end up with different agreement
        /// states.
        /// </summary>
        private int? calculatedDecimalPlaces;
        private bool? enableShowAsPercent;
        private bool? enableNewLine;
        private bool? enableBrackets;
        private bool? showPlusSign;
        /// <summary>
        /// False until the first Merge call. It decides whether Merge takes a format as the
        /// baseline or compares against the current values.
        /// </summary>
        protected bool merged;
        public bool? ShowAsPercentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.showAsPercentage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.showAsPercentage = value;
            }
        }
        public bool? ShowPercentSign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.showPercentSign;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.showPercentSign = value;
            }
        }
        public bool? ShowPercentInBrackets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.showPercentInBrackets;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.showPercentInBrackets = value;
            }
        }
        public int? DecimalPlaces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.decimalPlaces;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.decimalPlaces = value;
            }
        }
        public bool? UseAutoFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.useAutoFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.useAutoFormat = value;
            }
        }
        public NumberFormat.Currency CurrencyInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.currencyInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.currencyInfo = value;
            }
        }
        public bool CurrencyIsNone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.currencyIsNone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.currencyIsNone = value;
            }
        }
        public NumberFormat.Unit UnitInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.unitInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.unitInfo = value;
            }
        }
        public bool UnitIsNone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.unitIsNone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.unitIsNone = value;
            }
        }
        public bool? UseThousandSeparator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.useThousandSeparator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.useThousandSeparator = value;
            }
        }
        public bool? NewLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.newLine;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.newLine = value;
            }
        }
        public int? CalculatedDecimalPlaces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.calculatedDecimalPlaces;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.calculatedDecimalPlaces = value;
            }
        }
        public bool? EnableShowAsPercent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.enableShowAsPercent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.enableShowAsPercent = value;
            }
        }
        public bool? EnableNewLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.enableNewLine;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.enableNewLine = value;
            }
        }
        public bool? EnableBrackets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.enableBrackets;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.enableBrackets = value;
            }
        }
        public bool? ShowPlusSign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.showPlusSign;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.showPlusSign = value;
            }
        }

        /// <summary>
        /// Builds the summary in one pass by merging list elements in order. Example: DecimalPlaces
        /// of 2, 2 and 3 give 2 after the first, keep 2 after the second and become null after the
        /// third. An empty list returns a fresh instance with merged false, every nullable null and
        /// both IsNone flags false. A null list throws NullReferenceException at the ForEach call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NumberFormatMerged From(List<NumberFormat> list)
        {
            NumberFormatMerged nfm = new NumberFormatMerged();
            list.ForEach(delegate(NumberFormat nf)
            {
                nfm.Merge(nf);
            });
            return nfm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberFormatMerged()
        {
            this.merged = false;
        }

        /// <summary>
        /// Callers may merge formats one at a time instead of using From. The first call on an
        /// instance always sets the baseline, whatever it contains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(NumberFormat nf)
        {
            if (!this.merged)
            {
                this.FirstMerge(nf);
            }
            else
            {
                this.NextMerge(nf);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FirstMerge(NumberFormat nf)
        {
            // Set before copying so that every following Merge call on this instance goes to
            // NextMerge.
            this.merged = true;
            // Note that ShowSign and ShowBrackets from the source land in ShowPercentSign and
            // ShowPercentInBrackets.
            this.ShowAsPercentage = nf.ShowAsPercentage;
            this.ShowPercentSign = nf.ShowSign;
            this.ShowPercentInBrackets = nf.ShowBrackets;
            this.DecimalPlaces = nf.DecimalPlaces;
            this.UseAutoFormat = nf.UseAutoFormat;
            this.CurrencyInfo = nf.CurrencyInfo;
            // Derived from the source's currency rather than copied, so a format without currency
            // starts the summary as "none" instead of "mixed".
            this.CurrencyIsNone = nf.CurrencyInfo == null;
            this.UnitInfo = nf.UnitInfo;
            this.UnitIsNone = nf.UnitInfo == null;
            this.UseThousandSeparator = nf.UseThousandSeparator;
            this.NewLine = nf.NewLine;
            this.EnableShowAsPercent = nf.EnableShowAsPercent;
            this.EnableNewLine = nf.EnableNewLine;
            this.EnableBrackets = nf.EnableBrackets;
            this.CalculatedDecimalPlaces = nf.CalculatedDecimalPlaces;
            this.ShowPlusSign = nf.ShowPlusSign;
        }

        /// <summary>
        /// Compares one more format against the current summary and only ever narrows it: values
        /// are cleared or flags lowered, and no field gains a value here. The order of the checks
        /// does not matter, because each touches only its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NextMerge(NumberFormat nf)
        {
            bool? nullable;
            int? nullable3;

            nullable = this.ShowAsPercentage;
            // Example: the summary holds true and nf.ShowAsPercentage is false, so Equals fails
            // and the field becomes null. When the summary already holds null, HasValue is false
            // and the field is skipped, so later agreeing formats cannot restore it.
            if (nullable.HasValue && !nullable.Value.Equals(nf.ShowAsPercentage))
            {
                this.ShowAsPercentage = null;
            }
            nullable = this.ShowPercentSign;
            if (nullable.HasValue && !nullable.Value.Equals(nf.ShowSign))
            {
                this.ShowPercentSign = null;
            }
            nullable = this.ShowPercentInBrackets;
            if (nullable.HasValue && !nullable.Value.Equals(nf.ShowBrackets))
            {
                this.ShowPercentInBrackets = null;
            }
            // Decimal counts are compared exactly. For example, 2 against 2 keeps the value and 2
            // against 3 clears it.
            nullable3 = this.DecimalPlaces;
            if (nullable3.HasValue && !nullable3.Value.Equals(nf.DecimalPlaces))
            {
                this.DecimalPlaces = null;
            }
            nullable = this.UseAutoFormat;
            if (nullable.HasValue && !nullable.Value.Equals(nf.UseAutoFormat))
            {
                this.UseAutoFormat = null;
            }
            nullable = this.UseThousandSeparator;
            if (nullable.HasValue && !nullable.Value.Equals(nf.UseThousandSeparator))
            {
                this.UseThousandSeparator = null;
            }
            nullable = this.NewLine;
            if (nullable.HasValue && !nullable.Value.Equals(nf.NewLine))
            {
                this.NewLine = null;
            }
            nullable = this.EnableShowAsPercent;
            if (nullable.HasValue && !nullable.Value.Equals(nf.EnableShowAsPercent))
            {
                this.EnableShowAsPercent = null;
            }
            nullable = this.EnableNewLine;
            if (nullable.HasValue && !nullable.Value.Equals(nf.EnableNewLine))
            {
                this.EnableNewLine = null;
            }
            nullable = this.EnableBrackets;
            if (nullable.HasValue && !nullable.Value.Equals(nf.EnableBrackets))
            {
                this.EnableBrackets = null;
            }
            nullable3 = this.CalculatedDecimalPlaces;
            if (nullable3.HasValue && !nullable3.Value.Equals(nf.CalculatedDecimalPlaces))
            {
                this.CalculatedDecimalPlaces = null;
            }
            // Only a summary that still holds a currency is compared. Once it is null, it stays
            // null for all further formats.
            if (this.CurrencyInfo != null && !this.CurrencyInfo.IsEqualTo(nf.CurrencyInfo))
            {
                this.CurrencyInfo = null;
            }
            // A format with a currency ends the "every format had none" state. Together with a
            // null CurrencyInfo, this marks the currencies as mixed. Example: a first format with
            // no currency gives null and true, and a second with a currency gives null and false.
            if (this.CurrencyIsNone && nf.CurrencyInfo != null)
            {
                this.CurrencyIsNone = false;
            }
            // Follows the same rules as the currency check above, applied to the unit.
            if (this.UnitInfo != null && !this.UnitInfo.IsEqualTo(nf.UnitInfo))
            {
                this.UnitInfo = null;
            }
            // A unit appearing in any later format turns off UnitIsNone for good.
            if (this.UnitIsNone && nf.UnitInfo != null)
            {
                this.UnitIsNone = false;
            }
            nullable = this.ShowPlusSign;
            if (nullable.HasValue && !nullable.Value.Equals(nf.ShowPlusSign))
            {
                this.ShowPlusSign = null;
            }
        }
    }
    public partial class GroupValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Paired with value, this identifies which group a change refers to. Both fields are plain
        /// get/set storage, with no checks on the ID's range or the value's type.
        /// </summary>
        private int groupID;
        private object value;
        public int GroupID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.groupID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.groupID = value;
            }
        }
        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.value = value;
            }
        }
    }
}
