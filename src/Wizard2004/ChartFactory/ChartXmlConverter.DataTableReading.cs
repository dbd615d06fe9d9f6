/*
 * Reads one bar element of chart XML into an existing Bar, then applies extra settings that depend
 * on the bar's runtime type. Attributes are read one at a time, and any attribute that is missing
 * leaves the bar's current value unchanged. For data-point bars that carry an IncludeBarLabel
 * attribute, the LabelStatus children are merged into the bar's segment list by their DisplayOrder
 * key. That list is then copied into the data table's value entries before the policy's labels are
 * recalculated. Cluster, stacked and cascade bars then read their own attributes, and a cascade
 * bar can link only to a bar already present in the policy's BarsDisplayOrder.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

using Wizard2004;

namespace ChartFactory
{
    #region ChartXmlConverter
    /// <summary>
    /// General class to convert Chart Object model to XML format.
    /// </summary>
    /// <example>
    /// <code>
    /// ChartXmlConverter cxc = new ChartXmlConverter();
    /// cxc.ConvertChartPolicyToXml(chartPolicy,xmlDoc);
    /// </code>
    /// </example>
    public partial class ChartXmlConverter
    {
        #region private void DataTableFromXML(Bar barChart, ChartPolicy chartPolicy, XPathNavigator navigator)
        /// ----------------------------------------------------------------------
		/// <summary>
		/// Parse the xml to set the data table Info.
		/// </summary>
		/// <param name="barChart">Bar chart which has the data table info.(eg. SimpleBarchart/Clusterbar/Segmented/DataPoint)</param>
        /// <param name="chartPolicy">chartpolicy instance.</param>
        /// <param name="navigator">xml node navigator.</param>
        /// <returns>void.</returns>
        /// ----------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataTableFromXML(Bar barChart, ChartPolicy chartPolicy, XPathNavigator navigator)
        {
            #region Default Values

            // Wraps the navigator so that each typed Get reads one attribute of the current bar
            // element, with the bar's present value passed in as the second argument.
            XMLAttributesReader xar;

            XPathNodeIterator dataTableValues;
            DataPointBar dataPointBar;
            // Scratch holder for raw attribute strings; XPathNavigator.GetAttribute returns
            // string.Empty when an attribute is absent, so each empty check below means "not in
            // the XML, keep the current value".
            string sTagName = null;
            ClusterBar clusterbar;
            CascadeBar cbar;


            //add points to the instance.
            SortedList dtDisplayOrder;
            DataTableEntry.DataTableValueEntry dataTableValue;
            string DataTableValueEntryString;

            #endregion 
            
            //Assert 
            if (barChart == null)
                throw new ArgumentNullException("barChart", "Bar Chart instance can not be null");

            if (navigator == null)
                throw new ArgumentNullException("navigator", "Navigator instance can not be null");

            //create instance of XMLAttributesReader
            xar = new XMLAttributesReader(navigator);

            //read all the attributes
            barChart.Visible = xar.Get("Visible", true);
            barChart.Name=xar.Get("Name",barChart.Name);

            // DisplayOrder is read only under a custom bar sort; for any other sort order the
            // stored position is ignored.
            if (chartPolicy is BarChartPolicy && (chartPolicy as BarChartPolicy).BarSortOrder == SortTypeEnum.Custom)
            {
                sTagName = navigator.GetAttribute("DisplayOrder", string.Empty);
                // XmlConvert.ToInt32 throws FormatException on text that is not an integer, so a
                // malformed value stops the whole read.
                if(sTagName != string.Empty) 
                    barChart.DisplayOrder=XmlConvert.ToInt32(sTagName);
            }

            

            //get reference of databar width class...
            dataPointBar = barChart as DataPointBar;

            XPathNodeIterator xpn;

            // Null for every bar type not derived from DataPointBar, so such bars skip the data
            // table and bar label reading.
            if (dataPointBar != null)
            {

				//Load all the attributes from XML.	
                sTagName = navigator.GetAttribute("IncludeBarLabel", string.Empty);
                // Only the presence of IncludeBarLabel gates the data table read; its actual value
                // is read after this block.
                if (sTagName != string.Empty)
                {
                    dataPointBar.DataTableFormat = xar.Get("DataTable_Format", dataPointBar.DataTableFormat);
                    dataPointBar.DataTableEntry.TotalText = xar.Get("DataTable_TotalText_Value", dataPointBar.DataTableEntry.TotalText);
                    dataPointBar.DataTableEntry.AutoTotal = xar.Get("DataTable_TotalText_Auto", dataPointBar.DataTableEntry.AutoTotal);

                    //read the number format of the data table
                    xpn = navigator.Select("DataTable_NumberFormat");
                    // chartPolicy must implement IDataTable on this path, because its
                    // DataTableNumberFormat is read without a null check.
                    IDataTable dataTablePolicy = chartPolicy as IDataTable;
                    NumberFormat defaultFormat = DataTableEntry.GetDefaultNumberFormat(dataPointBar.DataTableFormat, dataTablePolicy.DataTableNumberFormat);
                    // The default object is assigned before reading, so ReadFormatProperties
                    // writes its values into the same instance.
                    dataPointBar.DataTableEntry.NumberFormat = defaultFormat;

                    if (xpn.MoveNext() && xpn.Current != null)
                    {
                        // The format is flagged as custom when the reader reports a change, or
                        // else when the result no longer equals the computed default.
                        if (ReadFormatProperties(dataPointBar.DataTableEntry.NumberFormat, xpn.Current))
                            dataPointBar.DataTableEntry.IsCustomNumberFormat = true;
                        else if (!dataPointBar.DataTableEntry.NumberFormat.Equals(defaultFormat))
                            dataPointBar.DataTableEntry.IsCustomNumberFormat = true;
                    }

                    //iterate through all the Text in XML.
                    dataTableValues = navigator.SelectChildren("LabelStatus", string.Empty);
                    // A reference to the bar's own segment list, so the replacements made in the
                    // loop below change the bar directly.
                    dtDisplayOrder = dataPointBar.DTSegmentList;

                    while (dataTableValues.MoveNext())
                    {
                        if (dataTableValues.Current == null)
                            continue;

                        // The DisplayOrder value is the routing key: four reserved names go to
                        // fixed labels, and any other value is looked up as a segment key.
                        sTagName = dataTableValues.Current.GetAttribute("DisplayOrder", string.Empty);
                        if (sTagName == string.Empty)
                            continue;

                        switch (sTagName)
                        {
                            case "DataTableName":
                                // Empty header text gets the bar's default header before the XML
                                // is applied, so text stored in the XML still wins.
                                if (dataPointBar.DataTableEntry.HeaderLabel.Text == "")
                                    dataPointBar.DataTableEntry.HeaderLabel.Text = dataPointBar.GetDTHeaderText();

                                InitializeGenericLabelFromXPath(dataPointBar.DataTableEntry.HeaderLabel, dataTableValues.Current);
                                break;

                            case "DataTableTotal":
                                InitializeGenericLabelFromXPath(dataPointBar.DataTableEntry.TotalLabel, dataTableValues.Current);
                                break;

                            case "DataTableAutoTotal":
                                InitializeGenericLabelFromXPath(dataPointBar.DataTableEntry.AutoTotalLabel, dataTableValues.Current);
                                break;

                            case "CAGR":
                                // Same order as the header case: the CAGR default is filled in
                                // first and the XML may override it.
                                if (dataPointBar.DataTableBarEntry.CagrLabel.Text == "")
                                    dataPointBar.DataTableBarEntry.CagrLabel.Text = Wizard2004.DataTableBar.CAGR;

                                InitializeGenericLabelFromXPath(dataPointBar.DataTableBarEntry.CagrLabel, dataTableValues.Current);
                                break;

                            default:
                                // Keys that DTSegmentList does not already hold are skipped, so
                                // the XML can restyle segments but never add new ones.
                                if (!dtDisplayOrder.ContainsKey(sTagName))
                                    break;

                                dataTableValue = (DataTableEntry.DataTableValueEntry)dtDisplayOrder[sTagName];
                                DataTableValueEntryString = dataTableValue.Text;

                                double numericValue;
                                // When the entry's text parses as a number and a bar-level format
                                // exists, the label shows Value formatted by that format instead
                                // of the raw text.
                                if (dataPointBar.DataTableBarEntry != null && double.TryParse(DataTableValueEntryString, out numericValue) && dataPointBar.DataTableBarEntry.NumberFormat != null)
                                    DataTableValueEntryString = dataPointBar.DataTableBarEntry.NumberFormat.FormattedString(dataTableValue.Value, true);

                                CenteredWizLabel label = new CenteredWizLabel((dataPointBar.DataTableEntry.DataTableLabelType), dataTableValue, DataTableValueEntryString, WizColor.FieldColor, ContentAlignment.MiddleLeft);
                                InitializeGenericLabelFromXPath(label, dataTableValues.Current);

                                dataTableValue.Label = label;
                                
                                // Always true here because of the ContainsKey check above, so the
                                // Remove and Add pair stores the same entry again under its key,
                                // now with its new label.
                                if (dtDisplayOrder.Contains(sTagName))
                                {
                                    dtDisplayOrder.Remove(sTagName);
                                }

                                dtDisplayOrder.Add(sTagName, dataTableValue);
                                break;
                        }
                    }

                    //assign the current sorted list to the datatable.
                    SortedList valueList = dataPointBar.DataTableEntry.ValueEntries;

                    // Walks the segments in the SortedList's key order and merges each one into
                    // ValueEntries, which is keyed by the entry's own Key rather than by
                    // DisplayOrder.
                    foreach (DataTableEntry.DataTableValueEntry principalValue in dtDisplayOrder.Values)
                    {
                        DataTableEntry.DataTableValueEntry desc;
                        // An existing entry is updated in place: its value, text, owner geometry
                        // and parent are refreshed, but a label it already has is kept in
                        // preference to the one built from the XML.
                        if (valueList.ContainsKey(principalValue.Key))
                        {
                            desc = (DataTableEntry.DataTableValueEntry)valueList[principalValue.Key];
                            desc.Value = principalValue.Value;
                            desc.Text = principalValue.Text;
                            desc.OwnerLocation = principalValue.OwnerLocation;
                            desc.OwnerSize = principalValue.OwnerSize;
                            desc.Parent = dataPointBar.DataTableEntry;

                            //if only custom header label is defined
                            if (desc.Label == null)
                                desc.Label = principalValue.Label;

                            // The entry is removed under its own key and re-added below.
                            if (valueList.Contains(desc.Key))
                                valueList.Remove(desc.Key);
                        }
                        else if (principalValue.Label != null)
                        {
                            // A new entry whose segment received a label from the XML is wrapped
                            // together with that label.
                            desc = new DataTableEntry.DataTableValueEntry(principalValue, principalValue.Label, dataPointBar.DataTableEntry);
                        }
                        else
                        {
                            // A segment with no label gets an empty, valueless label, so every
                            // value entry ends up with a non-null Label.
                            CenteredWizLabel emptyLabel = new CenteredWizLabel((dataPointBar.DataTableEntry.DataTableLabelType), null, "", WizColor.FieldColor, ContentAlignment.MiddleLeft);
                            desc = new DataTableEntry.DataTableValueEntry(principalValue, emptyLabel, dataPointBar.DataTableEntry);
                        }

                        // The indexer adds the entry or replaces one under the same key, so each
                        // key appears at most once.
                        valueList[desc.Key] = desc;
                    }

                    // Assigns the merged list back through the property.
                    dataPointBar.DataTableEntry.ValueEntries = valueList;
                    // Runs only after the merge, so the label manager sees the rebuilt value
                    // entries.
                    chartPolicy.LabelManager.CalculateLabels();
                }

                //Read the DataBar's Label
                dataPointBar.IncludeBarLabel = xar.Get("IncludeBarLabel", dataPointBar.IncludeBarLabel);

                // Selects the LabelStatus child whose DisplayOrder equals the enum name; only the
                // first match is applied.
                xpn = navigator.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Bar_Label.ToString()));
                if (xpn.MoveNext())
                    InitializeGenericLabelFromXPath(dataPointBar.Label, xpn.Current);                
            }

            //------------------ Cluster Bar Specific  ---------
            clusterbar = barChart as ClusterBar;
            // Reads cluster-specific attributes, each parsed with XmlConvert, which throws on
            // malformed text.
            if (clusterbar != null) //Read the Cluster Bar Attributes:
            {
                sTagName = navigator.GetAttribute("IsPlaceholderBar", string.Empty);
                if (sTagName != string.Empty)
                    clusterbar.IsPlaceholderBar = XmlConvert.ToBoolean(sTagName);

                sTagName = navigator.GetAttribute("IncludeInSort", string.Empty);
                if (sTagName != string.Empty)
                    clusterbar.IncludeInSort = XmlConvert.ToBoolean(sTagName);

                // XPath string() also yields an empty string for a missing attribute, which keeps
                // the same absence check as GetAttribute.
                sTagName = (string)navigator.Evaluate("string(@ExcludedFromSortPosition)");
                if (sTagName != string.Empty)
                    clusterbar.ExcludedFromSortPosition = XmlConvert.ToInt32(sTagName);

                sTagName = navigator.GetAttribute("Width", string.Empty);
                if (sTagName != string.Empty)
                    clusterbar.Width = XmlConvert.ToDouble(sTagName);

                sTagName = navigator.GetAttribute("ShowBarSegmentLabels", String.Empty);
                if (sTagName != String.Empty)
                    clusterbar.ShowBarSegmentLabels = XmlConvert.ToBoolean(sTagName);

                // Must follow both reads. For example, IncludeInSort="false" with no
                // ExcludedFromSortPosition leaves the position at 0, which becomes 1, so an
                // excluded bar always has a position of at least 1.
                if (!clusterbar.IncludeInSort && clusterbar.ExcludedFromSortPosition == 0)
                    clusterbar.ExcludedFromSortPosition = 1;

                ICustomStyle customStyle = clusterbar;
                if (customStyle != null)
                {
                    //BackgroundColor
                    WizColor background = ReadColor(navigator, "Col");
                    // A null colour from ReadColor leaves the current background untouched.
                    if (background != null)
                    {
                        customStyle.SetColor(background, true);
                    }

                    sTagName = navigator.GetAttribute("Pat", string.Empty);
                    // Pat holds a UI display-order index, which is mapped to a pattern through
                    // GetByDisplayOrderUI.
                    if (sTagName != string.Empty)
                        customStyle.SetPattern(PatternStyle.WizardPatterns.GetByDisplayOrderUI(XmlConvert.ToInt32(sTagName)), true);
                }
            }

            StackedBar sb;
            sb = barChart as StackedBar;
            // Stacked bars keep separate positive and negative total labels, told apart by a
            // prefix on the DisplayOrder key.
            if (sb != null) //Read the StackedBar's two Labels
            {
                // The PosLabelTotal label is the positive total; NegLabelTotal below is the negative
                // total.
                xpn = navigator.Select(string.Format("LabelStatus[@DisplayOrder='PosLabelTotal.{0}']", LabelTypeEnum.Bar_Total_Label.ToString()));
                // Only the first matching LabelStatus is applied; further matches are ignored.
                if (xpn.MoveNext())
                    InitializeGenericLabelFromXPath(sb.LabelTotal, xpn.Current);

                xpn = navigator.Select(string.Format("LabelStatus[@DisplayOrder='NegLabelTotal.{0}']", LabelTypeEnum.Bar_Total_Label.ToString()));
                if (xpn.MoveNext())
                    InitializeGenericLabelFromXPath(sb.LabelNegTotal, xpn.Current);
            }

            //------------------ Cascade Bar Specific  ---------
            cbar = barChart as CascadeBar;
            // Reads cascade-specific flags and resolves the link to the previous bar.
            if (cbar != null )
            {
                sTagName = navigator.GetAttribute("IsTotalCascadeBar", string.Empty);
                if (sTagName != string.Empty)
                    cbar.IsTotalCascadeBar = XmlConvert.ToBoolean(sTagName);

                sTagName = navigator.GetAttribute("RemovePreviousBar", string.Empty);

                if (sTagName != string.Empty)
                    cbar.RemovePreviousBar = XmlConvert.ToBoolean(sTagName);

                sTagName = navigator.GetAttribute("PreviousBarColumnIndex", string.Empty);

                if (sTagName != string.Empty)
                {
                    // The link is made to the first bar whose DisplayOrder matches the stored index,
                    // and no link is set if none matches.
                    int order = XmlConvert.ToInt32(sTagName);
                    // chartPolicy must implement IBarChartPolicy here, or the cast throws
                    // InvalidCastException.
                    foreach (Bar b in ((IBarChartPolicy)chartPolicy).BarsDisplayOrder)
                    {
                        if (order == b.DisplayOrder)
                        {
                            cbar.PreviousBar = b;
                            break;
                        }
                    }
                }
            }// end of Cascade Bar Taking Values
        }//-- end of method
        #endregion
    }//end of class ChartXmlConverter
    #endregion
}//end of namespace
