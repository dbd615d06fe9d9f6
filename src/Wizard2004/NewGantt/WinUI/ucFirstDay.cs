/*
 * Mirrors the chart policy's first day of the week in a two-item radio group: SetControls selects
 * item 0 for Sunday and item 1 otherwise, and a selection change writes Sunday or Monday back,
 * then calls OnChanged.
 */
using System;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
	public partial class ucFirstDay : GanttUserControlBase 
	{
		public ucFirstDay()
		{
			InitializeComponent();
		}

		protected override void SetControls()
		{
			// Any stored day other than Sunday, such as Saturday, shows as item 1.
			if(chartPolicy.TimelinesHeader.FirstDayOfTheWeek == DayOfWeek.Sunday)
				uxFirstDayOfTheWeek.SelectedIndex = 0;
			else
				uxFirstDayOfTheWeek.SelectedIndex = 1;
		}

		private void uxSundayMonday_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While init is set, the selection is neither stored nor reported through OnChanged.
			if(init)
				return;
			
			if(uxFirstDayOfTheWeek.SelectedIndex == 0)
				chartPolicy.TimelinesHeader.FirstDayOfTheWeek = DayOfWeek.Sunday;
			else
				chartPolicy.TimelinesHeader.FirstDayOfTheWeek = DayOfWeek.Monday;

			OnChanged();
		}

		#region 구현 코드 

		/// <summary>
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
