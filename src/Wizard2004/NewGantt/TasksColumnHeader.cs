/*
 * A column header that also carries an integer level, set at construction and copied by copies;
 * other code can read it, but only derived types may change it.
 */
using System.Security.Policy;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace NewGantt
{
	public partial class TasksColumnHeader : ColumnHeader
	{
		public TasksColumnHeader(int level, StyleController styleController) : base(styleController)
		{
			this.level = level;
		}

		public TasksColumnHeader(TasksColumnHeader src, StyleController styleController) : base(src, styleController)
		{
			this.level = src.level;
		}

		private int level;

		public int Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.level;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set {
				this.level = value;
			}
		}

		/// <summary>
		/// This hides ColumnHeader.Clone, so the level is kept only when it is called on this type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TasksColumnHeader Clone(StyleController styleController)
		{
			return new TasksColumnHeader(this, styleController);
		}
	}
}
