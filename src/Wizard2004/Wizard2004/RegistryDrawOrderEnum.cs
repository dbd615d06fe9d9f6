/*
 * Names the draw-order settings for shapes, markers, lines and shade palettes, split into
 * black-and-white, color and no-shading variants.
 */
namespace Wizard2004
{
    /// <summary>
    /// Values are used as indexes, so keep this order.
    /// </summary>
    public enum RegistryDrawOrderEnum
    {
        ShapeBW,
        ShapeColor,
        MarkerBW,
        MarkerColor,
        LinesBW_StyleOff,
        LinesBW_StyleOn,
        LinesColor_StyleOff,
        LinesColor_StyleOn,
        LinesNoShading_StyleOff,
        LinesNoShading_StyleOn,
        ShadesPalettes,
        /// <summary>
        /// These four names alias the no-shading line entries. SecondaryLinesCustomColors and
        /// LineEnhLineDrawOrder are both 9, and SecondaryLinesSingleColor and LineDrawOrder are
        /// both 8.
        /// </summary>
        SecondaryLinesCustomColors = LinesNoShading_StyleOn,
        SecondaryLinesSingleColor = LinesNoShading_StyleOff,
        LineEnhLineDrawOrder = LinesNoShading_StyleOn,
        LineDrawOrder = LinesNoShading_StyleOff
    }
}
