/*
 * Holds the decimal separator, thousand separator and negative-number style for number formatting,
 * plus two flags for custom versus system settings. Callers either set each value through its
 * property or copy all five from another instance with UpdateFrom.
 */
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public class NumberFormatSettings
    {
        /// <summary>
        /// This flag and _useSystemSettings are independent; nothing here stops both being true or
        /// both false.
        /// </summary>
        private bool _customSettings;
        private bool _useSystemSettings;
        private string _decimalSeparator;
        private NegativeNumberFormatStyleEnum _negativeNumberFormat;
        private string _thousandSeparator;

        #region Constructors

        /// <summary>
        /// Being internal, only code in this assembly can create instances. A new instance starts
        /// with both flags false, both separators null and NegativeNumberFormat at the enum's zero
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NumberFormatSettings()
        {
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateFrom(NumberFormatSettings nfs)
        {
            // Values are copied through the setters rather than the fields, so the
            // ThousandSeparator rule below applies again to the copied value.
            IsCustomSettings = nfs.IsCustomSettings;
            UseSystemSettings = nfs.UseSystemSettings;
            DecimalSeparator = nfs.DecimalSeparator;
            ThousandSeparator = nfs.ThousandSeparator;
            NegativeNumberFormat = nfs.NegativeNumberFormat;
        }

        #endregion

        #region Properties

        public bool IsCustomSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customSettings; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _customSettings = value; }
        }

        public bool UseSystemSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _useSystemSettings; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useSystemSettings = value; }
        }

        public string DecimalSeparator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _decimalSeparator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _decimalSeparator = value; }
        }

        public string ThousandSeparator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _thousandSeparator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The literal text "{0}" is stored as a single space, so setting "{0}" and reading
                // the property back gives " ". Any other value, null included, is stored
                // unchanged.
                if (value == "{0}")
                {
                    value = " ";
                }
                _thousandSeparator = value;
            }
        }

        public NegativeNumberFormatStyleEnum NegativeNumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _negativeNumberFormat; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _negativeNumberFormat = value; }
        }

        #endregion

    }
}
