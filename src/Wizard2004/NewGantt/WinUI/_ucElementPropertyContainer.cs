using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;

namespace NewGantt.WinUI
{
	/// <summary>
	/// Shows the properties panel that fits the selected elements: the shading panel for date
	/// shadings, the timeline panel for everything else; a change in either is passed on.
	/// </summary>
	public class _ucElementPropertyContainer : UserControl
	{
		private readonly _ucTLProcessProperties uxTimelineProperties;
		private readonly _ucDateShadingProperties uxShadingProperties;

		public event EventHandler<EventArgs> Changed;

		public _ucElementPropertyContainer()
		{
			uxTimelineProperties = new _ucTLProcessProperties { Dock = DockStyle.Fill };
			uxShadingProperties = new _ucDateShadingProperties { Dock = DockStyle.Fill, Visible = false };
			Controls.Add(uxTimelineProperties);
			Controls.Add(uxShadingProperties);
			uxTimelineProperties.Changed += (sender, e) => OnChanged();
			uxShadingProperties.Changed += (sender, e) => OnChanged();
		}

		public void ShowPanel(List<IHSelectable> objects, AppearanceMerged ap)
		{
			bool shadings = objects.Count > 0 && objects.All(o => o is DateShading);
			uxShadingProperties.Visible = shadings;
			uxTimelineProperties.Visible = !shadings;
			if (shadings)
			{
				uxShadingProperties.SetControls(objects, ap);
				Size = uxShadingProperties.Size;
			}
			else
			{
				bool processes = objects.Count > 0 && objects.All(o => o is Timeline && ((Timeline)o).Style == TimelineStyle.Process);
				uxTimelineProperties.SetControls(objects, ap, processes, GetElementName(objects));
				Size = uxTimelineProperties.Size;
			}
		}

		private static string GetElementName(List<IHSelectable> objects)
		{
			if (objects.Count > 0 && objects.All(o => o is Timeline))
				return Resources.Gantt_Bar;
			if (objects.Count > 0 && objects.All(o => o is Milestone))
				return Resources.Gantt_Milestone;
			if (objects.Count > 0 && objects.All(o => o is DateLine))
				return Resources.Date_Line;
			return "";
		}

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, new EventArgs());
		}
	}
}
