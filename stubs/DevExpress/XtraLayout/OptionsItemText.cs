// Stand-in for DevExpress.XtraLayout.OptionsItemText: how the captions of a group's items are placed.
namespace DevExpress.XtraLayout
{
    public class OptionsItemText
    {
        /// <summary>The gap between an item's caption and its control.</summary>
        public int TextToControlDistance { get; set; } = 5;
    }
}
