/*
 * Gives ChartXmlConverter a flat set of static helpers, each doing one property read, property
 * write or method call. Most take their receiver and reference arguments as object and cast them
 * to the expected chart, XML or collection type, so type checking happens only at run time. A
 * receiver of the wrong type throws InvalidCastException at the cast, and a null receiver throws
 * NullReferenceException at the cast or the member access. The helpers share no state, and they
 * need no call order among themselves except where the wrapped object does, such as advancing an
 * iterator before reading it. Every method is marked NoInlining, so the JIT keeps each one as a
 * separate call that shows up in stack traces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using System.Windows;

using Wizard2004;

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Needs no argument and returns WizColor.Transparent typed as object, the same untyped
		/// form that the color getters below take as their receiver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTransparentColor()
		{
			return WizColor.Transparent;
		}

		/// <summary>
		/// Advances the XPath iterator. Current is meaningful only after a call returns true, and
		/// false means the node set is exhausted, so a loop must test the result before reading the
		/// current node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IteratorMoveNext(object iterator)
		{
			return ((XPathNodeIterator)iterator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellFormatConditions(object cell)
		{
			return ((DataCell)cell).CellFormatConditions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormatCondition(object conditions, object condition)
		{
			((FormatConditions)conditions).Add((FormatCondition)condition);
		}

		/// <summary>
		/// XPathNodeIterator.Count gives the size of the whole node set without moving the caller's
		/// position, so it can be read before or during a MoveNext loop. Some iterators get it by
		/// cloning themselves and walking the entire set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIteratorCount(object iterator)
		{
			return ((XPathNodeIterator)iterator).Count;
		}

		/// <summary>
		/// Returns the item's string value typed as object; callers that need a number pass it on
		/// to XmlToDouble or ParseInt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemValue(object item)
		{
			return ((XPathItem)item).Value;
		}

		/// <summary>
		/// ArrayList.Add returns the zero-based index of the new element, which equals Count before
		/// the add. Adding to a list holding 3 items returns 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ArrayListAdd(object list, object value)
		{
			return ((ArrayList)list).Add(value);
		}

		/// <summary>
		/// The index must lie in 0..Count-1, or ArgumentOutOfRangeException is thrown. A stored
		/// null comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ArrayListGetItem(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		/// <summary>
		/// The prefix is cast to string, so a null prefix passes the cast and is assigned
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPrefixChar(object cell, object prefix)
		{
			((DataCell)cell).PrefixChar = (string)prefix;
		}

		/// <summary>
		/// This helper and the four after it each read one member of a FitTestParameters instance
		/// independently, so each value reflects the object at the moment that helper is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMinimumSmartPlacePointSize(object parameters)
		{
			return ((FitTestParameters)parameters).MinimumSmartPlacePointSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPointSizeBegin(object parameters)
		{
			return ((FitTestParameters)parameters).PointSizeBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPointSizeDecrement(object parameters)
		{
			return ((FitTestParameters)parameters).PointSizeDecrement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPointSizeRange(object parameters)
		{
			return ((FitTestParameters)parameters).PointSizeRange;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetQuotient(object parameters)
		{
			return ((FitTestParameters)parameters).Quotient;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double XmlToDouble(object text)
		{
			return XmlConvert.ToDouble((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMarginLines(object layout)
		{
			return ((ChartLayout)layout).MarginLines;
		}

		/// <summary>
		/// A key that is absent from the SortedList returns null instead of throwing. A null key
		/// throws ArgumentNullException, and a key that cannot be compared with the stored keys
		/// throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SortedListGetItem(object list, object key)
		{
			return ((SortedList)list)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPercentValue(object line)
		{
			return ((ResizeLine)line).PercentValue;
		}

		/// <summary>
		/// The attribute name is cast to string, and the verdict comes entirely from the reader's
		/// ValueIsTrue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AttributeValueIsTrue(object reader, object name)
		{
			return ((XMLAttributesReader)reader).ValueIsTrue((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MarginsLayoutEnum GetMarginsLayout(object layout)
		{
			return ((ChartLayout)layout).MarginsLayout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCustomLayout(object layout)
		{
			return ((ChartLayout)layout).CustomLayout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ResizeLineEnum GetMarginType(object line)
		{
			return ((ResizeLine)line).MarginType;
		}

		/// <summary>
		/// Returns false once the sequence is exhausted. An enumerator from ArrayListGetEnumerator
		/// throws InvalidOperationException here if the list was changed after the enumerator was
		/// created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColorIndex(object color)
		{
			return ((WizColor)color).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetColor(object color)
		{
			return ((WizColor)color).Color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ColorIntensityEnum GetColorIntensity(object color)
		{
			return ((WizColor)color).Intensity;
		}

		/// <summary>
		/// int.Parse honors the given NumberStyles with the current culture. With
		/// NumberStyles.HexNumber, "1F" parses to 31. Text outside the Int32 range throws
		/// OverflowException, and text that does not fit the styles throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text, NumberStyles styles)
		{
			return int.Parse((string)text, styles);
		}

		/// <summary>
		/// The value is assigned as given; this helper performs no range check on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColorDisplayOrderUI(object color, int value)
		{
			((WizColor)color).DisplayOrderUI = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIncludeInTotal(object series, bool value)
		{
			((Series)series).IncludeInTotal = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomSortOrder(object series, int value)
		{
			((Series)series).CustomSortOrder = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataTableFormat(object series, DataTableFormatEnum value)
		{
			((Series)series).DataTableFormat = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryNumberFormat(object entry)
		{
			return ((DataTableEntry)entry).NumberFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetUseMarkersOnly(object chart)
		{
			return ((ILineChart)chart).UseMarkersOnly;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowIndex(object series)
		{
			return ((Series)series).RowIndex;
		}

		/// <summary>
		/// The lookup itself happens in WizardPatterns.GetByDisplayOrderUI, and its result is
		/// returned typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPatternByDisplayOrderUI(object patterns, int displayOrderUI)
		{
			return ((WizardPatterns)patterns).GetByDisplayOrderUI(displayOrderUI);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetLineStyleWidth(object style)
		{
			return ((ChartLineStyle)style).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesStyle(object series)
		{
			return ((ISeriesLineStyle)series).SeriesStyle;
		}

		/// <summary>
		/// Passes marker type, size and the custom flag together in a single SetMarker call, so all
		/// three are applied by that one method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMarker(object style, MarkerStyleEnum markerType, float size, bool isCustom)
		{
			((SeriesLineStyle)style).SetMarker(markerType, size, isCustom);
		}

		/// <summary>
		/// XmlConvert.ToBoolean trims whitespace and then accepts only "true" or "1" for true and
		/// "false" or "0" for false. Matching is case-sensitive, so "True" throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool XmlToBoolean(object text)
		{
			return XmlConvert.ToBoolean((string)text);
		}

		/// <summary>
		/// Separate setters exist for StackedBarSeries and BubbleSeries because each type has its
		/// own IncludeInSort. Passing a series of the other type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStackedBarSeriesIncludeInSort(object series, bool value)
		{
			((StackedBarSeries)series).IncludeInSort = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBubbleSeriesIncludeInSort(object series, bool value)
		{
			((BubbleSeries)series).IncludeInSort = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelText(object label)
		{
			return ((IWizLabel)label).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesDataTableEntry(object series)
		{
			return ((Series)series).DataTableEntry;
		}

		/// <summary>
		/// SortedList.Values is a live list in key order, not a snapshot, so later adds or removes
		/// on the SortedList show up in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SortedListGetValues(object list)
		{
			return ((SortedList)list).Values;
		}

		/// <summary>
		/// Only a {0} placeholder can be filled, because a single argument is passed. For example,
		/// "{0} %" with 12 gives "12 %". A format that refers to {1} throws FormatException, a null
		/// format throws ArgumentNullException, and formatting uses the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		/// <summary>
		/// The color is cast to WizColor before assignment, so any other object fails the cast
		/// before the font is touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFontColor(object font, object color)
		{
			((DefaultFontWithAttributes)font).FontColor = (WizColor)color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomFont(object series)
		{
			return ((Series)series).CustomFont;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCustomSortOrder(object series)
		{
			return ((Series)series).CustomSortOrder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DataTableFormatEnum GetDataTableFormat(object series)
		{
			return ((Series)series).DataTableFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomStyle(object item)
		{
			return ((ICustomStyle)item).Style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPatternDisplayOrderUI(object pattern)
		{
			return ((PatternStyle)pattern).DisplayOrderUI;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetSeriesLineWidth(object style)
		{
			return ((SeriesLineStyle)style).LineWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetLabelIncludeYValue(object series)
		{
			return ((DataPointSeries)series).LabelIncludeYValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ChartSubTypeEnum GetChartType(object policy)
		{
			return ((ChartPolicy)policy).ChartType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ArrayListGetCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesLabel(object series)
		{
			return ((ISeriesLabel)series).Label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarDataTableEntry(object bar)
		{
			return ((DataPointBar)bar).DataTableEntry;
		}

		/// <summary>
		/// Calls the static DataTableEntry.GetDefaultNumberFormat and needs no receiver. A null
		/// numberFormat passes the cast unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultNumberFormat(DataTableFormatEnum format, object numberFormat)
		{
			return DataTableEntry.GetDefaultNumberFormat(format, (NumberFormat)numberFormat);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LabelTypeEnum GetDataTableLabelType(object entry)
		{
			return ((DataTableEntry)entry).DataTableLabelType;
		}

		/// <summary>
		/// SortedList.Remove does nothing when the key is absent, but a null key throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SortedListRemove(object list, object key)
		{
			((SortedList)list).Remove(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldColor()
		{
			return WizColor.FieldColor;
		}

		/// <summary>
		/// The returned enumerator starts before the first element, so EnumeratorMoveNext must
		/// succeed before its current item is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ArrayListGetEnumerator(object list)
		{
			return ((ArrayList)list).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnIndex(object bar)
		{
			return ((Bar)bar).ColumnIndex;
		}

		/// <summary>
		/// Needs a BarChartPolicy. A plain ChartPolicy of another kind fails the cast, unlike
		/// GetChartType, which accepts any ChartPolicy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SortTypeEnum GetBarSortOrder(object policy)
		{
			return ((BarChartPolicy)policy).BarSortOrder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetClusterBarIncludeInSort(object bar)
		{
			return ((ClusterBar)bar).IncludeInSort;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelNegTotal(object bar)
		{
			return ((StackedBar)bar).LabelNegTotal;
		}

		/// <summary>
		/// The decision comes entirely from Segment.ShouldSerialize; this helper adds no condition
		/// of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SegmentShouldSerialize(object segment)
		{
			return ((Segment)segment).ShouldSerialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChartAppearance(object policy)
		{
			return ((ChartPolicy)policy).ChartAppearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChartLines(object appearance)
		{
			return ((ChartAppearance)appearance).ChartLines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentSeries(object segment)
		{
			return ((Segment)segment).Series;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesAxis(object series)
		{
			return ((ISeriesAxis)series).Axis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentY2PercentFormat(object values)
		{
			return ((ISegmentValues)values).SegmentY2PercentFormat;
		}

		/// <summary>
		/// Type() is a method on Axis rather than a property, so each call runs that method again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AxisType GetAxisType(object axis)
		{
			return ((Axis)axis).Type();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetShowValueLabels(object values)
		{
			return ((ISegmentValues)values).ShowValueLabels;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetShowValuePartLabels(object values)
		{
			return ((ISegmentValues)values).ShowValuePartLabels;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetLinkVisible(object link)
		{
			return ((SegmentLink)link).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetManualLink(object link, bool value)
		{
			((SegmentLink)link).ManualLink = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetManualLink(object link)
		{
			return ((SegmentLink)link).ManualLink;
		}

		/// <summary>
		/// RectangleF is a value type, so the caller gets a copy, and changing it does not change
		/// the connection point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RectangleF GetConnectionRectangle(object point)
		{
			return ((ConnectionPoint)point).Rectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSegmentSide(object point, LinkSegmentSideEnum value)
		{
			((ConnectionPoint)point).SegmentSide = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConnectionLocation(object point, RectPointEnum value)
		{
			((ConnectionPoint)point).Location = value;
		}

		/// <summary>
		/// Gives the number of key/value pairs in the SortedList; valid keys for SortedListGetItem
		/// exist only while this is above zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SortedListGetCount(object list)
		{
			return ((SortedList)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentKey(object segment)
		{
			return ((Segment)segment).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowTotalAsSumWithNegative(object bars, bool value)
		{
			((IStackedBars)bars).ShowTotalAsSumWithNegative = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetShowNegativeTotalAbove(object bars)
		{
			return ((IStackedBars)bars).ShowNegativeTotalAbove;
		}

		/// <summary>
		/// Equals is called on the first format, so a null first argument throws
		/// NullReferenceException, while a null second argument passes the cast and reaches Equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NumberFormatEquals(object format, object other)
		{
			return ((NumberFormat)format).Equals((NumberFormat)other);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGrandTotalNumberFormat(object total)
		{
			return ((IGrandTotal)total).GrandTotalNumberFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIncludeGrandTotal(object total)
		{
			return ((IGrandTotal)total).IncludeGrandTotal;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelGrandTotal(object total)
		{
			return ((IGrandTotal)total).LabelGrandTotal;
		}

		/// <summary>
		/// Passes a float through Conv.ToHiMetrics and needs no receiver; HiMetricsToPixel below
		/// works the same way through Conv.HiMetricsToPixel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ToHiMetrics(float value)
		{
			return Conv.ToHiMetrics(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBottomBorder(object border)
		{
			return ((WizBorder)border).Bottom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTopBorder(object border)
		{
			return ((WizBorder)border).Top;
		}

		/// <summary>
		/// The name is cast to string and handed to BorderLine.ShouldSerializeColor, which alone
		/// decides the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool BorderLineShouldSerializeColor(object line, object name)
		{
			return ((BorderLine)line).ShouldSerializeColor((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBorderLineVisible(object line)
		{
			return ((BorderLine)line).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderLineVisible(object line, bool value)
		{
			((BorderLine)line).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float HiMetricsToPixel(float value)
		{
			return Conv.HiMetricsToPixel(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderLineWidth(object line, float value)
		{
			((BorderLine)line).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderIsCustom(object border, bool value)
		{
			((WizBorder)border).IsCustom = value;
		}

		/// <summary>
		/// Type.GetTypeFromHandle turns a runtime handle, such as typeof(X).TypeHandle, back into
		/// its Type object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Opens an element with a local name and no namespace. Each call must be matched later by
		/// WriteEndElement on the same writer, or the written XML stays unbalanced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStartElement(object writer, object name)
		{
			((XmlWriter)writer).WriteStartElement((string)name);
		}

		/// <summary>
		/// PointF is a value type, so the midpoint is returned as a copy. Changing it has no effect
		/// until it is written back through SetMovedMidPoint.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PointF GetMovedMidPoint(object line)
		{
			return ((WizardAdornmentLine)line).MovedMidPoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetPercentNumberFormatFollowsDefaults(object line)
		{
			return ((WizardAdornmentLine)line).PercentNumberFormatFollowsDefaults;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPercentNumberFormat(object line)
		{
			return ((WizardAdornmentLine)line).PercentNumberFormat;
		}

		/// <summary>
		/// The cast needs exactly WizValue&lt;float&gt;, so a WizValue with any other type argument
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ValueIsDefault(object value)
		{
			return ((WizValue<float>)value).IsDefault;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineStyle(object line)
		{
			return ((WizardAdornmentLine)line).Style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLineStatus(object line, AdornmentLineStatus value)
		{
			((WizardAdornmentLine)line).LineStatus = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMovedMidPoint(object line, PointF value)
		{
			((WizardAdornmentLine)line).MovedMidPoint = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForcedOffset(object line, float value)
		{
			((WizardAdornmentLine)line).ForcedOffset = value;
		}

		/// <summary>
		/// The display order comes from the IBarChartPolicy interface, so any policy implementing
		/// that interface is accepted here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarsDisplayOrder(object policy)
		{
			return ((IBarChartPolicy)policy).BarsDisplayOrder;
		}

		/// <summary>
		/// Returns the line's start bar typed as object; GetEndBar below reads the other end the
		/// same way, and either can be passed to GetColumnIndex if it is a Bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartBar(object line)
		{
			return ((WizardAdornmentLine)line).StartBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEndBar(object line)
		{
			return ((WizardAdornmentLine)line).EndBar;
		}
	}
}
