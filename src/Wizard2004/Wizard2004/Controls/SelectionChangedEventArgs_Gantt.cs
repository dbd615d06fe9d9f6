/*
 * Event data for a selection range and its font name, size and style, all five set together by the
 * only constructor.
 */
using System;
using System.Drawing;

namespace Wizard2004.Controls
{
	public class SelectionChangedEventArgs_Gantt : EventArgs
	{
		#region 字段

		public FontStyle FontStyle = FontStyle.Regular;

		public string FontName = null;

		public float? FontSize = null;

		#endregion 字段

		#region 属性

		public int SelectionStart { get; set; }

		public int SelectionLength { get; set; }

		#endregion 属性

		#region 方法

		/// <summary>
		/// Arguments are stored unchanged, so a null fontName or fontSize stays null, and the field
		/// defaults are always overwritten.
		/// </summary>
		public SelectionChangedEventArgs_Gantt(int start, int length, string fontName, float? fontSize, FontStyle fontStyle)
		{
			this.SelectionStart = start;
			this.SelectionLength = length;
			this.FontName = fontName;
			this.FontSize = fontSize;
			this.FontStyle = fontStyle;
		}

		#endregion 方法
	}
}
