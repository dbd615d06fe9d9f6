/*
 * Declares what a main window offers to chart code: its IChartView, two calls that take an
 * IChartPolicy, and refresh calls for the caption, menus, undo options, zoom percent and mini
 * toolbars.
 */
namespace Wizard2004
{
    public interface IAppWindow
    {
        IChartView ChartView { get; }
        void SetChart(IChartPolicy chartPolicy);
        void ReplaceChartPolicy(IChartPolicy chartPolicy);
        void SetChartCaption();
        void EnableDisableUndoOptions();
        void ConfigureChartMenu();
        void SetUpMainMenu();
        void UpdateZoomPercentCombo(double zoom);
        void UpdateMenus();
        void OnSegmentSelectionChanged();
        void HideMiniToolbars();
    }
}
