/*
 * Calculates and returns spider chart axis labels as an untyped ArrayList.
 */
using System.Collections;

namespace Wizard2004
{
	public interface ISpiderChart
	{
		ArrayList GetAxesLabels();	
		void CalculateAxesLabels();
	}
}
