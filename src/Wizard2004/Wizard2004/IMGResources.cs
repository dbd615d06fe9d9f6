using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TalneVia_SG")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TalneVia_DX")]

namespace Wizard2004
{
    /// <summary>
    /// The images, icons and cursors of the chart editor, read from the embedded resource "Wizard2004.IMGResources".
    /// </summary>
    internal class IMGResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Wizard2004.IMGResources", typeof(IMGResources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Area { get { return (Bitmap)ResourceManager.GetObject("Area", Culture); } }
        internal static Bitmap Bar_Mekko { get { return (Bitmap)ResourceManager.GetObject("Bar_Mekko", Culture); } }
        internal static Bitmap Cascade { get { return (Bitmap)ResourceManager.GetObject("Cascade", Culture); } }
        internal static Bitmap Cluster_Bar { get { return (Bitmap)ResourceManager.GetObject("Cluster_Bar", Culture); } }
        internal static Bitmap Gantt { get { return (Bitmap)ResourceManager.GetObject("Gantt", Culture); } }
        internal static Bitmap GripBL { get { return (Bitmap)ResourceManager.GetObject("GripBL", Culture); } }
        internal static Bitmap GripBLGreen { get { return (Bitmap)ResourceManager.GetObject("GripBLGreen", Culture); } }
        internal static Bitmap GripBLRed { get { return (Bitmap)ResourceManager.GetObject("GripBLRed", Culture); } }
        internal static Bitmap GripBR { get { return (Bitmap)ResourceManager.GetObject("GripBR", Culture); } }
        internal static Bitmap GripBRGreen { get { return (Bitmap)ResourceManager.GetObject("GripBRGreen", Culture); } }
        internal static Bitmap GripBRRed { get { return (Bitmap)ResourceManager.GetObject("GripBRRed", Culture); } }
        internal static Bitmap GripH { get { return (Bitmap)ResourceManager.GetObject("GripH", Culture); } }
        internal static Bitmap GripHGreen { get { return (Bitmap)ResourceManager.GetObject("GripHGreen", Culture); } }
        internal static Bitmap GripHRed { get { return (Bitmap)ResourceManager.GetObject("GripHRed", Culture); } }
        internal static Bitmap GripTL { get { return (Bitmap)ResourceManager.GetObject("GripTL", Culture); } }
        internal static Bitmap GripTLGreen { get { return (Bitmap)ResourceManager.GetObject("GripTLGreen", Culture); } }
        internal static Bitmap GripTLRed { get { return (Bitmap)ResourceManager.GetObject("GripTLRed", Culture); } }
        internal static Bitmap GripTR { get { return (Bitmap)ResourceManager.GetObject("GripTR", Culture); } }
        internal static Bitmap GripTRGreen { get { return (Bitmap)ResourceManager.GetObject("GripTRGreen", Culture); } }
        internal static Bitmap GripTRRed { get { return (Bitmap)ResourceManager.GetObject("GripTRRed", Culture); } }
        internal static Bitmap GripV { get { return (Bitmap)ResourceManager.GetObject("GripV", Culture); } }
        internal static Bitmap GripVGreen { get { return (Bitmap)ResourceManager.GetObject("GripVGreen", Culture); } }
        internal static Bitmap GripVRed { get { return (Bitmap)ResourceManager.GetObject("GripVRed", Culture); } }
        internal static Bitmap Growth_Growth { get { return (Bitmap)ResourceManager.GetObject("Growth_Growth", Culture); } }
        internal static Bitmap Growth_Share { get { return (Bitmap)ResourceManager.GetObject("Growth_Share", Culture); } }
        internal static Bitmap Line { get { return (Bitmap)ResourceManager.GetObject("Line", Culture); } }
        internal static Bitmap Marimekko { get { return (Bitmap)ResourceManager.GetObject("Marimekko", Culture); } }
        internal static Bitmap OBP_Mekko { get { return (Bitmap)ResourceManager.GetObject("OBP_Mekko", Culture); } }
        internal static Bitmap Pie { get { return (Bitmap)ResourceManager.GetObject("Pie", Culture); } }
        internal static Bitmap Priravio_Graphics_Logo { get { return (Bitmap)ResourceManager.GetObject("Priravio_Graphics_Logo", Culture); } }
        internal static Bitmap Priravio_Graphics_Logo_BW { get { return (Bitmap)ResourceManager.GetObject("Priravio_Graphics_Logo_BW", Culture); } }
        internal static Bitmap Priravio_Logo { get { return (Bitmap)ResourceManager.GetObject("Priravio_Logo", Culture); } }
        internal static Bitmap ROS_ROA_vs_RMS { get { return (Bitmap)ResourceManager.GetObject("ROS_ROA_vs_RMS", Culture); } }
        internal static Bitmap Relative_Gantt { get { return (Bitmap)ResourceManager.GetObject("Relative_Gantt", Culture); } }
        internal static Bitmap Stacked_Bar { get { return (Bitmap)ResourceManager.GetObject("Stacked_Bar", Culture); } }
        internal static Bitmap XY_Linear_Bubble { get { return (Bitmap)ResourceManager.GetObject("XY_Linear_Bubble", Culture); } }
        internal static Bitmap XY_Linear_Scatter { get { return (Bitmap)ResourceManager.GetObject("XY_Linear_Scatter", Culture); } }
        internal static Bitmap _100Pct_Area { get { return (Bitmap)ResourceManager.GetObject("_100Pct_Area", Culture); } }
        internal static Bitmap _100pct_Stacked_bar { get { return (Bitmap)ResourceManager.GetObject("_100pct_Stacked_bar", Culture); } }
        internal static Bitmap _copy { get { return (Bitmap)ResourceManager.GetObject("_copy", Culture); } }
        internal static Bitmap _del { get { return (Bitmap)ResourceManager.GetObject("_del", Culture); } }
        internal static Bitmap _Replace { get { return (Bitmap)ResourceManager.GetObject("_Replace", Culture); } }
        internal static Bitmap days { get { return (Bitmap)ResourceManager.GetObject("days", Culture); } }
        internal static Bitmap left1 { get { return (Bitmap)ResourceManager.GetObject("left1", Culture); } }
        internal static Bitmap months { get { return (Bitmap)ResourceManager.GetObject("months", Culture); } }
        internal static Bitmap quarters { get { return (Bitmap)ResourceManager.GetObject("quarters", Culture); } }
        internal static Bitmap right1 { get { return (Bitmap)ResourceManager.GetObject("right1", Culture); } }
        internal static Bitmap weeks { get { return (Bitmap)ResourceManager.GetObject("weeks", Culture); } }
        internal static Bitmap years { get { return (Bitmap)ResourceManager.GetObject("years", Culture); } }
        internal static Icon Error { get { return (Icon)ResourceManager.GetObject("Error", Culture); } }
        internal static Icon Move { get { return (Icon)ResourceManager.GetObject("Move", Culture); } }
        internal static Icon TaskUpDown { get { return (Icon)ResourceManager.GetObject("TaskUpDown", Culture); } }
        internal static ImageListStreamer LineStylesImageStream { get { return (ImageListStreamer)ResourceManager.GetObject("LineStylesImageStream", Culture); } }
    }
}
