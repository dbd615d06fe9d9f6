using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;

namespace Wizard2004
{
    /// <summary>
    /// Represents the different formats that a number can take.
    /// </summary>
	[Serializable]
	public partial class NumberFormat : ISerializable, ICloneable
	{
	    private string customFormat;
		/// <summary>
		/// Gets and sets the format to be used if the numbers are being 
		/// formatted custom.
		/// </summary>
		public string CustomFormat
		{
			get{ return customFormat;}
			set{ customFormat = value;}
		}


		private bool showAsPercentage;
		/// <summary>
		/// Gets and sets if the number is being shown as a percentage.
		/// </summary>
		public bool ShowAsPercentage
		{
			get{ return showAsPercentage;}
			set{ showAsPercentage = value;}
		}


		private bool useAutoFormat;
		/// <summary>
		/// Gets and sets the number format will automatically adjust based on the numbers
		/// being formatted.  If true numberDecimalDigits will be ignored and only the
		/// numbers that can actually be represented by the values being formatted will
		/// be drawn
		/// </summary>
		public bool UseAutoFormat
		{
			get{ return useAutoFormat;}
			set
			{
				// Turning auto format on copies the last calculated count into decimalPlaces.
				// CalculateNumberOfDecimalPlaces therefore has to run before this setter for the
				// copy to be current.
				if(value == true)
					decimalPlaces = CalculatedDecimalPlaces;
				useAutoFormat = value;
			}
		}

		private bool useThousandSeparator;
		/// <summary>
		/// Gets and sets if the numbers should be displayed with a thousands separator
		/// in them
		/// </summary>
		public bool UseThousandSeparator
		{
			get{ return useThousandSeparator; }
			set
			{
				useThousandSeparator = value;
				// Refreshes formatInfo right away so the group separator follows the new setting.
				InitNumberFormatInfo();
			}
		}

		private int decimalPlaces;
		/// <summary>
		/// Gets and sets the number of decimal places that should be drawn
		/// This value will be ingnored if the UseAutoFormat property is set to true
		/// </summary>
		public int DecimalPlaces
		{
			get{ return decimalPlaces;}
			set{ decimalPlaces = value;}
		}
		private int calculatedDecimalPlaces;

		/// <summary>
		/// Gets and sets the number of decimal places that should be displayed based 
		/// upon the actual values being displayed.  If the UseAutoFormat property is set to true
		/// the decimal places property will automatically be set to the correct number.
		/// </summary>
		public int CalculatedDecimalPlaces
		{
			get{ return calculatedDecimalPlaces; }
			set{calculatedDecimalPlaces = value;}
		}

		private bool showSign;
		/// <summary>
		/// Gets and sets if a sign should be appended to numbers shown as a percentage.
		/// </summary>
		public bool ShowSign
		{
			get{ return showSign;}
			set{ showSign = value;}
		}

		private bool showBrackets;
		/// <summary>
		/// Gets and sets if brackets should be drawn around the number.
		/// </summary>
		public bool ShowBrackets
		{
			get{ return showBrackets;}
			set{ showBrackets = value;}
		}

		private bool newLine;
		/// <summary>
		/// Gets and sets if a new line should be inserted in the numbers after the first 
		/// decimal point or '%' sign.
		/// </summary>
		public bool NewLine
		{
			get{return this.newLine; }
			set{newLine = value;}
		}

		private Unit unit;
		/// <summary>
		/// Gets and sets the unit info that should be displayed with the number
		/// </summary>
		public Unit UnitInfo
		{
			get{ return unit;}
			set{unit = value;}
		}

		private Currency currency;
		/// <summary>
		/// Gets and sets the currency info that should be displayed with the number
		/// </summary>
		public Currency CurrencyInfo
		{
			get{ return currency;}
			set{ currency = value;}
		}

		/// <summary>
		/// The default number of decimal places that boxes in the report editor will use
		/// </summary>
		private const int DefaultDecimalPlaces = 0;

		public const char NonBreakingSpace = '\xA0';

		private bool enableShowAsPercent;
		public bool EnableShowAsPercent 
		{
			get {return enableShowAsPercent;}
			set {enableShowAsPercent = value;}
		}

		private bool enableNewLine;
		public bool EnableNewLine
		{
			get {return enableNewLine;}
			set {enableNewLine = value;}
		}

		private bool enableBrackets;
		public bool EnableBrackets 
		{
			get {return enableBrackets;}
			set {enableBrackets = value;}
		}

		private bool trimTrailingZeros;
		public bool TrimTrailingZeros 
		{
			get {return trimTrailingZeros;}
			set {trimTrailingZeros = value;}
		}

		private bool showPlusSign;
		public bool ShowPlusSign 
		{
			get {return showPlusSign;}
			set {showPlusSign = value;}
		}

		public static WizardCurrencies DefaultCurrencies = new WizardCurrencies();
		public static WizardCurrencies CustomCurrencies = new WizardCurrencies();
		public static WizardUnits DefaultUnits = new WizardUnits();
		public static WizardUnits CustomUnits = new WizardUnits();

	    public const int NegativeFormatParentheses = 0;
        public const int NegativeFormatDashNumber = 1;
        public const int NegativeFormatDashSpaceNumber = 2;
        public const int NegativeFormatNumberDash = 3;
        public const int NegativeFormatNumberSpaceDash = 4;
		/// <summary>
		/// Number Format for negative numbers.  This is regardless of culture as there is no
		/// standard way for windows to store this info.
		/// </summary>
		public static NegativeNumberFormatStyleEnum NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashBefore;

		private static string registryThousandSeparator = "\xA0";
		public static string RegistryDecimalSeparator = ",";

		public static string[] DecimalSeparators = new string[]{".", ","};
		public static string[] ThousandsSeparators = new string[]{" ", ".", ","};

		private static string thousandSeparator = RegistryThousandSeparator;
		public static  string DecimalSeparator = RegistryDecimalSeparator;
		public static bool CustomDecimalSeparator = false;
		public static bool CustomThousandSeparator = false;
		public static string RegistryThousandSeparator
		{
			get{ 
				// The literal "*Nothing*" stands for an empty separator, so an empty value can
				// still be stored and compared.
				if(registryThousandSeparator == ("*Nothing*"))
					registryThousandSeparator = "";
				return registryThousandSeparator;
				}
			set{ 
				registryThousandSeparator = value;
				// An empty string is stored as the "*Nothing*" marker, not as empty.
				if(registryThousandSeparator == "")
					registryThousandSeparator = "*Nothing*";
				}
		}
		public static string ThousandSeparator
		{
			get
			{
				// An empty separator falls back to a non-breaking space, so this getter never
				// returns an empty string.
				if(thousandSeparator == "")
					thousandSeparator = "\xA0";
				return thousandSeparator;
			}
			set
			{
				thousandSeparator = value;
				if(thousandSeparator == "")
					thousandSeparator = "\xA0";
				
			}
		}

		private static bool useSystemSettings;
		public static bool UseSystemSettings
		{
			get{ return useSystemSettings;}
			set
			{
				useSystemSettings = value;
				if(useSystemSettings)
				{
				    var cultureInfo = CultureInfo.CurrentCulture;
                    // Both the registry copy and the active copy of each separator take the
                    // culture's values. This keeps IsDecimalSeparatorCustom and
                    // IsThousandSeparatorCustom false afterwards.
                    SetRegistryDecimalSeparator(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					SetRegistryThousandSeparator(cultureInfo.NumberFormat.NumberGroupSeparator);
					// The culture's NumberNegativePattern integer is cast straight into the enum,
					// so the enum's numeric values must line up with those patterns.
					NegativeNumberFormat = (NegativeNumberFormatStyleEnum)CultureInfo.CurrentCulture.NumberFormat.NumberNegativePattern;
				}
			}
		}

		public static void SetRegistryThousandSeparator(string val)
		{
			RegistryThousandSeparator = val;
			ThousandSeparator = val;
		}

		public static void SetRegistryDecimalSeparator(string val)
		{
			RegistryDecimalSeparator = val;
			DecimalSeparator = val;
		}

		public static NumberFormatSettings NumberFormatSettings
		{
			get
			{
				var numberFormat = new NumberFormatSettings();
				numberFormat.UseSystemSettings = NumberFormat.UseSystemSettings;
				numberFormat.DecimalSeparator = RegistryDecimalSeparator;
				numberFormat.ThousandSeparator = RegistryThousandSeparator;
				numberFormat.NegativeNumberFormat = NegativeNumberFormat;
				return numberFormat;
			}
			set
			{
				// Assigning this first reloads the culture values when system settings are on. In
				// that case the separators and negative style in the value are ignored.
				UseSystemSettings = value.UseSystemSettings;
				if(UseSystemSettings == false)
				{
					DecimalSeparator = value.DecimalSeparator;
					RegistryDecimalSeparator = value.DecimalSeparator;
					ThousandSeparator = value.ThousandSeparator;
					RegistryThousandSeparator = value.ThousandSeparator;
					NegativeNumberFormat = value.NegativeNumberFormat;
				}
			}
		}

		public static bool IsDecimalSeparatorCustom
		{
			get
			{	
				// The separator counts as custom whenever the active separator differs from the
				// saved registry one.
				return RegistryDecimalSeparator != DecimalSeparator;
			}
		}
		public static bool IsThousandSeparatorCustom
		{
			get
			{	
				return RegistryThousandSeparator != ThousandSeparator;
			}
		}

		public static SortedList GetSystemUnits()
		{
			SortedList sysUnits = new SortedList();
			// Custom units are added first, so a custom unit hides a default unit that has the
			// same text.
			foreach(Unit unit in CustomUnits.GetUnits())
				sysUnits.Add(unit.Text, unit);

			foreach(Unit unit in DefaultUnits.GetUnits())
			{
				if(sysUnits.ContainsKey(unit.Text) == false)
					sysUnits.Add(unit.Text, unit);
			}
			return sysUnits;
		}

		public static void AddNewUnitsAndCurrencies(SortedList newUnits,
			SortedList newCurrencies)
		{
			foreach(Unit unit in newUnits.Values)
			{
				// Only entries whose text is not already a default are kept, in the custom lists.
				if(DefaultUnits.ContainsKey(unit.Text) == false)
					CustomUnits.AddUnit(unit);
			}

			foreach(Currency currency in newCurrencies.Values)
			{
				if(DefaultCurrencies.ContainsKey(currency.Text) == false)
					CustomCurrencies.AddCurrency(currency);
			}
		}

		public static Currency[] GetCurrentSystemCurrencies()
		{
			SortedList sysCurrencies = new SortedList();

			ICollection defaultCollection = DefaultCurrencies.GetCurrencies();
			// Here defaults are added first, so a default currency wins over a custom one with the
			// same text.
			foreach(Currency currency in defaultCollection)
				sysCurrencies.Add(currency.Text, currency);

			foreach(Currency currency in CustomCurrencies.GetCurrencies())
			{
				if(!sysCurrencies.ContainsKey(currency.Text))
					sysCurrencies.Add(currency.Text, currency);
			}

			Currency[] currencies = new Currency[sysCurrencies.Count];
			sysCurrencies.Values.CopyTo(currencies, 0);
			// Only the first defaultCollection.Count slots are re-sorted, by display index through
			// Currency.CompareTo. The remaining entries keep the alphabetical order of the
			// SortedList keys.
			Array.Sort(currencies, 0, defaultCollection.Count);

			return currencies;
		}

		/// <summary>
		/// Maps the style enum to the NumberNegativePattern values of NumberFormatInfo: 0 is "(n)",
		/// 1 is "-n", 2 is "- n", 3 is "n-" and 4 is "n -". Any other style falls back to 1.
		/// </summary>
		private static int GetNegativeNumberFormat(NegativeNumberFormatStyleEnum format)
		{
			switch(format)
			{
				case NegativeNumberFormatStyleEnum.Parentheses:
					return NegativeFormatParentheses;
				// NoDash still uses pattern 1, and InitNumberFormatInfo blanks NegativeSign so no
				// dash appears.
				case NegativeNumberFormatStyleEnum.NoDash:
					return NegativeFormatDashNumber;
				case NegativeNumberFormatStyleEnum.DashBeforeWithSpace:
					return NegativeFormatDashSpaceNumber;
				case NegativeNumberFormatStyleEnum.DashAfter:
					return NegativeFormatNumberDash;
				case NegativeNumberFormatStyleEnum.DashAfterWithSpace:
					return NegativeFormatNumberSpaceDash;
				default:
					return NegativeFormatDashNumber;
			}
		}

		private const int MAXNUMBEROFDECIMALSDISPLAYED = 10;
		/// <summary>
		/// Counts the decimal digits needed to show the number, treating a remaining fraction below
		/// 1e-10 as zero. For example, 2.375 gives 3 and -0.5 gives 1, since the sign is dropped
		/// first. The cap stops the loop after at most 11 passes, so the result never exceeds 11.
		/// </summary>
		public static int ComputeDecimalPlaces(double number)
		{
			double epsilon = 0.0;
			double reducedNumber = 0.0;
			
			// small number so that the logic doesnt go into infinite loop
			epsilon = System.Math.Pow(10,-10);
			
			// dont worry about negative numbers
			reducedNumber = System.Math.Abs(number);

			int decimalPlaces = 0;
			int limitCounter = 0;
			// Each pass shifts one decimal digit into the integer part. The loop ends once the
			// leftover fraction falls below epsilon.
			while (reducedNumber - (long)(reducedNumber) >= epsilon)
			{
				reducedNumber = reducedNumber * 10;
				decimalPlaces++;
				limitCounter++;
				
				//Put a limit on MAX decimalplaces that can be displayed.
				//As the values reduces further (ex 0.1e-300 * 10 and so forth),
				//If not limited, this can cause perf issues, as the while loop goes on for eternity
				//until the zero is reached (at 0.0e+2)
				if (limitCounter > MAXNUMBEROFDECIMALSDISPLAYED)
				{
					break;
				}
			}
			return decimalPlaces;
		}

		/// <summary>
		/// Used to calculate the number of decimal places based upon the actual values that 
		/// will be displayed.
		/// </summary>
		/// <param name="values">Array of numbers to examine</param>
		public void CalculateNumberOfDecimalPlaces(List<double> values)
		{
			//  Need to return the max decimal places as we cant have partial padding of white spaces between numbers. 
			//  Eg: 10.0501 and 10.1001 in some case it needs to be displayed as 10.0501 and 10.1001. It should not be 10.05 and 10.10
			double maxValue = 0;
			// Only magnitudes matter here. With an empty list, maxValue stays 0.
			if(values.Count > 0)
				maxValue = values.Max(v => Math.Abs(v));
			if(showAsPercentage)
				maxValue *= 100;

			// The order of magnitude of the largest value limits how many decimals any value may
			// get. For example, a max of 0.05 gives log10 of about -1.3, so the limit is
			// Ceiling(1.3) + 1 = 3.
			double log10 = System.Math.Log10(maxValue);

			int maxDecimalPlaces = 0;
			// Values of 10 or more get no decimals. Values from 1 up to 10 get one decimal.
			if(log10 >= 1)
				maxDecimalPlaces = 0;
			else if(log10 >= 0)
				maxDecimalPlaces = 1;
			else 
				maxDecimalPlaces = (int)(System.Math.Ceiling(System.Math.Abs(log10)) + 1);

			int highestDecimalCount = 0;

            for (int i=0; i<values.Count; i++)
			{
				// Percentages are measured after scaling by 100, to match how they are drawn.
				int num = ComputeDecimalPlaces(showAsPercentage ? values[i] * 100 : values[i]);
			
				// The count only grows, and each new count is clamped to the magnitude limit. For
				// example, a value of 0.123456 with a limit of 3 contributes 3.
				if(highestDecimalCount < num)
                    highestDecimalCount = System.Math.Min(maxDecimalPlaces, num);
			}
			// Percentages never keep more than one decimal. A count of 0 or 1 is left as it is.
			if(showAsPercentage && highestDecimalCount > 1) 
			{
				// bump highest decimal to 1 if less. Means that no change for 100% or less
				//  but for 66-99% it collapses the 66.xx to 66.5 (that's how push works)
				// however for 10-66% it will leave the % at 2 dp cos when we convert the 
				// 0.xx to a xx% we need the .x
				highestDecimalCount = 1;
			}
			// This is stored only. DecimalPlaces picks it up when UseAutoFormat is next set to
			// true, or InitNumberFormatInfo reads it when auto format is on.
			this.CalculatedDecimalPlaces = highestDecimalCount;
		}

		public object Clone()
		{
			return new NumberFormat(this);
		}

		/// <summary>
		/// equls to method for number format
		/// </summary>
		/// <param name="obj">number format</param>
		/// <returns>true if both number formats are equal else returns false</returns>
		public bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(NumberFormat)))
			{
				var numberFormat = obj as NumberFormat;
				// Each Log call records one field comparison, and EqLogger.LastResult reports the
				// outcome after the using block ends.
				EqLogger.Log("showAsPercentage", showAsPercentage, numberFormat.showAsPercentage);
				EqLogger.Log("useAutoFormat", useAutoFormat, numberFormat.useAutoFormat);
				EqLogger.Log("useThousandSeparator", useThousandSeparator, numberFormat.useThousandSeparator);
				EqLogger.Log("decimalPlaces", decimalPlaces, numberFormat.decimalPlaces);
				EqLogger.Log("showBrackets", showBrackets, numberFormat.showBrackets);
				EqLogger.Log("showSign", showSign, numberFormat.showSign);
				EqLogger.Log("unit", unit, numberFormat.unit);
				EqLogger.Log("currency", currency, numberFormat.currency);
				EqLogger.Log("trimTrailingZeros", trimTrailingZeros, numberFormat.trimTrailingZeros);
			}
			return EqLogger.LastResult;
		}
		
        public bool Equals(NumberFormat numberFormat)
		{
			// Currencies are compared only by Text. Two null currencies count as equal, and a null
			// on one side only does not.
			if(CurrencyInfo != null)
			{
				// Check null if not null then compare text measure
				if(numberFormat.CurrencyInfo != null)
				{
					if(CurrencyInfo.Text != numberFormat.CurrencyInfo.Text)
						return false;
				}
				else
					return false;
			}
			else if(numberFormat.CurrencyInfo != null)
				return false;

			if(decimalPlaces != numberFormat.decimalPlaces)
				return false;

			if(showAsPercentage != numberFormat.showAsPercentage)
				return false;

			// Units are matched the same way, by Text only.
			if(UnitInfo != null)
			{
				if(numberFormat.UnitInfo != null)
				{
					if(UnitInfo.Text != numberFormat.UnitInfo.Text)
						return false;
				}
				else
					return false;
			}
			else if(numberFormat.UnitInfo != null)
				return false;

			if(useAutoFormat != numberFormat.useAutoFormat)
				return false;

			if(useThousandSeparator != numberFormat.useThousandSeparator)
				return false;

			if(trimTrailingZeros != numberFormat.trimTrailingZeros)
				return false;

			if(ShowPlusSign != numberFormat.ShowPlusSign)
				return false;

			if(showSign != numberFormat.showSign)
				return false;

			if(showBrackets != numberFormat.showBrackets)
				return false;

			if(newLine != numberFormat.newLine)
				return false;
			
			return true;
		}

	    private void InitNumberFormatInfo()
		{
			// Does nothing until formatInfo has been assigned. Every formatting call relies on
			// this method running first.
			if(formatInfo == null)
				return;

			// For the NoDash style, an empty NegativeSign removes the minus sign from the output.
			formatInfo.NegativeSign = NegativeNumberFormat == NegativeNumberFormatStyleEnum.NoDash ? "" : "-";
			formatInfo.NumberNegativePattern = GetNegativeNumberFormat(NegativeNumberFormat);
			if(useThousandSeparator)
				formatInfo.NumberGroupSeparator = ThousandSeparator;
			else
				formatInfo.NumberGroupSeparator = "";

			// Auto format uses the calculated count, and the manual DecimalPlaces value is
			// ignored.
			if(useAutoFormat)
				formatInfo.NumberDecimalDigits = calculatedDecimalPlaces;
			else
				formatInfo.NumberDecimalDigits = decimalPlaces;

			formatInfo.NumberDecimalSeparator = DecimalSeparator;
			// The currency settings mirror the number settings because Currency.FormatNumber
			// formats with "c" against this same info.
			formatInfo.CurrencyGroupSeparator = formatInfo.NumberGroupSeparator;
			formatInfo.CurrencyDecimalSeparator = formatInfo.NumberDecimalSeparator;
			formatInfo.CurrencyDecimalDigits = formatInfo.NumberDecimalDigits;
		}

		private System.Globalization.NumberFormatInfo formatInfo;

		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			// Field names and the version number form the stored layout. Renaming them breaks
			// reading data that was saved earlier.
			info.AddValue("Version", 0);
			info.AddValue("ShowAsPercentage", showAsPercentage);
			info.AddValue("UseAutoFormat", useAutoFormat);
			info.AddValue("UseThousandSeparator", useThousandSeparator);
			info.AddValue("DecimalPlaces", decimalPlaces);
			info.AddValue("ShowBrackets", showBrackets);
			info.AddValue("ShowSign", showSign);
			info.AddValue("Unit", unit);
			info.AddValue("Currency", currency);
			info.AddValue("TrimTrailingZeros", trimTrailingZeros);
		}

		[Serializable]
		public partial class Unit:ISerializable,IItemText
		{
			private int spacesAfter;

            public void GetObjectData(SerializationInfo info, StreamingContext content)
			{
				info.AddValue("Version", 0);
				info.AddValue("text", text);
				info.AddValue("SpacesAfter", spacesAfter);
				info.AddValue("SpacesBefore", spacesBefore);
			}

		    /// <summary>
			/// equls to method for unit
			/// </summary>
			/// <param name="obj">unit</param>
			/// <returns>true if both units are equalls else returns false</returns>
			public bool EqualsTo(object obj)
			{
				using (new EqLogger(typeof(Unit)))
				{
                    var unit = obj as Unit;
                    EqLogger.Log("text", text, unit.text);
                    EqLogger.Log("spacesAfter", spacesAfter, unit.spacesAfter);
                    EqLogger.Log("spacesBefore", spacesBefore, unit.spacesBefore);
                }
                return EqLogger.LastResult;
            }

            public bool IsEqualTo(Unit obj)
			{
				if(obj == null)
					return false;

				if(text != obj.text)
					return false;

				if(spacesAfter != obj.spacesAfter)
					return false;

				if(spacesBefore != obj.spacesBefore)
					return false;

				return true;
			}

			internal bool SpaceBefore 
			{
				get {return this.spacesBefore > 0;}
			}

			private int spacesBefore;
		    private string text;

            public string Text
			{
				get{return text;}
			}

            public int SpacesBefore
			{
				get{return spacesBefore;}
			}
            public int SpacesAfter
			{
				get{return spacesAfter;}
			}

            internal string FormattedUnitString(bool appendAfterSpacing)
			{
				var builder = new System.Text.StringBuilder();
				// Non-breaking spaces keep the unit on the same line as the number. For example, 1
				// space before and the text "kg" give "\xA0kg".
				builder.Append(NonBreakingSpace, spacesBefore).Append(text);
				if (appendAfterSpacing)
				    builder.Append(NonBreakingSpace, spacesAfter);
				return builder.ToString();
			}

			public override string ToString()
			{
				return this.text;
			}
		}

		[Serializable]
		public partial class Currency:ISerializable, IComparable, IItemText
		{			
			private bool isBeforeNumber;
		    private int spaces;
		    private string text;

		    private int displayIndex;

            public void GetObjectData(SerializationInfo info, StreamingContext content)
			{
				info.AddValue("Version", 0);
				info.AddValue("Text", text);
				info.AddValue("IsBeforeNumber", isBeforeNumber);
				info.AddValue("Spaces", spaces);
			}

		    /// <summary>
			/// equls to method for currency
			/// </summary>
			/// <param name="obj">currency</param>
			/// <returns>true if both currencies are equalls else returns false</returns>
			public bool EqualsTo(object obj)
			{
				using (new EqLogger(typeof(Currency)))
				{
					var currency = obj as Currency;
					EqLogger.Log("text", text, currency.text);
					EqLogger.Log("isBeforeNumber", isBeforeNumber, currency.isBeforeNumber);
					EqLogger.Log("spaces", spaces, currency.spaces);
				}
				return EqLogger.LastResult;
			}

            public bool IsEqualTo(Currency obj)
			{
				if(obj == null)
					return false;

				if(text != obj.text)
					return false;

				if(isBeforeNumber != obj.isBeforeNumber)
					return false;

				if(spaces != obj.spaces)
					return false;

				return true;
			}

            public int DisplayIndex
			{
				set{displayIndex = value;}
			}

            public string Text
			{
				get{return text;}
			}
            public bool IsBeforeNumber
			{
				get{return this.isBeforeNumber;}
			}
            public int Spaces
			{
				get
				{
					return spaces;
				}
			}

			private const int NegativeFormatParenthesesSymbolNumber = 0;
			private const int NegativeFormatSignSymbolNumber = 1;
			private const int NegativeFormatSymbolNumberSign = 3;
			private const int NegativeFormatParenthesesNumberSymbol = 4;
			private const int NegativeFormatSignNumberSymbol = 5;
			private const int NegativeFormatNumberSymbolSign = 7;
			private const int NegativeFormatSignNumberSpaceSymbol = 8;
			private const int NegativeFormatSignSymbolSpaceNumber = 9;
			private const int NegativeFormatNumberSpaceSymbolSign = 10;
			private const int NegativeFormatSymbolSpaceNumberSign = 11;
			private const int NegativeFormatParenthesesSymbolSpaceNumber = 14;
			private const int NegativeFormatParenthesesNumberSpaceSymbol = 15;
			private const int PositiveFormatSymbolNumber = 0;
			private const int PositiveFormatNumberSymbol = 1;
			private const int PositiveFormatSymbolSpaceNumber = 2;
			private const int PositiveFormatNumberSpaceSymbol = 3;

			/// <summary>
			/// The returned values are CurrencyPositivePattern codes: 0 is "$n", 1 is "n$", 2 is "$
			/// n" and 3 is "n $".
			/// </summary>
			private static int GetPositiveNumberFormat(System.Globalization.NumberFormatInfo info, bool symbolBefore, bool spaces)
			{
				if(symbolBefore)
				{
					if(spaces)
						return 2;
					else
						return PositiveFormatSymbolNumber;
				}
				else
				{
					if(spaces)
						return 3;
					else
						return PositiveFormatNumberSymbol;
				}
			}

			/// <summary>
			/// Picks the CurrencyNegativePattern code that matches the number's negative style, the
			/// symbol position and the spacing. Any other number pattern falls back to 1.
			/// </summary>
			private static int GetNegativeNumberFormat(System.Globalization.NumberFormatInfo info, bool symbolBefore, bool spaces)
			{
				switch(info.NumberNegativePattern)
				{
					case NegativeFormatParentheses:
						{
							if(symbolBefore)
							{
								if(spaces)
									return NegativeFormatParenthesesSymbolSpaceNumber;
								else
									return NegativeFormatParenthesesSymbolNumber;
							}
							else
							{
								if(spaces)
									return NegativeFormatParenthesesNumberSpaceSymbol;
								else
									return NegativeFormatParenthesesNumberSymbol;
							}
						}
					// "-n" and "- n" share one currency layout, so the space after the dash is not
					// kept for currencies.
					case NegativeFormatDashNumber:
					case NegativeFormatDashSpaceNumber:
						{
							if(symbolBefore)
							{
								if(spaces)
									return NegativeFormatSignSymbolSpaceNumber;
								else
									return NegativeFormatSignSymbolNumber;
							}
							else
							{
								if(spaces)
									return NegativeFormatSignNumberSpaceSymbol;
								else
									return NegativeFormatSignNumberSymbol;
							}
						}
					case NegativeFormatNumberDash:
					case NegativeFormatNumberSpaceDash:
						{
							if(symbolBefore)
							{
								if(spaces)
									return NegativeFormatSymbolSpaceNumberSign;
								else
									return NegativeFormatSymbolNumberSign;
							}
							else if(spaces)
								return NegativeFormatNumberSpaceSymbolSign;
							else
								return NegativeFormatNumberSymbolSign;
						}
					default:
						return NegativeFormatDashNumber;
				}
			}

			internal string FormatNumber(double val, System.Globalization.NumberFormatInfo info)
			{
				// This writes to the shared info object, so the symbol and patterns stay set for
				// later calls that use it.
				info.CurrencySymbol = this.Text;
				info.CurrencyPositivePattern = GetPositiveNumberFormat(info, isBeforeNumber, spaces>0);
				info.CurrencyNegativePattern = GetNegativeNumberFormat(info, isBeforeNumber, spaces>0);
				return val.ToString("c",info);
			}

			internal string FormatNumber(double val, System.Globalization.NumberFormatInfo info, Unit unit)
			{
				string formatted = "";
				// With a unit, spacing only counts when the currency has spaces and the unit also
				// asks for a space before it.
				info.CurrencyNegativePattern = GetNegativeNumberFormat(info, isBeforeNumber, spaces > 0 && unit.SpaceBefore);
				info.CurrencyPositivePattern = GetPositiveNumberFormat(info, isBeforeNumber, spaces > 0 && unit.SpaceBefore);
				if(isBeforeNumber)
				{
					info.CurrencySymbol = this.Text;
					formatted = val.ToString("c", info);
					formatted += unit.FormattedUnitString(false);
				}
				else
				{
					// When the currency follows the number, the unit text plus its trailing spaces
					// is prepended to the symbol, and its leading spaces are dropped so the
					// pattern's space is used.
					string symbol = unit.FormattedUnitString(true).TrimStart(NonBreakingSpace);
					info.CurrencySymbol = symbol + this.Text;
					if(unit.SpaceBefore)
					{
						info.CurrencyNegativePattern = GetNegativeNumberFormat(info, isBeforeNumber, true);
						info.CurrencyPositivePattern = GetPositiveNumberFormat(info, isBeforeNumber, true);
					}
				    formatted = val.ToString("c", info);
				}
				return formatted;
			}

			public override string ToString()
			{
				return this.text;
			}
			/// <summary>
			/// Compares currencies by the index in which they were added, used to order
			/// the unit and currency dropdowns.
			/// </summary>
			/// <param name="obj">Currency to compare with</param>
			/// <returns>Result of comparing the display indexes.</returns>
			public int CompareTo(object obj)
			{
				var currencyInfo = obj as Currency;
				if(currencyInfo != null)
					return this.displayIndex.CompareTo(currencyInfo.displayIndex);

			    return 0;
			}
		}

		[Serializable]
		public partial class WizardCurrencies : ISerializable
		{
			private SortedList unitList;

			public WizardCurrencies()
			{
				unitList = new SortedList();
			}

            public bool ContainsKey(string text)
			{
				return unitList.ContainsKey(text);
			}

            public void AddCurrency(Currency currency)
			{
				// A duplicate text is ignored and the first entry stays. The display index is the
				// count at the time of adding, so the first currency added gets 0.
				if(!unitList.ContainsKey(currency.Text))
				{
					currency.DisplayIndex = unitList.Count;
					unitList.Add(currency.Text, currency);
				}
			}

            public void AddCurrency(bool isBeforeNumber, int numberOfSpaces,
				string text)
			{
				Currency unit = new Currency(isBeforeNumber, numberOfSpaces,text);
				this.AddCurrency(unit);
			}
		    
            public Currency GetCurrency(string text)
			{
				try
				{
					// A missing key gives null here, and a failed lookup is also turned into null.
					return (Currency)unitList[text];
				}
				catch
				{
					return null;
				}
			}

            public ICollection GetCurrencies()
			{
				return unitList.Values;
			}

            public int Count
			{
				get{return unitList.Count;}
			}		


		    /// <summary>
			/// serialization constructor
			/// </summary>
			/// <param name="info">serialization info object</param>
			/// <param name="content">serialization context</param>
			public WizardCurrencies(SerializationInfo info,
				StreamingContext content)
			{
				unitList = (SortedList)info.GetValue("Units",typeof(SortedList));
			}

            public void GetObjectData(SerializationInfo info,
				StreamingContext content)
			{
				info.AddValue("version", 0);
				info.AddValue("Units", unitList);
			}

		    /// <summary>
			/// equls to method for WizardCurrencies
			/// </summary>
			/// <param name="obj">WizardCurrencies</param>
			/// <returns>true if both are equal else returns false</returns>
			public bool EqualsTo(object obj)
			{
				using (new EqLogger(typeof(WizardCurrencies)))
				{
					var wizardCurrencies = obj as WizardCurrencies;
					EqLogger.Log("unitList", unitList, wizardCurrencies.unitList);
				}
				return EqLogger.LastResult;
			}
		}

		[Serializable]
		public partial class WizardUnits : ISerializable
		{
			private SortedList unitList;

			public WizardUnits()
			{
				unitList = new SortedList();
			}

            public bool ContainsKey(string text)
			{
				return unitList.ContainsKey(text);
			}

            public void AddUnit(Unit unit)
			{
				// Duplicates by text are ignored, so the first unit added is the one kept.
				if(!unitList.ContainsKey(unit.Text))
					unitList.Add(unit.Text, unit);
			}

            public void AddUnit(int numberOfSpacesBefore, 
				int numberOfSpacesBetween, string text)
			{
				Unit unit = new Unit(numberOfSpacesBefore, 
					numberOfSpacesBetween, text);
				this.AddUnit(unit);
			}
		    
            public Unit GetUnit(string text)
			{
				try
				{
					return (Unit)unitList[text];
				}
				catch
				{
					return null;
				}
			}

            public ICollection GetUnits()
			{
				return unitList.Values;
			}

            public int Count
			{
				get{return unitList.Count;}
			}		

		    /// <summary>
			/// serialization constructor
			/// </summary>
			/// <param name="info">serialization info object</param>
			/// <param name="content">serialization context</param>
			public WizardUnits(SerializationInfo info,
				StreamingContext content)
			{
				unitList = (SortedList)info.GetValue("Units",typeof(SortedList));
			}

            public void GetObjectData(SerializationInfo info,
				StreamingContext content)
			{
				info.AddValue("version", 0);
				info.AddValue("Units", unitList);
			}

		    /// <summary>
			/// equls to method for WizardUnit
			/// </summary>
			/// <param name="obj">WizardUnit</param>
			/// <returns>true if both are equal else returns false</returns>
			public bool EqualsTo(Object obj)
			{
				using (new EqLogger(typeof(WizardUnits)))
				{
					var wizardUnits = obj as WizardUnits;
					EqLogger.Log("unitList", unitList, wizardUnits.unitList);
				}
				return EqLogger.LastResult;
			}
		}

		public interface IItemText 
		{
			string Text {get;}
		}

		public string GetFormattedNumber(double val)
		{
			double newVal = val;
			// Percentages are stored as fractions. For example, 0.256 is shown as 25.6.
			if(showAsPercentage)
				newVal = val * 100;
			InitNumberFormatInfo();

			string text = "";
			// Only positive values get "+". Zero and negative values do not.
			if(this.ShowPlusSign && newVal > 0)
				text = "+";

			// The pattern allows up to NumberDecimalDigits optional decimals. For example, 2 gives
			// "0.##", so 3.5 prints as "3.5" and 3 prints as "3".
			text += newVal.ToString("0.".PadRight(formatInfo.NumberDecimalDigits+2,'#'), formatInfo);
			if(trimTrailingZeros)
				text = RemoveTrailingZeros(text);
			return text;
		}

		private string RemoveTrailingZeros(string s)
		{
			string r = s;

			// The trim only happens when the text contains the decimal separator, so integer zeros
			// such as "100" are kept.
			int decimalPointIndex = r.LastIndexOf(DecimalSeparator);
			if(decimalPointIndex >= 0)
				r = r.TrimEnd('0');

			// A separator left at the end is removed. For example, "3.000" becomes "3." and then
			// "3", and "12.500" becomes "12.5".
			if(r.Length - 1 == decimalPointIndex)
				r = r.Remove(decimalPointIndex, 1);

			// Guards against an empty result by returning "0".
			if(r.Length == 0)
				r = "0";

			return r;
		}


		/// <summary>
		/// Returns a string representation of the value being provided in the 
		/// number format specified.
		/// </summary>
		/// <param name="val">Number to be formatted</param>
		/// <returns></returns>
	    public string FormattedString(double val, bool newLineEnable = true)
		{
			double newVal = val;
		    var formattedString = new System.Text.StringBuilder();
			
			InitNumberFormatInfo();
			string formatString = "";
			try
			{
				if(showAsPercentage)
				{
					newVal *= 100;
					if(this.newLine && newLineEnable)
		                formattedString.Append(Environment.NewLine);		// display in diff line
					if(showBrackets)
					    formattedString.Append('(');
					if(this.ShowPlusSign && newVal > 0)
						formattedString.Append("+");
					// The percentage path always uses optional decimals and never uses currency or
					// unit text.
					formattedString.Append(newVal.ToString("0.".PadRight(formatInfo.NumberDecimalDigits+2,'#'), formatInfo));
					if(showSign)
						formattedString.Append("%");
					if(showBrackets)
					    formattedString.Append(')');
				}
				else
				{
					if(this.newLine && newLineEnable)
		                formattedString.Append(Environment.NewLine);		// display in diff line
					if(currency != null)
					{
						// With a currency, a non-breaking space is added in place of "+" on
						// positive values.
						if(this.ShowPlusSign && newVal > 0)
							formattedString.Append(NonBreakingSpace);
						if(unit != null)
							formattedString.Append(currency.FormatNumber(newVal, formatInfo, unit));
						else
							formattedString.Append(currency.FormatNumber(newVal, formatInfo));
					}
					else
					{
						if(this.ShowPlusSign && newVal > 0)
							formattedString.Append(newVal.ToString(string.Format("+0.{0}", new string('0', formatInfo.NumberDecimalDigits)), formatInfo));
						else
							formattedString.Append(newVal.ToString("0.".PadRight(formatInfo.NumberDecimalDigits+2,'#'), formatInfo));
						if(unit != null)
							formattedString.Append(unit.FormattedUnitString(false));
					}	
				}
                formatString = formattedString.ToString();
				if(trimTrailingZeros)
					formatString = RemoveTrailingZeros(formatString);
			}
			catch(Exception e)
			{
				// Any formatting error is logged and an empty string is returned.
				Shell.Logger.LogError("Error while Showing Number Value",e);
			}
			return formatString;
		}
	}
}
