/*
 * Wraps one SortBarsControl in a group panel; InitializeComponent builds everything.
 */
using System.Windows.Forms;

namespace Wizard2004.WizardUITypes.TaskPane.Bars
{
    public partial class BarsOptionsSortControl : UserControl
    {
        public BarsOptionsSortControl()
        {
            InitializeComponent();
        }
    }
}
