/*
 * Lists setters for an axis's visibility, tick marks, labels, title and min, max and major
 * interval values, each keyed by AxisType. The linear or logarithmic choice takes a single flag
 * and no AxisType, so it is not set per axis here.
 */
namespace Wizard2004
{
    public interface IAxesProperties
    {
        void SetAxisVisible(AxisType aType, bool visible);
        void SetAxisTickMarksVisible(AxisType aType, bool visible);
        void SetAxisMinValue(AxisType aType, double value);
        void SetAxisMaxValue(AxisType aType, double value);
        void SetAxisMajorScaleInterval(AxisType aType, double value);
        void SetAxisScaleLinearLog(bool isLogarithmicScale);
        void SetAxisLabelsVisible(AxisType aType, bool visible);
        void SetAxisTitleVisible(AxisType aType, bool visible);
        void SetAxisTitle(AxisType aType, string title);
    }
}
