/*
 * Converts charts to and from XML: it reads axis scale and presentation info from an XPath
 * document into the session, writes the data sheet with its conditional formats, and reads that
 * sheet back into format conditions and an object matrix. On writing, all cell conditions are
 * first collected into one list and written under "cellconditional", and each cell then names its
 * conditions by list position in "conditionrefs". On reading, UpdateConditionalFormatReferences
 * rebuilds that list in document order and ApplyConditionalFormats maps a cell's position string
 * back onto it, so both sides depend on the same order. ConvertInternal turns the "cells" rows
 * into a rectangular object array.
 */
namespace ChartFactory
{
	using System;
	using System.Xml;
	using System.Xml.XPath;
	using System.Data;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using Wizard2004;

	public partial class ChartXmlConverter
	{
		private void GetAxis(LinearAxis axis, XPathNavigator nav)
		{
			XPathNodeIterator node;

			// The selection starts two element levels below nav and matches the axis element whose
			// AxisMode equals axis.Type().
			node = nav.Select(String.Format("*/*/PropsAxis[@AxisMode='{0}']", axis.Type()));
			if (node.MoveNext())
			{
				// Only the first matching axis element counts. When "ScaleDataScalePow" is absent,
				// the current scale power is kept.
				axis.GlobalDataScalePow = node.Get<int>("ScaleDataScalePow", axis.GlobalDataScalePow);
			}
		}

		/// <summary>
		/// Reads the /chart attributes and builds the session chart info from them, with pi as the
		/// fallback. It then sets dates and fonts on Session.Presentation, merges pi's values into
		/// the session, and loads the default theme before the template theme.
		/// </summary>
		private void GetInfo(XPathDocument doc, PresentationInfoX pi)
		{
			XPathNodeIterator info;
			string paper;
			string presentationType;
			string office;
			string creationTime;
			int culture;
			string cultureName;

			info = doc.CreateNavigator().Select("/chart");
			// The result of MoveNext is not checked, so the file must contain a /chart element.
			info.MoveNext();

			presentationType = info.Current.GetAttribute("presentationtype", string.Empty);
			office = (string)info.Current.Eval("string(office)", string.Empty);
			// A non-empty v7style attribute overrides the office element and clears pi.Office, so
			// MergeChartInfo later receives an empty office value.
			if (info.Current.GetAttribute("v7style", "").Length > 0)
			{
				office = XmlFileSettings.v7Style;
				pi.Office = "";
			}

			paper = info.Current.GetAttribute("papersize", string.Empty);
			culture = (int)pi.LLanguageID;
			// The culture starts as pi's language ID, and any exception from the name lookup is
			// swallowed, so an unknown culture name keeps that ID.
			try
			{
				cultureName = info.Current.GetAttribute("culture", string.Empty);
				if (cultureName != string.Empty)
				{
					culture = Wizard2004.Native.OfficeServices.CultureIDFromName(cultureName);
				}
			}
			catch
			{
			}

			// This fallback applies only when there is no office text and no v7style attribute.
			if (office == "")
			{
				office = pi.Office;
			}

			Session.InitNewChartInfoFromPPT(office, presentationType, paper,
			pi.BackgroundRGB, WizColor.GetIntensity(pi.BackgroundRGB).ToString(), pi.Width, pi.Height,
			culture, string.Empty, pi.XmlNumberFormat);

			creationTime = info.Current.GetAttribute("datecreated", string.Empty);
			if (creationTime != string.Empty)
			{
				// With Local mode the stored timestamp is converted to local time, and a malformed
				// value throws a FormatException out of this method.
				Session.Presentation.DateCreated = XmlConvert.ToDateTime(creationTime, XmlDateTimeSerializationMode.Local);
			}

			creationTime = info.Current.GetAttribute("lastmodified", string.Empty);
			if (creationTime != string.Empty)
			{
				Session.Presentation.DateModified = XmlConvert.ToDateTime(creationTime, XmlDateTimeSerializationMode.Local);
			}

			// The same string variable is reused here to hold font names.
			creationTime = info.Current.GetAttribute("outputfontname", string.Empty);
			if (creationTime != string.Empty)
			{
				Session.Presentation.OutputFontName = creationTime;
			}

			creationTime = info.Current.GetAttribute("fareastoutputfontname", string.Empty);
			if (creationTime != string.Empty)
			{
				Session.Presentation.FarEastOutputFontName = creationTime;
			}
			Session.MergeChartInfo(pi.Office, pi.PresentationType, pi.PaperSize, pi.BackgroundRGB, pi.BackgroundIntensity, pi.Width, pi.Height, pi.XmlNumberFormat);

			if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
			{
				LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
			}
			Session.Presentation.Template = pi.Template;
			// The template is set first because LoadThemeForTemplate runs after it, and its result
			// is kept in TemplateThemeIsLoaded.
			TemplateThemeIsLoaded = LoadThemeForTemplate(null);
		}

		private void WriteSheet()
		{
			FormatConditions conditions;
			int numOfColumns;
			int i;
			int j;
			DataCell dataCell;
			int k;
			int l;
			int m;
			DataCell dataCell2;

			// Without data no "sheet" element is written, and ConvertInternal then yields a 0×0
			// matrix.
			if (!chart.ChartDataArray.HasData())
			{
				return;
			}

			xmlWriter.WriteStartElement("sheet");

			conditions = new FormatConditions();
			numOfColumns = chart.ChartDataArray.ColumnCount;
			// XY charts write at most five columns, so an eight-column XY sheet keeps columns 0–4.
			// The same limit bounds both passes, so every condition that is referenced is in the
			// collected list.
			if (chart is XYChartPolicy)
			{
				numOfColumns = Math.Min(5, numOfColumns);
			}

			// The first pass gathers every cell's conditions into one list so they can be written
			// before any row and referred to by position.
			for (i = 0; i < chart.ChartDataArray.RowCount; i++)
			{
				for (k = 0; k < numOfColumns; k++)
				{
					dataCell = chart.ChartDataArray[i, k];
					if (dataCell == null || !dataCell.HasFormatConditions)
					{
						continue;
					}
					for (j = 0; j < dataCell.CellFormatConditions.Count; j++)
					{
						conditions.Add(dataCell.CellFormatConditions[j]);
					}
				}
			}
			WriteCondtionalFormats(conditions);

			for (l = 0; l < chart.ChartDataArray.RowCount; l++)
			{
				xmlWriter.WriteStartElement("cells");
				for (m = 0; m < numOfColumns; m++)
				{
					dataCell2 = chart.ChartDataArray[l, m];
					xmlWriter.WriteStartElement("c");
					if (dataCell2 != null)
					{
						if (dataCell2.Formula != null && dataCell2.Formula != string.Empty)
						{
							xmlWriter.WriteAttributeString("fml", dataCell2.Formula);
						}
						if (dataCell2.Value != null && dataCell2.PrefixChar != string.Empty)
						{
							xmlWriter.WriteAttributeString("function", dataCell2.PrefixChar);
						}
						if (dataCell2.ReadingOrder != -5002)
						{
							xmlWriter.WriteAttributeString("ro", dataCell2.ReadingOrder.ToString());
						}
						if (dataCell2.CellFormat != null && !dataCell2.CellFormat.Equals("General"))
						{
							xmlWriter.WriteAttributeString("fmt", dataCell2.CellFormat.ToString());
						}
						// Both this call and the backcolor line add attributes, so they must come
						// before WriteString, because an XmlWriter cannot add attributes after
						// element content.
						if (dataCell2.HasFormatConditions)
						{
							WriteConditionalFormatReferences(conditions, dataCell2.CellFormatConditions);
						}
						if (dataCell2.BackColor != null)
						{
							xmlWriter.WriteAttributeString("backcolor", dataCell2.BackColor.Color.ToArgb().ToString("X"));
						}
						if (dataCell2.Value != null)
						{
							var chType = dataCell2.Value.GetType();
							// The type is written only for values that are not doubles, which
							// matches ConvertInternal treating a missing type as double.
							if (chType != null
								&& (chType.FullName != typeof(double).FullName))
							{
								xmlWriter.WriteAttributeString("type", chType.ToString());
							}
							string data = dataCell2.Value.ToString();
							// A value with the "@" prefix is written exactly as displayed. Other
							// values that are not strings are reparsed in the current culture and
							// rewritten in XML invariant form. For example, "1,5" under a
							// comma-decimal culture becomes "1.5", and a value that fails to parse
							// keeps its culture text.
							if (!((dataCell2.PrefixChar != null)
								&& dataCell2.PrefixChar == "@"))
							{
								if (chType != typeof(string))
								{
									if (chType == typeof(System.DateTime))
									{
										System.DateTime date = new DateTime();
										if (System.DateTime.TryParse(data, System.Globalization.CultureInfo.CurrentCulture,
											System.Globalization.DateTimeStyles.None, out date))
										{
											data = XmlConvert.ToString(date);
										}
									}
									else
									{
										double num = 0.0;
										if (Double.TryParse(data, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out num))
										{
											data = XmlConvert.ToString(num);
										}
									}
								}

							}
							xmlWriter.WriteString(data);
						}
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteEndElement();
		}

		private void WriteCondtionalFormats(FormatConditions conditions)
		{
			int count;
			int i;

			count = conditions.Count;
			if (count > 0)
			{
				xmlWriter.WriteStartElement("cellconditional");
				for (i = 0; i < count; i++)
				{
					WriteConditionalFormat(conditions[i], i);

				}
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Color is written as hex ARGB, so opaque red becomes "FFFF0000". The operator is written
		/// as its integer value, and Formula2 is stored under "cf3d". The reader ignores
		/// colorrulelistpos and uses element order instead.
		/// </summary>
		private void WriteConditionalFormat(FormatCondition condition, int index)
		{
			xmlWriter.WriteStartElement("cellcondition");

			xmlWriter.WriteAttributeString("colorrulelistpos", XmlConvert.ToString(index));
			xmlWriter.WriteAttributeString("color", condition.Color.Color.ToArgb().ToString("X"));
			xmlWriter.WriteAttributeString("op", ((int)condition.Operator).ToString());
			xmlWriter.WriteAttributeString("f1", condition.Formula1);

			xmlWriter.WriteAttributeString("cf3d", condition.Formula2);

			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Positions are comma-joined: matches at 0 and 2 give "0,2". Conditions not found in the
		/// list are skipped, and if nothing matches no attribute is written.
		/// </summary>
		private void WriteConditionalFormatReferences(FormatConditions existingConditions, FormatConditions referringConditions)
		{
			int reffererCount;
			string colIndices;
			int currIndex;
			int j;

			reffererCount = referringConditions.Count;
			if (reffererCount > 0 && existingConditions.Count > 0)
			{
				colIndices = String.Empty;
				for (j = 0; j < reffererCount; j++)
				{
					currIndex = existingConditions.IndexOf(referringConditions[j]);
					if (currIndex != -1)
					{
						colIndices += currIndex + ",";
					}
					currIndex = -1;
				}
				if (colIndices != string.Empty)
				{
					colIndices = colIndices.TrimEnd(',');
					xmlWriter.WriteAttributeString("conditionrefs", colIndices);
				}
			}
		}

		/// <summary>
		/// The path is relative, so nav must be positioned at the document root, and only the first
		/// "cellconditional" element is read. Conditions are added in element order, and that order
		/// is what the cells' "conditionrefs" positions refer to.
		/// </summary>
		private void UpdateConditionalFormatReferences(XPathNavigator nav, FormatConditions conditions)
		{
			XPathNodeIterator i0;
			XPathNodeIterator i;
			string refStr;
			FormatConditionOperator formatOperator;
			string formula1;
			string formatA1;
			int refColor;

			i0 = nav.Select("chart/sheet/cellconditional");
			if (!i0.MoveNext())
			{
				return;
			}

			i = i0.Current.SelectChildren("cellcondition", String.Empty);
			while (i.MoveNext())
			{
				refStr = i.Current.GetAttribute("op", String.Empty);
				formatOperator = FormatConditionOperator.None;
				if (refStr != String.Empty)
				{
					// Enum.Parse accepts the numeric string written by WriteConditionalFormat.
					formatOperator = (FormatConditionOperator)Enum.Parse(typeof(FormatConditionOperator), refStr);
				}

				formula1 = String.Empty;
				refStr = i.Current.GetAttribute("f1", String.Empty);
				if (refStr != String.Empty)
				{
					formula1 = refStr;
				}

				formatA1 = String.Empty;
				refStr = i.Current.GetAttribute("cf3d", String.Empty);
				if (refStr != String.Empty)
				{
					formatA1 = refStr;
				}

				// A missing or unparseable color falls back to transparent. Hex parsing of
				// "FFFF0000" gives -65536, the ARGB value of opaque red.
				refColor = WizColor.Transparent.Color.ToArgb();
				refStr = i.Current.GetAttribute("color", String.Empty);
				if (refStr != String.Empty)
				{
					try
					{
						refColor = int.Parse(refStr, System.Globalization.NumberStyles.AllowHexSpecifier);
					}
					catch
					{
					}
				}

				conditions.Add(formatOperator, formula1, formatA1, new WizColor(refColor));
			}
		}

		private void ApplyConditionalFormats(FormatConditions conditions, DataCell cell, string value)
		{
			string[] cellConditionsRefStr;
			int i;
			int index;

			// Entries that fail to parse or fall out of range are ignored. With three conditions,
			// "0,2,x,9" adds conditions 0 and 2.
			cellConditionsRefStr = value.Split(',');
			for (i = 0; i < cellConditionsRefStr.Length; i++)
			{
				index = -1;
				if (int.TryParse(cellConditionsRefStr[i], out index) && index > -1 && index < conditions.Count)
				{
					cell.CellFormatConditions.Add(conditions[index]);
				}
			}
		}

		internal static object[,] ReadDataArray(XPathNavigator data)
		{
			// Each call uses a fresh converter, so no instance state carries over between reads.
			var converter = new ChartXmlConverter();
			return converter.ConvertInternal(data);
		}

		private object[,] ConvertInternal(XPathNavigator data)
		{
			XPathNodeIterator i;
			ArrayList[] catlist;
			int maxcol;
			int catcnt;
			object[,] matrix;
			XPathNodeIterator i2;
			ArrayList col;
			string t;
			object v;
			object vv;
			int catn;

			i = data.Select("chart/sheet/cells");
			// There is one slot per "cells" row, and maxcol becomes the widest row. Shorter rows
			// are left padded with null in the matrix, so rows of 3 and 2 cells give a 2×3 matrix
			// with [1,2] null.
			catlist = new ArrayList[i.Count];
			maxcol = 0;
			catcnt = 0;
			while (i.MoveNext())
			{
				i2 = i.Current.SelectChildren("c", string.Empty);
				maxcol = Math.Max(maxcol, i2.Count);
				col = new ArrayList();

				while (i2.MoveNext())
				{
					t = i2.Current.GetAttribute("type", "");
					if (t == string.Empty) t = typeof(double).FullName;

					// String cells have any "string:" prefix removed and are never converted.
					if (t == "System.String")
					{
						col.Add(i2.Current.Value.Replace("string:", ""));
					}
					else if (i2.Current.Value != "")
					{
						try
						{
							// Conversion uses the invariant culture, matching the XML form that
							// WriteSheet writes. If the type name does not resolve or conversion
							// fails, the raw text is kept.
							v = System.Convert.ChangeType(i2.Current.Value, Type.GetType(t), System.Globalization.CultureInfo.InvariantCulture);
						}
						catch
						{
							v = i2.Current.Value;
						}
						col.Add(v);
					}
					else if (i2.Current.HasAttributes)
					{
						vv = i2.Current.Value;
						col.Add(vv);
					}
					else
					{
						col.Add(null);
					}
				}
				catlist[catcnt] = new ArrayList(col);
				catcnt++;
			}

			matrix = new object[catlist.Length, maxcol];
			for (catn = 0; catn < catlist.Length; catn++)
			{
				ArrayList cat = catlist[catn];
				for (int i3 = 0; i3 < cat.Count; i3++)
				{
					matrix[catn, i3] = cat[i3];
				}
			}

			return matrix;
		}
	}
}
