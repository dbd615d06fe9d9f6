/*
 * Collects one-line static adapters that take their arguments as object, cast them to a concrete
 * type and forward to a single member. Each returns the result as object, as a plain value or not
 * at all, so callers can reach types and resources through untyped references. The casts are the
 * only checks: a wrong type throws InvalidCastException, and a null object whose member is used
 * throws NullReferenceException. None of the helpers keep state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using System.Globalization;
namespace Wizard2004
{
#region Settings
    public partial class Settings
	{
		/// <summary>
		/// Any IDisposable works; an object that does not implement it throws InvalidCastException
		/// before Dispose runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable) { ((IDisposable)disposable).Dispose(); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShapesDrawOrderColors(object drawOrder) { return ((ShapesRegistryDrawOrder)drawOrder).Colors; }

		/// <summary>
		/// SortedList.Add throws ArgumentException for a key already present and
		/// ArgumentNullException for a null key, and each key must be comparable with those already
		/// in the list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToSortedList(object list, object key, object value) { ((SortedList)list).Add(key, value); }

		/// <summary>
		/// Returns false once the enumerator has passed its last element; Current is valid only
		/// after a true result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextEnumerator(object enumerator) { return ((IEnumerator)enumerator).MoveNext(); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShapesDrawOrderPatterns(object drawOrder) { return ((ShapesRegistryDrawOrder)drawOrder).Patterns; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSolidPattern(object patterns) { return ((WizardPatterns)patterns).GetSolidWizPattern(); }

		/// <summary>
		/// Assigning through an unboxed value type would not compile, so WizColor is a reference
		/// type and the flag changes on the caller's own object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHighlightColor(object color, bool value) { ((WizColor)color).IsHighlightColor = value; }

		/// <summary>
		/// A null color passes the cast and reaches WizardColors.Add as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardColor(object colors, object color) { ((WizardColors)colors).Add((WizColor)color); }

		/// <summary>
		/// The resource getters hand back Resources property values typed as object, so callers
		/// must cast them to the real type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCrossResource() { return Resources.Cross; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDarkVerticalResource() { return Resources.Dark_Vertical; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardPattern(object patterns, object pattern) { ((WizardPatterns)patterns).Add((PatternStyle)pattern); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLeftDiagonalResource() { return Resources.Left_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRightDiagonalResource() { return Resources.Right_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWideUpwardDiagonalResource() { return Resources.Wide_Upward_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardMarker(object markers, object marker) { ((WizardMarkers)markers).Add((MarkerStyle)marker); }

		/// <summary>
		/// Both types are nested in NumberFormat, and the call goes to AddCurrency rather than to a
		/// collection Add.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCurrency(object currencies, object currency) { ((NumberFormat.WizardCurrencies)currencies).AddCurrency((NumberFormat.Currency)currency); }

		/// <summary>
		/// A non-SortedList argument throws InvalidCastException before the Colors setter runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLinesDrawOrderColors(object drawOrder, object list) { ((LinesRegistryDrawOrder)drawOrder).Colors = (SortedList)list; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLinesDrawOrderColors(object drawOrder) { return ((LinesRegistryDrawOrder)drawOrder).Colors; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChartShapesDrawOrders(object appearance) { return ((ChartAppearance)appearance).ShapesRegistryDrawOrders; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChartLinesDrawOrders(object appearance) { return ((ChartAppearance)appearance).LinesRegistryDrawOrders; }

		/// <summary>
		/// Casting to string makes == compare text ordinally and case-sensitively, not by
		/// reference. Two nulls are equal, a null and a non-null string are not, and a non-string
		/// argument throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object a, object b) { return (string)a == (string)b; }

		/// <summary>
		/// The font name must be a string or null; the cast rejects anything else before
		/// Localization is called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLocalizedFontName(object fontName) { return Localization.GetLocalizedFontName((string)fontName); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDomainFriendlyName(object domain) { return ((AppDomain)domain).FriendlyName; }

		/// <summary>
		/// Returns Color directly rather than boxed, as do GetRedColor and the int and enum
		/// getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor() { return Color.Black; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetRedColor() { return Color.Red; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetInvariantCulture() { return CultureInfo.InvariantCulture; }

		/// <summary>
		/// Gives the LCID of the culture passed in; for the invariant culture from
		/// GetInvariantCulture this is 127.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCultureLcid(object culture) { return ((CultureInfo)culture).LCID; }

		/// <summary>
		/// Returns the index at which ArrayList.Add placed the item, which equals the list's
		/// previous Count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddToArrayList(object list, object item) { return ((ArrayList)list).Add(item); }

		/// <summary>
		/// The SortedList indexer returns null for an absent key and throws ArgumentNullException
		/// for a null key.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSortedListItem(object list, object key) { return ((SortedList)list)[key]; }

		/// <summary>
		/// As with SetHighlightColor, this compiles only because WizTimePeriodFormat is a reference
		/// type, so these setters change the caller's object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimeHeading(object periodFormat, TimeHeadingEnum value) { ((WizTimePeriodFormat)periodFormat).TimeHeading = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetQuartersResource() { return Resources.Q1_Q2_Q3_Q4_Q1; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateType(object periodFormat, DatesFormatEnum value) { ((WizTimePeriodFormat)periodFormat).DateType = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMonthsResource() { return Resources._1_2_3_12_1; }

		/// <summary>
		/// Returns the enum value directly, not boxed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static IDTimeHeadingEnum GetFormatId(object periodFormat) { return ((WizTimePeriodFormat)periodFormat).FormatID; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPeriodDisplay(object periodFormat, TimePeriodDisplayEnum value) { ((WizTimePeriodFormat)periodFormat).PeriodDisplay = value; }

		/// <summary>
		/// data is stored without a cast, so any type reaches PeriodDisplayData; SetFormat, by
		/// contrast, requires a string or null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPeriodDisplayData(object periodFormat, object data) { ((WizTimePeriodFormat)periodFormat).PeriodDisplayData = data; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormat(object periodFormat, object format) { ((WizTimePeriodFormat)periodFormat).Format = (string)format; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWeeksResource() { return Resources.Week1_Week2_Week3_Week52_Week5; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLogger() { return Shell.Logger; }

		/// <summary>
		/// Both folder getters read from the IMGFiles instance passed in and differ only in the
		/// property they return.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetApplicationPalettesFolder(object files) { return ((IMGFiles)files).ApplicationPalettesFolder; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserPalettesFolder(object files) { return ((IMGFiles)files).UserPalettesFolder; }
    }
#endregion


    }
