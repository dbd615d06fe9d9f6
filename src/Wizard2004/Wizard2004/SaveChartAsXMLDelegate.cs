/*
 * Callback signature that takes a chart policy and a MemoryStream output and returns a bool.
 */
using System.IO;

namespace Wizard2004
{
	public delegate bool SaveChartAsXMLDelegate(IChartPolicyBase chartPolicy, MemoryStream outStream);
}
