/*
 * Writes bubble-chart data sets and Gantt chart settings to XML through the shared xmlWriter, and
 * reads them back from an XPathNavigator into the current chart. Writing is selective: data sets
 * are written only when they report something to serialize, and within each one only a color,
 * pattern or border marked custom is written. Several Gantt attributes are left out when they hold
 * their usual value, and ReadGanttChart supplies a matching default when an attribute is absent.
 * Both Gantt methods first store the chart, cast to GanttChartPolicy, in the gc field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using Wizard2004;
using SYROREL.Charts.Gantt;
using static T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i;
using static Wizard2004.DataSets;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteBubbleDataSets(BubbleChartPolicy policy)
        {
            // Data sets are collected first so the wrapper element is written only when at least
            // one needs serializing; with none, no empty wrapper appears.
            ArrayList dataSetsToWrite = new ArrayList();
            // The enumerator is disposed in a finally block, as a foreach would do, so it is
            // released even if ShouldSerialize throws.
            IEnumerator enumerator = ((IEnumerable)policy.dataSets).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataSet dataSet = (DataSet)enumerator.Current;
                    if (dataSet.ShouldSerialize())
                    {
                        dataSetsToWrite.Add(dataSet);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            if (dataSetsToWrite.Count > 0)
            {
                xmlWriter.WriteStartElement(aKSnnkD6RI(129714));
                enumerator = dataSetsToWrite.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataSet dataSet = (DataSet)enumerator.Current;
                        WriteDataSet(dataSet);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                // Closes the wrapper opened before the loop; each WriteDataSet call nests its own
                // element inside it.
                xmlWriter.WriteEndElement();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteDataSet(DataSet dataSet)
        {
            // Each data set becomes one element carrying its name, followed by only the style
            // parts that are customized.
            xmlWriter.WriteStartElement(aKSnnkD6RI(129764));
            xmlWriter.WriteAttributeString(aKSnnkD6RI(129794), dataSet.Name);
            if (dataSet.AreaStyle.IsColorCustom)
            {
                WriteColor(dataSet.AreaStyle.Color, aKSnnkD6RI(129804));
            }
            if (dataSet.AreaStyle.IsPatternCustom)
            {
                // The pattern is stored as its DisplayOrderUI number, not the pattern itself;
                // ReadDataSet turns that number back into a pattern with GetByDisplayOrderUI.
                xmlWriter.WriteAttributeString(aKSnnkD6RI(129818), XmlConvert.ToString(dataSet.AreaStyle.Pattern.DisplayOrderUI));
            }
            if (dataSet.AreaStyle.Border.IsCustom)
            {
                // SaveBorder is called while the data-set element is still open, so its output
                // lands inside that element.
                SaveBorder(dataSet.AreaStyle.Border);
            }
            xmlWriter.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadDataSet(DataSet dataSet, XPathNavigator navigator)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException(aKSnnkD6RI(129836), aKSnnkD6RI(129854));
            }
            if (navigator == null)
            {
                throw new ArgumentNullException(aKSnnkD6RI(129912), aKSnnkD6RI(129934));
            }
            // A null result means no color was found, and the data set keeps its current color.
            WizColor color = ReadColor(navigator, aKSnnkD6RI(129986));
            if (color != null)
            {
                // SetColor is applied to a clone that is then assigned back, rather than to the
                // style object the data set already holds.
                AreaStyle coloredStyle = (AreaStyle)dataSet.AreaStyle.Clone();
                coloredStyle.SetColor(color, true);
                dataSet.AreaStyle = coloredStyle;
            }
            string patternOrder = navigator.GetAttribute(aKSnnkD6RI(130000), string.Empty);
            // GetAttribute returns string.Empty when the attribute is missing, so the pattern is
            // left alone; a non-numeric value makes XmlConvert.ToInt32 throw a FormatException.
            if (patternOrder != string.Empty)
            {
                AreaStyle patternedStyle = (AreaStyle)dataSet.AreaStyle.Clone();
                patternedStyle.SetPattern(PatternStyle.WizardPatterns.GetByDisplayOrderUI(XmlConvert.ToInt32(patternOrder)), true);
                dataSet.AreaStyle = patternedStyle;
            }
            // Each matching child is passed to LoadBorder for the same Border object, with the
            // segment border width from bb_scatChart's chart lines as the last argument.
            XPathNodeIterator borderNodes = navigator.SelectChildren(aKSnnkD6RI(130018), string.Empty);
            while (borderNodes.MoveNext())
            {
                LoadBorder(dataSet.AreaStyle.Border, borderNodes.Current, bb_scatChart.ChartAppearance.ChartLines.SegmentBorder.Width);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteGanttChart()
        {
            // Sets the shared gc field; for a chart that is not a GanttChartPolicy the method
            // returns without writing anything.
            gc = chart as GanttChartPolicy;
            if (gc == null)
            {
                return;
            }
            xmlWriter.WriteStartElement(aKSnnkD6RI(130034));
            // Range dates are written only when the automatic range is off, so the flag written
            // here is always false; ReadGanttChart treats a missing flag as true.
            if (!gc.UseAutoDateRange)
            {
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130070), (string)SaveBoolAsString(gc.UseAutoDateRange));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130106), XmlConvert.ToString(gc.RangeStartDate));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130138), XmlConvert.ToString(gc.RangeEndDate));
            }
            xmlWriter.WriteAttributeString(aKSnnkD6RI(130166), XmlConvert.ToString((int)gc.ShowResourceColumn));
            // Each gridline flag is written only when true, matching the false defaults used in
            // ReadGanttChart.
            if (gc.DisplayTaskDataAreaGridlines)
            {
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130206), (string)SaveBoolAsString(gc.DisplayTaskDataAreaGridlines));
            }
            if (gc.DisplayResourceDataAreaGridlines)
            {
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130266), (string)SaveBoolAsString(gc.DisplayResourceDataAreaGridlines));
            }
            if (gc.DisplayHorizTimelineDataAreaGridlines)
            {
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130334), XmlConvert.ToString(gc.DisplayHorizTimelineDataAreaGridlines));
            }
            // The vertical timeline setting is stored as its integer value and skipped when zero;
            // ReadGanttChart uses HeaderTypeEnum.None when the attribute is absent.
            if ((int)gc.DisplayVertTimelineDataAreaGridlines != 0)
            {
                WriteAttributeEncodedString(xmlWriter, aKSnnkD6RI(130412), XmlConvert.ToString((int)gc.DisplayVertTimelineDataAreaGridlines));
            }
            xmlWriter.WriteAttributeString(aKSnnkD6RI(130488), (string)IntToXml((int)gc.ShadingType));
            // The label display mask is always written, as an integer.
            WriteAttributeEncodedString(xmlWriter, aKSnnkD6RI(130514), XmlConvert.ToString((int)gc.LabelsDisplayMask));
            if (gc.FitTestTable != null)
            {
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130552), XmlConvert.ToString(gc.FitTestTable.Locked));
            }
            LabelTypeEnum labelType = gc.TaskTitleLabel.LabelType;
            ExportLabel(labelType.ToString(), gc.TaskTitleLabel);
            // Exactly two resource elements are written, for indexes 0 and 1, each holding its
            // index, its alignment and its title label; the reader uses the stored index to put
            // them back in the same slot.
            int resourceIndex = 0;
            while (resourceIndex < 2)
            {
                xmlWriter.WriteStartElement(aKSnnkD6RI(130592));
                WriteAttributeEncodedString(xmlWriter, aKSnnkD6RI(130624), XmlConvert.ToString(resourceIndex));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(130632), XmlConvert.ToString((int)gc.ResourcesAlignment[resourceIndex]));
                labelType = gc.ResourceTitleLabels[resourceIndex].LabelType;
                ExportLabel(labelType.ToString(), gc.ResourceTitleLabels[resourceIndex]);
                xmlWriter.WriteEndElement();
                resourceIndex++;
            }
            // The same defaults, taken from Wizard2004.Settings.Current for the chart's
            // generalized type, are passed with each of the five named parameter sets written
            // below.
            FitTestParameters defaultParameters = Wizard2004.Settings.Current.GetFitTestParameters(gc.GeneralizedType);
            WriteFitTestParameters(defaultParameters, gc.FitTestTable.GetParameters(aKSnnkD6RI(130654)), aKSnnkD6RI(130704));
            WriteFitTestParameters(defaultParameters, gc.FitTestTable.GetParameters(aKSnnkD6RI(130754)), aKSnnkD6RI(130812));
            WriteFitTestParameters(defaultParameters, gc.FitTestTable.GetParameters(aKSnnkD6RI(130870)), aKSnnkD6RI(130904));
            WriteFitTestParameters(defaultParameters, gc.FitTestTable.GetParameters(aKSnnkD6RI(130938)), aKSnnkD6RI(130992));
            WriteFitTestParameters(defaultParameters, gc.FitTestTable.GetParameters(aKSnnkD6RI(131046)), aKSnnkD6RI(131100));
            // The custom shading period is written only for manual shading; ReadGanttChart reads
            // it back only under the same condition.
            if (gc.ShadingType == ShadingTypeEnum.Manual)
            {
                xmlWriter.WriteStartElement(aKSnnkD6RI(131154));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(131184), XmlConvert.ToString(gc.CustomShadingPeriod.Level));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(131198), XmlConvert.ToString(gc.CustomShadingPeriod.StartPeriodDate));
                xmlWriter.WriteAttributeString(aKSnnkD6RI(131212), XmlConvert.ToString(gc.CustomShadingPeriod.EndPeriodDate));
                xmlWriter.WriteEndElement();
            }
            HeaderToXml(gc.Header);
            if (gc.DateLine != null)
            {
                DateLineToXml(gc.DateLine);
            }
            // Tasks are written in the order that the Values collection of gc.Tasks enumerates
            // them.
            IEnumerator taskEnumerator = gc.Tasks.Values.GetEnumerator();
            try
            {
                while (taskEnumerator.MoveNext())
                {
                    WizTask task = (WizTask)taskEnumerator.Current;
                    TasksToXml(task);
                }
            }
            finally
            {
                IDisposable disposable = taskEnumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            // Closes the Gantt element opened at the start; the header, date line and tasks are
            // all nested inside it.
            xmlWriter.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadGanttChart(XPathNavigator navigator)
        {
            gc = chart as GanttChartPolicy;
            // Moving to the root makes the select below start from the document root, wherever the
            // caller left the navigator; if no match is found, the chart is left unchanged.
            navigator.MoveToRoot();
            XPathNodeIterator chartNodes = navigator.Select(aKSnnkD6RI(131222));
            if (!chartNodes.MoveNext())
            {
                return;
            }
            XMLAttributesReader attributes = new XMLAttributesReader(chartNodes.Current);
            // A missing flag means the automatic range is on, which matches the writer writing the
            // flag only when it is false; the dates keep their current values if absent.
            gc.UseAutoDateRange = attributes.Get<bool>(aKSnnkD6RI(131280), true);
            if (!gc.UseAutoDateRange)
            {
                gc.RangeStartDate = attributes.Get<long>(aKSnnkD6RI(131316), gc.RangeStartDate);
                gc.RangeEndDate = attributes.Get<long>(aKSnnkD6RI(131348), gc.RangeEndDate);
            }
            gc.ShowResourceColumn = attributes.Get<ResourceColumnSelection>(aKSnnkD6RI(131376), gc.ShowResourceColumn);
            // ReadChartLayout receives the navigator that is still at the document root, not the
            // Gantt node.
            ReadChartLayout(chart.ChartLayout, navigator);
            gc.DisplayTaskDataAreaGridlines = attributes.Get<bool>(aKSnnkD6RI(131416), false);
            gc.DisplayResourceDataAreaGridlines = attributes.Get<bool>(aKSnnkD6RI(131476), false);
            gc.DisplayHorizTimelineDataAreaGridlines = attributes.Get<bool>(aKSnnkD6RI(131544), false);
            gc.DisplayVertTimelineDataAreaGridlines = attributes.Get<HeaderTypeEnum>(aKSnnkD6RI(131622), HeaderTypeEnum.None);
            gc.ShadingType = attributes.Get<ShadingTypeEnum>(aKSnnkD6RI(131698), gc.ShadingType);
            gc.LabelsDisplayMask = attributes.Get<GanttLabelDisplayEnum>(aKSnnkD6RI(131724), gc.LabelsDisplayMask);
            // A missing lock attribute means the table is locked; this value is put back after the
            // parameter sets are loaded below.
            gc.FitTestTable.Locked = attributes.Get<bool>(aKSnnkD6RI(131762), true);
            XPathNodeIterator headerNodes = chartNodes.Current.Select(aKSnnkD6RI(131802));
            if (headerNodes.MoveNext())
            {
                TimePeriodsFromXml(headerNodes.Current);
            }
            XPathNodeIterator taskTitleNodes = chartNodes.Current.Select(string.Format(aKSnnkD6RI(131824), Wizard2004.LabelTypeEnum.Tasks_Title_Label.ToString()));
            if (taskTitleNodes.MoveNext())
            {
                InitializeGenericLabelFromXPath(gc.TaskTitleLabel, taskTitleNodes.Current);
            }
            XPathNodeIterator resourceNodes = chartNodes.Current.Select(aKSnnkD6RI(131860));
            while (resourceNodes.MoveNext())
            {
                XMLAttributesReader resourceAttributes = new XMLAttributesReader(resourceNodes.Current);
                int resourceIndex = 0;
                // A resource element without a readable index is skipped entirely; one that has an
                // index updates the alignment in that slot and, if a label child is present, the
                // label in that slot.
                if (!resourceAttributes.Get<int>(aKSnnkD6RI(131892), ref resourceIndex))
                {
                    continue;
                }
                gc.ResourcesAlignment[resourceIndex] = resourceAttributes.Get<ContentAlignment>(aKSnnkD6RI(131900), gc.ResourcesAlignment[resourceIndex]);
                XPathNodeIterator labelNodes = resourceNodes.Current.Select(aKSnnkD6RI(131922));
                if (!labelNodes.MoveNext())
                {
                    continue;
                }
                IWizLabel label = gc.ResourceTitleLabels[resourceIndex];
                InitializeGenericLabelFromXPath(label, labelNodes.Current);
            }
            XPathNodeIterator parameterNodes = chartNodes.Current.Select(aKSnnkD6RI(131936));
            // Locked is set to false while the stored sets are added, then set back to the value
            // read above; if reading a set throws, the table stays unlocked.
            bool wasLocked = gc.FitTestTable.Locked;
            gc.FitTestTable.Locked = false;
            while (parameterNodes.MoveNext())
            {
                FitTestParameters parameters = new FitTestParameters();
                string parametersName = "";
                ReadFitTestParameters(parameters, out parametersName, parameterNodes.Current);
                gc.FitTestTable.AddParamters(parametersName, parameters);
            }
            gc.FitTestTable.Locked = wasLocked;
            // RecalculateChart runs after the settings and parameter sets are loaded, but before
            // the shading period, date line and tasks are read.
            gc.RecalculateChart();
            if (gc.ShadingType == ShadingTypeEnum.Manual)
            {
                // A new period is created only when none exists, so the values of an existing
                // period act as defaults for any missing attributes.
                if (gc.CustomShadingPeriod == null)
                {
                    gc.CustomShadingPeriod = new WizTimePeriod();
                }
                XPathNodeIterator periodNodes = chartNodes.Current.Select(aKSnnkD6RI(131974));
                if (periodNodes.MoveNext())
                {
                    XMLAttributesReader periodAttributes = new XMLAttributesReader(periodNodes.Current);
                    gc.CustomShadingPeriod.Level = periodAttributes.Get<int>(aKSnnkD6RI(132004), gc.CustomShadingPeriod.Level);
                    gc.CustomShadingPeriod.StartPeriodDate = periodAttributes.Get<long>(aKSnnkD6RI(132018), gc.CustomShadingPeriod.StartPeriodDate);
                    gc.CustomShadingPeriod.EndPeriodDate = periodAttributes.Get<long>(aKSnnkD6RI(132032), gc.CustomShadingPeriod.EndPeriodDate);
                }
            }
            XPathNodeIterator dateLineNodes = chartNodes.Current.Select(aKSnnkD6RI(132042));
            if (dateLineNodes.MoveNext())
            {
                // A date line is created only when the element is present; without the element,
                // any existing date line is kept as it is.
                if (gc.DateLine == null)
                {
                    gc.DateLine = new WizDateLine();
                }
                DateLineFromXml(gc.DateLine, dateLineNodes.Current);
            }
            XPathNodeIterator taskNodes = chartNodes.Current.Select(aKSnnkD6RI(132068));
            while (taskNodes.MoveNext())
            {
                TasksFromXml(taskNodes.Current);
            }
            // Border colors are updated last, after every task element has been read.
            gc.UpdateBorderColors();
        }
    }
}
