/*
 * Objects return a multiselect style, and a style can merge another style passed to it.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface IMultiselectable
	{
		IMultiselectableStyle GetMultiselectableStyle();
	}


	public interface IMultiselectableStyle
	{
		void Merge(IMultiselectableStyle item);
	}
}
