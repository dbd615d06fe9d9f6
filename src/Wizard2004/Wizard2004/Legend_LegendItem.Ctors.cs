using System.Drawing;

namespace Wizard2004
{
    public partial class Legend
    {
        public partial class LegendItem
        {
            /// <summary>
            /// The legend's item for a series (or other keyed object): its key, text, key style and
            /// label, shown at the given display index.
            /// </summary>
            public LegendItem(Legend parent, ILegendItemStyle style, int index)
            {
                visible = true;
                KEY_SIZE = new SizeF(KEY_WIDTH, KEY_HEIGHT);
                mouseOffset = new PointF(0f, 0f);
                size = new SizeF(DEFAULT_WIDTH, DEFAULT_HEIGHT);
                this.parent = parent;
                this.style = style;
                key = style.ObjectKey;
                text = style.Name;
                displayIndex = index;
                Label = new CenteredWizLabel(LabelTypeEnum.Legend_Item_Label, this, text, parent.Color, ContentAlignment.MiddleLeft);
            }

            /// <summary>
            /// Whether the item may take its new place when the legend items are moved.
            /// </summary>
            public bool AllowMoveUpdate { get; set; }
        }
    }
}
