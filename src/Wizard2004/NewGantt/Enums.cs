/*
 * Declares display-style enums whose aliases collapse onto few values: TaskStyle has two,
 * TasksAreaStyle three, and TaskColumnHeaderStyle three (OneColumn 0, MultiColumn 1, DoNotShow 2).
 * A switch cannot list two names that share a value, so switch on these base names.
 */
namespace NewGantt
{

	public enum LineMarkersEnum
	{
		None,
		Arrows,
		Crosses,
		Circles,
		Asterisks
	}
	public enum TaskStyle 
	{ BulletedList, Box, Bullet = BulletedList, List = BulletedList }
	public enum TasksAreaStyle 
	{ List, Mixed, Box, Boxes = Box, Bulleted = List, Process = Box }
	public enum TaskColumnHeaderStyle 
	{ OneColumn, MultiColumn, DoNotShow, None = DoNotShow, NoColumns = DoNotShow, MergedRows = DoNotShow, OneLine = OneColumn, OnePartOnly = OneColumn, TwoLines = MultiColumn, AllColumns = MultiColumn, NoneVisible = DoNotShow, OnlyFirstVisible = OneColumn, AllVisible = MultiColumn, OnlyTaskData = DoNotShow, GroupAndTaskData = OneColumn, MultipleColumns = MultiColumn }


}
