/*
 * Keeps the root task of a Gantt task list, along with width, zebra and separator settings for
 * each outline level, and lays out, draws and hit-tests that task tree. The constructors build a
 * four-entry Levels list, and Level1 to Level3 point into that same list. Calculate writes fresh
 * widths into those entries, rebuilds the style controller's zebra list from them and passes them
 * to the root task's own layout. Draw then paints the background, the zebra stripes and the tasks,
 * in that order. The bulleted-level setting is kept on the shared StyleController, not on this
 * object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Wizard2004;

namespace NewGantt
{
	public class LevelDescription
	{
		public bool ShowSeparators { get; set; }
		public bool ShowZebra { get; set; }
		public float Width { get; set; }
	}

	public partial class TasksListArea : IStyleController
	{
		/// <summary>
		/// A task list with its root task and one first task.
		/// </summary>
		public TasksListArea(StyleController styleController)
		{
			StyleController = styleController;
			TasksAreaStyle = styleController.TaskAreaStyle;
			Level1 = new LevelDescription();
			Level2 = new LevelDescription();
			Level3 = new LevelDescription();
			// Index 0 holds a description that has no property of its own, and Level1 to Level3
			// sit at indices 1 to 3.
			Levels = new List<LevelDescription> { new LevelDescription(), Level1, Level2, Level3 };
			TasksRoot = new Task(styleController);
			// A new list starts with one subtask under the root.
			TasksRoot.AddSubTask();
		}

		public TasksListArea(TasksListArea src, StyleController styleController)
		{
			StyleController = styleController;
			TasksAreaStyle = src.TasksAreaStyle;
			Levels = src.Levels.Select(l => new LevelDescription { ShowSeparators = l.ShowSeparators, ShowZebra = l.ShowZebra, Width = l.Width }).ToList();
			// Each level property is found by its position in the source list, so it points to the
			// copied description and not to the source's.
			Level1 = Levels[src.Levels.IndexOf(src.Level1)];
			Level2 = Levels[src.Levels.IndexOf(src.Level2)];
			Level3 = Levels[src.Levels.IndexOf(src.Level3)];
			TasksRoot = src.TasksRoot.Clone(styleController);
		}

		public StyleController StyleController { get; protected set; }

		public TasksAreaStyle TasksAreaStyle { get; set; }

		public List<LevelDescription> Levels { get; protected set; }
		public LevelDescription Level1 { get; protected set; }
		public LevelDescription Level2 { get; protected set; }
		public LevelDescription Level3 { get; protected set; }

		public int FirstBulletedLevel
		{
			get { return StyleController.FirstBulletedLevel; }
			set { StyleController.FirstBulletedLevel = value; }
		}

		public Task TasksRoot { get; protected set; }

		public RectangleF Rect
		{
			get { return TasksRoot.TaskRect; }
			set { TasksRoot.TaskRect = value; }
		}

		public TasksListArea Clone(StyleController styleController)
		{
			return new TasksListArea(this, styleController);
		}

		public void Draw(Graphics g)
		{
			if (Session.DrawingToEmfMetafile == true)
			{
				int argCurrentTasksRootColor = TasksRoot.Appearance.BackColor.Color.ToArgb();

				// When drawing to an EMF metafile, the fill is skipped only when the root colour
				// equals the field background colour and the background is also transparent.
				if (argCurrentTasksRootColor.Equals(WizColor.FieldBackgroundColor.Color.ToArgb()) == false || TasksRoot.Appearance.TransparentBackground == false)
				{
					using (Brush newB = TasksRoot.Appearance.GetBrush())
					{
						WizDrawingUtilities.FillRectangle(g, newB, Rect);
					}
				}
			}
			else
			{
				using (Brush newB = TasksRoot.Appearance.GetBrush())
				{
					WizDrawingUtilities.FillRectangle(g, newB, Rect);
				}
			}

			// The stripes are drawn after the background and before the tasks, so the tasks paint
			// over them.
			TasksRoot.DrawZebra(g);

			TasksRoot.Draw(g);
		}

		public void DrawGridlines(Graphics g)
		{
			TasksRoot.DrawBorders(g);
		}

		public void DrawLabels(Graphics g)
		{
			TasksRoot.DrawLabels(g);
		}

		public void Calculate(List<float> levelsWidths, TimelinesArea TimelinesArea, float widthToTheRight)
		{
			TimelinesArea.UpdateRowsList();

			for (int i = 0; i < Levels.Count; i++)
			{
				// The method reads levelsWidths[i] for every level, so a list shorter than Levels
				// throws ArgumentOutOfRangeException.
				Levels[i].Width = levelsWidths[i];
			}

			// This rectangle starts at the timeline area's left edge and y 0, is widened by
			// widthToTheRight, and is one timeline row tall.
			RectangleF timelinesRect = new RectangleF(new PointF(TimelinesArea.Rect.Left, 0), new SizeF(TimelinesArea.Rect.Width + widthToTheRight, TimelinesArea.TimelineRowHeight));

			PointF tasksPoint = TasksRoot.TaskRect.Location;

			// The zebra list is cleared and refilled with one item per level, in Levels order, so
			// entries from an earlier call don't remain.
			StyleController.TasksZebra.Clear();

			Levels.ForEach((a) => { StyleController.TasksZebra.Add(new ZebraItem(a.ShowZebra)); });

			TasksRoot.Calculate(tasksPoint, Levels, TasksRoot.TaskRect.Width, 0, timelinesRect);
		}

		public IHSelectable CheckObject(PointF pt)
		{
			// A point outside the area returns null without searching the tree.
			if (Rect.Contains(pt) == false) return null;

			return TasksRoot.CheckObject(pt);
		}

		public List<IHSelectable> CheckObject(RectangleF pt)
		{
			List<IHSelectable> allObjects = new List<IHSelectable>();
			TasksRoot.CheckObject(pt, allObjects);

			return allObjects;
		}

		public void UpdateTaskStyle(int firstBulletedLevel)
		{
			FirstBulletedLevel = firstBulletedLevel;

			TasksRoot.UpdateTaskStyle();

			// Levels are checked against the root's current MaxLevel after the new style is
			// applied.
			VerifyLevels();
		}

		public void VerifyLevels()
		{
			TasksRoot.VerifyLevels(TasksRoot.MaxLevel, FirstBulletedLevel, -1);
		}

		public void SetMaxLevelLevel(int maxLevel)
		{
			// This does the same check as VerifyLevels, but with a max level that the caller
			// passes in.
			TasksRoot.VerifyLevels(maxLevel, FirstBulletedLevel, -1);
		}

		public void PrintTasksDiagnostic() {}
	}
}
