using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WizardResourceManager;
using Wizard2004.AppMath;

namespace Wizard2004
{
	/// <summary>
	/// Primary linear Y axis.
	/// </summary>
	public interface ILinearYAxis : IFormatAxes
	{
		LinearAxis YAxis { get; set; }
	}
}
