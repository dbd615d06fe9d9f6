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
		/// Each helper in this class takes and returns object and casts inside, so a wrong argument
		/// type fails with InvalidCastException at run time rather than at compile time. NoInlining
		/// keeps each one a separate call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShapesDrawOrderColors(object a) { return ((ShapesRegistryDrawOrder)a).Colors; }

		/// <summary>
		/// SortedList.Add throws ArgumentException when the key is already present and
		/// ArgumentNullException when the key is null, so callers must supply unique, non-null
		/// keys.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddToSortedList(object a, object b, object c) { ((SortedList)a).Add(b, c); }

		/// <summary>
		/// Returns false once the enumerator is past the last item; an enumerator whose collection
		/// changed after it was created throws InvalidOperationException here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextEnumerator(object a) { return ((IEnumerator)a).MoveNext(); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShapesDrawOrderPatterns(object a) { return ((ShapesRegistryDrawOrder)a).Patterns; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSolidPattern(object a) { return ((WizardPatterns)a).GetSolidWizPattern(); }

		/// <summary>
		/// Sets IsHighlightColor on the passed WizColor itself, so every list that holds the same
		/// instance sees the change.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHighlightColor(object a, bool value) { ((WizColor)a).IsHighlightColor = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardColor(object a, object b) { ((WizardColors)a).Add((WizColor)b); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCrossResource() { return Resources.Cross; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDarkVerticalResource() { return Resources.Dark_Vertical; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardPattern(object a, object b) { ((WizardPatterns)a).Add((PatternStyle)b); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLeftDiagonalResource() { return Resources.Left_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRightDiagonalResource() { return Resources.Right_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWideUpwardDiagonalResource() { return Resources.Wide_Upward_Diagonal; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWizardMarker(object a, object b) { ((WizardMarkers)a).Add((MarkerStyle)b); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCurrency(object a, object b) { ((NumberFormat.WizardCurrencies)a).AddCurrency((NumberFormat.Currency)b); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLinesDrawOrderColors(object a, object b) { ((LinesRegistryDrawOrder)a).Colors = (SortedList)b; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLinesDrawOrderColors(object a) { return ((LinesRegistryDrawOrder)a).Colors; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChartShapesDrawOrders(object a) { return ((ChartAppearance)a).ShapesRegistryDrawOrders; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChartLinesDrawOrders(object a) { return ((ChartAppearance)a).LinesRegistryDrawOrders; }

		/// <summary>
		/// Both arguments are cast to string, so passing any other type throws. The == operator
		/// compares by value, and two nulls compare equal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object a, object b) { return (string)a == (string)b; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLocalizedFontName(object a) { return Localization.GetLocalizedFontName((string)a); }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDomainFriendlyName(object a) { return ((AppDomain)a).FriendlyName; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor() { return Color.Black; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetRedColor() { return Color.Red; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetInvariantCulture() { return CultureInfo.InvariantCulture; }

		/// <summary>
		/// LCID is an integer locale identifier; for the invariant culture it is a fixed value, so
		/// comparing it against the value from GetInvariantCulture tells whether a culture is the
		/// invariant one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCultureLcid(object a) { return ((CultureInfo)a).LCID; }

		/// <summary>
		/// Returns the zero-based index where the item was stored, which is the list's count before
		/// the add.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddToArrayList(object a, object b) { return ((ArrayList)a).Add(b); }

		/// <summary>
		/// The SortedList indexer returns null for a missing key instead of throwing, so a null
		/// result can mean either an absent key or a stored null value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSortedListItem(object a, object b) { return ((SortedList)a)[b]; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimeHeading(object a, TimeHeadingEnum value) { ((WizTimePeriodFormat)a).TimeHeading = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetQuartersResource() { return Resources.Q1_Q2_Q3_Q4_Q1; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateType(object a, DatesFormatEnum value) { ((WizTimePeriodFormat)a).DateType = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMonthsResource() { return Resources._1_2_3_12_1; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static IDTimeHeadingEnum GetFormatId(object a) { return ((WizTimePeriodFormat)a).FormatID; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPeriodDisplay(object a, TimePeriodDisplayEnum value) { ((WizTimePeriodFormat)a).PeriodDisplay = value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPeriodDisplayData(object a, object b) { ((WizTimePeriodFormat)a).PeriodDisplayData = b; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormat(object a, object b) { ((WizTimePeriodFormat)a).Format = (string)b; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWeeksResource() { return Resources.Week1_Week2_Week3_Week52_Week5; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLogger() { return Shell.Logger; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetApplicationPalettesFolder(object a) { return ((IMGFiles)a).ApplicationPalettesFolder; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserPalettesFolder(object a) { return ((IMGFiles)a).UserPalettesFolder; }
    }
#endregion


    }
