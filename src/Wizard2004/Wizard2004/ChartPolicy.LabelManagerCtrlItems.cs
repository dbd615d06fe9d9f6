/*
 * Holds plain data for a label list view: LabelManagerCtrlItem keeps one column's text, width and
 * types, and LabelManagerCtrlListViewDetails pairs an untyped popup menu with an untyped
 * ArrayList. The ChartPolicy part adds no members.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using RenderingUnits = System.Int32;

namespace Wizard2004
{
    public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, ISerializable, ICloneable
    {
    }

    public class LabelManagerCtrlItem
    {
        public LabelManagerCtrlItem(string text, double width, ColumnDataType columnDataType, LabelViewColumnType columnType)
        {
            Text = text;
            // Width is stored as given, with no range check.
            Width = width;
            ColumnDataType = columnDataType;
            ColumnType = columnType;
        }

        public string Text { get; }
        public double Width { get; }

        public ColumnDataType ColumnDataType { get; }
        /// <summary>
        /// Only the constructor assigns ColumnType, so it stays fixed after construction.
        /// </summary>
        public LabelViewColumnType ColumnType { get; private set; }
    }

    public class LabelManagerCtrlListViewDetails
    {
        public LabelManagerCtrlListViewDetails(object popupMenu, System.Collections.ArrayList ctrlItems)
        {
            PopupMenu = popupMenu;
            // The caller's list is kept by reference, so later changes to it show through
            // CtrlItems.
            CtrlItems = ctrlItems;
        }

        public System.Collections.ArrayList CtrlItems { get; }
        public object PopupMenu { get; }
    }
}
