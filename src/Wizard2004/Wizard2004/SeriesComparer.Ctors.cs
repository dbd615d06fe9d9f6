namespace Wizard2004
{
	public partial class SeriesComparer
	{
		public SeriesComparer(SortTypeEnum sortType)
		{
			m_SortType = sortType;
		}
	}
}
