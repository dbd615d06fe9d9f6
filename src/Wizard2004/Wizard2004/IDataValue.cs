/*
 * Exposes a settable numeric value and a read-only absolute value.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Wizard2004
{
	public interface IDataValue
	{
		double Value { get; set; }
		double AbsValue { get; }
	}
}
