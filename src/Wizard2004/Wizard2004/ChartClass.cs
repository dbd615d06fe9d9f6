/*
 * Holds one chart class: a ChartClassEnum key, a display name, an image index and a SortedList of
 * chart types that starts empty. After construction, only the type list can be replaced.
 */
using System.Collections;

namespace Wizard2004
{
	public class ChartClass
	{
		/// <summary>
		/// A chart class with no chart types yet.
		/// </summary>
		public ChartClass(ChartClassEnum classEnum, string name, int imageIndex)
		{
			m_ClassTypes = new SortedList();
			m_ClassEnum = classEnum;
			m_Name = name;
			m_ImageIndex = imageIndex;
		}

		private SortedList m_ClassTypes;
		private ChartClassEnum m_ClassEnum;
		private string m_Name;
		private int m_ImageIndex;

		public int ImageIndex
		{
			get
			{
				return m_ImageIndex;
			}
		}

		/// <summary>
		/// The setter swaps in a whole new list, so code still holding the old reference will not
		/// see later changes.
		/// </summary>
		public SortedList ClassTypes
		{
			get
			{
				return m_ClassTypes;
			}

			set
			{
				m_ClassTypes = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		public ChartClassEnum Key
		{
			get
			{
				return m_ClassEnum;
			}
		}
	}
}
