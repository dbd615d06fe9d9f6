/*
 * Adds bar sorting to IBarChartPolicy: sort order, inclusion of a column in the sort, absolute
 * value and width sorting. Read-only flags report which sorts are available.
 */
namespace Wizard2004
{
    public interface IBarSorting : IBarChartPolicy
    {
        SortTypeEnum BarSortOrder { get; set; }
        void IncludeBarInSort(int columnIndex, bool include);
        bool BarSortingAvailable { get; }
        bool SortByAbsValue { get; set; }
        bool SortByAbsValueAvailable { get; }
        bool SortByHightAvailable { get; }
        bool SortByWidthAvailable { get; }
        bool SortByWidth { get; set; }
    }
}
