/*
 * Lets an object that holds bar comparison lines insert and remove a line, answer LineIsAttached
 * with an int, refresh its collection, and give a float drawing position from an area size and
 * start point.
 */
namespace Wizard2004
{
    public interface IBarComparisonLinesContainer
    {
        float GetDrawingPoint(BarComparisonLine bcLine, float drawingArea, float startingPoint);
        int LineIsAttached(BarComparisonLine bcLine);
        void RemoveLine(BarComparisonLine bcLine);
        void InsertLine(BarComparisonLine bcLine);
        void UpdateBarComparisonLinesCollection();
    }
}
