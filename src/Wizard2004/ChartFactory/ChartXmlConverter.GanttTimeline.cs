/*
 * Writes Gantt chart parts to XML through the shared xmlWriter and reads them back from XPath
 * navigators; the parts are tasks with their timeline occurrences and milestones, the time-axis
 * header with its periods, and date marker lines. The readers do not create objects: they look up
 * tasks, occurrences and header periods already held by gc by key or index and overwrite their
 * colours, styles, labels and flags. gc must therefore already contain objects whose keys and
 * indices match the XML before any reader runs. Labels are matched by the DisplayOrder value of
 * LabelStatus children, such as a label-type name or "Resource_Label0".
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Drawing;
using System.Collections;

using SYROREL.Charts;
using SYROREL.Charts.Gantt;
using Wizard2004;

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TasksToXml(WizTask task)
		{
			string key;
			// The task's key is found by reverse lookup: IndexOfValue gives the task's position
			// and GetKey returns the key there. TasksFromXml reads this key back as an int to
			// index gc.Tasks.
			key = gc.Tasks.GetKey(gc.Tasks.IndexOfValue(task)).ToString();
			xmlWriter.WriteStartElement("task");
			xmlWriter.WriteAttributeString("task_id", key);

			// The colour element is written only when a shading colour is set. On reading,
			// ColorStylesFromXml receives the current colour as its fallback.
			if (task.ShadingColor != null)
			{
				this.ColorStylesToXml(task.ShadingColor, "task_color");
			}

			LabelTypeEnum labelType = task.TaskLabel.LabelType;
			this.ExportLabel(labelType.ToString(), task.TaskLabel);
			for (int a = 0; a < task.Resources.Length; a ++)
			{
				Resource r = task.Resources[a];
				// Resource labels are written as "Resource_Label0", "Resource_Label1" and so on;
				// TasksFromXml reads the first two.
				ExportLabel("Resource_Label" + a.ToString(), r.Label);
			}
			// Occurrences are walked by position. A timeline becomes an "event" element and a
			// milestone goes to ExportMilestoneLabels; any other occurrence type writes nothing.
			// The occurrence key becomes "data_label", which OccurrenceFromXml uses as the index
			// into task.Occurrences.
			for (int x = 0; x < task.Occurrences.Values.Count; ++x)
			{
				object o = task.Occurrences.GetByIndex(x);
				string key2 = task.Occurrences.GetKey(x).ToString();
				WizTimeLine t = o as WizTimeLine;
				if (t != null)
					TimeLineToXml(t, key2);
				else
				{
					WizMilestone m = o as WizMilestone;
					if (m != null)
						ExportMilestoneLabels(m, key2);
				}
			}
			xmlWriter.WriteEndElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TasksFromXml(XPathNavigator htPath)
		{

			int index;
			WizTask task;
			XMLAttributesReader o = new XMLAttributesReader(htPath);
			// A missing task_id falls back to 0, so the attributes are applied to the task stored
			// under 0.
			index = o.Get<int>("task_id", 0);
			// The task must already exist in gc.Tasks; only its appearance is restored here.
			task = (WizTask)gc.Tasks[index];
			task.ShadingColor = ColorStylesFromXml(htPath, task.ShadingColor);

			// The enum value is concatenated by its member name, so the filter matches
			// DisplayOrder='Task_Label'.
			XPathNodeIterator labels = htPath.Select("LabelStatus[@DisplayOrder='" + LabelTypeEnum.Task_Label + "']");
			if (labels.MoveNext())
				InitializeGenericLabelFromXPath(task.TaskLabel, labels.Current);

			XPathNodeIterator labels1 = htPath.Select("LabelStatus[@DisplayOrder='Resource_Label0']");
			if (labels1.MoveNext())
			{
				// Reading these labels assumes the task has at least one resource, and at least
				// two for the "Resource_Label1" below.
				InitializeGenericLabelFromXPath(task.Resources[0].Label
					, labels1.Current);
			}
			XPathNodeIterator labels2 = htPath.Select("LabelStatus[@DisplayOrder='Resource_Label1']");

			if (labels2.MoveNext())
				InitializeGenericLabelFromXPath(task.Resources[1].Label, labels2.Current);

			// Each "event" child restores one existing timeline and each "Milestone" child one
			// milestone. Both are located inside the task that was just looked up.
			XPathNodeIterator occurrences = htPath.Select("event");
			while (occurrences.MoveNext())
				OccurrenceFromXml((XPathNavigator)occurrences.Current, task);

			XPathNodeIterator milestones = htPath.Select("Milestone");
			while (milestones.MoveNext())
				ImportMilestoneOccurrence(milestones.Current, task);

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TimePeriodToXml(WizTimePeriod p, int index)
		{
			// A null period writes nothing and leaves a gap in the written indices; the reader
			// leaves periods with no element unchanged.
			if (p == null)
				return;
			// Period elements are written only when they carry something: the period matches the
			// custom shading period on start, end and level, or it has a label to serialize, or it
			// has a background colour. The matching period is marked "custom_shading" for
			// Level1FromXml.
			bool isCustomShading = this.gc.CustomShadingPeriod != null && p.StartPeriodDate == this.gc.CustomShadingPeriod.StartPeriodDate && p.EndPeriodDate == this.gc.CustomShadingPeriod.EndPeriodDate && p.Level == this.gc.CustomShadingPeriod.Level;
			// Example: a period with no matching custom shading, no label to serialize and no
			// background colour produces no element. The same period with only a background colour
			// produces a level2_header that holds its index and the colour.
			if (isCustomShading || p.Label.ShouldSerialize() || p.BackgroundColor != null)
			{
				this.xmlWriter.WriteStartElement("level2_header");
				// The index is the period's position in its level list. Level1FromXml uses it to
				// pick the period to update.
				this.xmlWriter.WriteAttributeString("index", index.ToString());
				if (isCustomShading)
					this.xmlWriter.WriteAttributeString("custom_shading", XmlConvert.ToString(true));
				if (p.BackgroundColor != null)
					this.ColorStylesToXml(p.BackgroundColor, "period_color");
				this.ExportLabel(((IWizLabel)p.Label).LabelType.ToString(), p.Label);
				this.xmlWriter.WriteEndElement();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Level1FromXml(ArrayList level, XPathNavigator htPath)
		{
			int index = 0;
			XMLAttributesReader att = new XMLAttributesReader(htPath);
			// An element without an index is skipped, and so is an index at or beyond the end of
			// the list.
			if (!att.Get<int>("index", ref index))
				return;
			if (index < level.Count)
			{
				WizTimePeriod occ = level[index] as WizTimePeriod;
				occ.BackgroundColor = ColorStylesFromXml(htPath, occ.BackgroundColor);
				// When several elements carry custom_shading, the last one read becomes
				// gc.CustomShadingPeriod.
				if (att.ValueIsTrue("custom_shading"))
					gc.CustomShadingPeriod = occ;
				XPathNodeIterator labels = htPath.Select( "LabelStatus[@DisplayOrder='"+LabelTypeEnum.Time_Period_Label+"']");
				if (labels.MoveNext())
					InitializeGenericLabelFromXPath(occ.Label, labels.Current);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HeaderToXml(WizHeader h)
		{
			xmlWriter.WriteStartElement("time_axis");
			// Both levels are stored as the integer value of their FormatID. TimePeriodsFromXml
			// reads them back as IDTimeHeadingEnum.
			xmlWriter.WriteAttributeString("level1_id", XmlConvert.ToString((int)h.Level1.FormatID));
			xmlWriter.WriteAttributeString("level2_id", XmlConvert.ToString((int)h.Level2.FormatID));
			xmlWriter.WriteAttributeString("date_format", h.DateFormat.ToString());
			xmlWriter.WriteAttributeString("date_display_format", h.DateDisplayFormat);

			if (h.BackgroundColor != null)
				ColorStylesToXml(h.BackgroundColor, "header_color");

			// A nested "time_axis" element holds the level-1 periods; TimePeriodsFromXml reads it
			// as the first "time_axis" child and looks for "level2_header" entries in it, the
			// element TimePeriodToXml writes for the periods of both levels.
			xmlWriter.WriteStartElement("time_axis");
			// Level1TimePeriods is cast to ArrayList here to get its Count, while
			// Level2TimePeriods is used directly.
			for (int i = 0; i < ((ArrayList)h.Level1TimePeriods).Count; i++)
			{

				TimePeriodToXml(h.Level1TimePeriods[i] as WizTimePeriod, i);

			}
			xmlWriter.WriteEndElement();

			this.xmlWriter.WriteStartElement("level2_headers");

			for (int h2 = 0; h2 < h.Level2TimePeriods.Count; h2++)
			{
				TimePeriodToXml(h.Level2TimePeriods[h2] as WizTimePeriod, h2);
			}

			this.xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TimePeriodsFromXml(XPathNavigator htPath)
		{
			// A missing level1_id, or one set to Obsolete, falls back to Abs_Monthly_TLA. Level 2
			// falls back to Abs_Weekly_Sun in the same way.
			IDTimeHeadingEnum level1 = IDTimeHeadingEnum.Obsolete;

			level1 = new XMLAttributesReader(htPath).Get<IDTimeHeadingEnum>("level1_id", level1);
			if (level1 == IDTimeHeadingEnum.Obsolete)
				level1 = IDTimeHeadingEnum.Abs_Monthly_TLA;

			gc.Header.Level1 = Wizard2004.Settings.Current.GetTimePeriodFormat(level1);
			IDTimeHeadingEnum level2 = IDTimeHeadingEnum.Obsolete;
			level2 = new XMLAttributesReader(htPath).Get<IDTimeHeadingEnum>("level2_id", level2);
			if (level2 == IDTimeHeadingEnum.Obsolete)
				level2 = IDTimeHeadingEnum.Abs_Weekly_Sun;
			gc.Header.Level2 = (WizTimePeriodFormat)Wizard2004.Settings.Current.GetTimePeriodFormat(level2);

			this.gc.Header.DateFormat = (DatesFormatEnum)new XMLAttributesReader(htPath).Get<DatesFormatEnum>("date_format", gc.Header.DateFormat);
			this.gc.Header.DateDisplayFormat = (string)new XMLAttributesReader(htPath).Get<string>("date_display_format", gc.Header.DateDisplayFormat);

			this.gc.Header.BackgroundColor = ColorStylesFromXml(htPath, this.gc.Header.BackgroundColor);
			// The header is recalculated after the formats, date settings and colour are applied
			// and before any period element is read. The period styles are then applied by index
			// to the period lists as they stand after this call.
			RecalculateHeader(gc.Header);

			// Only the first "time_axis" child is read, and its entries are applied to the level-1
			// periods. The "level2_headers" entries are applied to the level-2 periods.
			XPathNodeIterator axes = htPath.Select("time_axis");
			if (axes.MoveNext())
			{
				XPathNodeIterator indexes = axes.Current.Select("level2_header");
				while (indexes.MoveNext())
					Level1FromXml(gc.Header.Level1TimePeriods, indexes.Current);
			}

			XPathNodeIterator upperAxes = htPath.Select("level2_headers");
			if (upperAxes.MoveNext())
			{
				XPathNodeIterator indexes = upperAxes.Current.Select("level2_header");
				while (indexes.MoveNext())
					Level1FromXml(gc.Header.Level2TimePeriods, indexes.Current);
			}
			// The header's Parent is set back to the chart once all header settings are restored.
			gc.Header.Parent = this.gc;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DateLineToXml(WizDateLine d)
		{
			xmlWriter.WriteStartElement("marker_line");
			// The date is written as the numeric Value of the date. DateLineFromXml parses it back
			// as a long.
			xmlWriter.WriteAttributeString("date", XmlConvert.ToString(d.Date.Value));
			ExportLineStyle(d.TimeLineStyle);
			// Marker index 0 is the start marker and index 1 the end marker. The readers import
			// them with the same indices.
			ExportMarkerStyle(0, d.StartMarkerStyle);
			ExportMarkerStyle(1, d.EndMarkerStyle);
			xmlWriter.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DateLineFromXml(WizDateLine line, XPathNavigator htPath)
		{
			long num = -1L;
			XMLAttributesReader att;
			att = new XMLAttributesReader(htPath);
			num = att.Get<long>("date", -1L);
			// A missing date leaves the line's current date in place. Otherwise an absolute chart
			// builds a WizDateAbsolute from the number and any other chart builds a
			// WizDateRelative.
			if (num != -1L)
				if (gc is AbsoluteGanttChart)
					line.Date = new WizDateAbsolute(num, null);
				else
					line.Date = new WizDateRelative(num);
			ImportMarkerStyle(htPath, 0, line.StartMarkerStyle);
			ImportMarkerStyle(htPath, 1, line.EndMarkerStyle);
			ImportLineStyle(line.TimeLineStyle, htPath);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TimeLineToXml(WizTimeLine t, string dataLabel)
		{
			xmlWriter.WriteStartElement("event");

			xmlWriter.WriteAttributeString("data_label", dataLabel);

			this.ExportLineStyle(t.TimeLineStyle);

			// Visibility flags are written only when true. OccurrenceFromXml reads each missing
			// flag as false, so an absent attribute means the label is hidden.
			if (t.EndDateLabel.Visible)
				xmlWriter.WriteAttributeString("end_date", XmlConvert.ToString(true));
			if (t.StartDateLabel.Visible)
				xmlWriter.WriteAttributeString("start_date", XmlConvert.ToString(true));
			if (t.DurationLabel.Visible)
				xmlWriter.WriteAttributeString("duration", XmlConvert.ToString(true));
			if (t.CustomLabel.Visible)
				xmlWriter.WriteAttributeString("custom_label", (string)XmlConvert.ToString(true));
			this.ExportLabel(t.EndDateLabel.LabelType.ToString(), (IWizLabel)t.EndDateLabel);
			this.ExportLabel(t.DurationLabel.LabelType.ToString(), t.DurationLabel);
			this.ExportLabel(t.StartDateLabel.LabelType.ToString(), (IWizLabel)t.StartDateLabel);

			ExportLabel(((IWizLabel)t.CustomLabel).LabelType.ToString(), t.CustomLabel);
			this.ExportMarkerStyle(0, t.StartMarkerStyle);
			this.ExportMarkerStyle(1, t.EndMarkerStyle);
			xmlWriter.WriteEndElement();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OccurrenceFromXml(XPathNavigator htPath, WizTask task)
		{
			XMLAttributesReader att = new XMLAttributesReader(htPath);
			// A missing data_label reads as -1. When the lookup yields null, the element is
			// ignored.
			int index = att.Get<int>("data_label", -1);
			WizTimeLine line = (WizTimeLine)task.Occurrences[index];
			if (line == null)
				return;

			ImportMarkerStyle(htPath, 0, line.StartMarkerStyle);
			ImportMarkerStyle(htPath, 1, line.EndMarkerStyle);
			ImportLineStyle(line.TimeLineStyle, htPath);
			// A custom line colour is copied onto both markers after they are imported. This
			// overrides any marker colour stored in the XML, so the marker imports must stay
			// before this step.
			if (line.TimeLineStyle.IsColorCustom)
			{
				line.StartMarkerStyle.SetColor(line.TimeLineStyle.Color, true);
				line.EndMarkerStyle.SetColor(line.TimeLineStyle.Color, true);
			}
			line.EndDateLabel.Visible = att.Get<bool>("end_date", false);
			line.DurationLabel.Visible = att.Get<bool>("duration", false);
			line.StartDateLabel.Visible = att.Get<bool>("start_date", false);
			line.CustomLabel.Visible = att.Get<bool>("custom_label", false);
			// Each label is matched by its own LabelTypeEnum value, which mirrors the LabelType
			// names that TimeLineToXml passes to ExportLabel.
			ImportLabel(htPath, line.StartDateLabel, LabelTypeEnum.Start_Date);
			ImportLabel(htPath, line.CustomLabel, LabelTypeEnum.TimeLine_Label);
			ImportLabel(htPath, line.EndDateLabel, LabelTypeEnum.End_Date);
			ImportLabel(htPath, line.DurationLabel, LabelTypeEnum.Duration_Label);
		}
	}
}
