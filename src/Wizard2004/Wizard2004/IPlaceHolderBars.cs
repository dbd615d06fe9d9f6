/*
 * Marks or unmarks the bar at a column index as a placeholder.
 */
namespace Wizard2004
{
	public interface IPlaceHolderBars
	{
		void SetPlaceHolderBar(int columnIndex, bool isPlaceHolder);
	
	}
}
