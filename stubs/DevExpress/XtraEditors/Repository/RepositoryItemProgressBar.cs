// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemProgressBar: range, step and look of a progress bar.
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        bool percentView = true, showTitle;

        public override string EditorTypeName { get { return "ProgressBarControl"; } }

        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get; set; } = 10;

        /// <summary>True: the title shows the position as a percentage of the range.</summary>
        public bool PercentView { get { return percentView; } set { percentView = value; OnPropertiesChanged(); } }

        /// <summary>True: the position is written on the bar.</summary>
        public bool ShowTitle { get { return showTitle; } set { showTitle = value; OnPropertiesChanged(); } }

        public Color StartColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.Empty;
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }
}
