namespace NewGantt
{

	/// <summary>
	/// In each enum here the first member is its zero default.
	/// </summary>
	public enum LineMarkersEnum
	{
		None,
		Arrows,
		Crosses,
		Circles,
		Asterisks
	}
	public enum TaskStyle 
	{ BulletedList, Box, Bullet = BulletedList }
	public enum TasksAreaStyle 
	{ List, Mixed, Box }
	public enum TaskColumnHeaderStyle 
	{ OneColumn, MultiColumn, DoNotShow }


}
