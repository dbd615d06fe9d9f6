/*
 * DoFit returns a Boolean for a given Graphics surface and font size in points.
 */
using System;
using System.Drawing;

namespace Wizard2004
{
	public interface ILabelFitter
	{
		Boolean DoFit(Graphics g, Single fontSizeInPoints);
	}
}
