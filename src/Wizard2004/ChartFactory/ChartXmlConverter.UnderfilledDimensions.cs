/*
 * Writes the segment comparison line number formats into the chart XML and reads them back. It
 * also decides whether the chart was last modified before a given program version. On writing,
 * each format that is set goes into its own SegmentColumnsDimension element. On reading, the
 * factory defaults are used unless a stored format child is found. Version checks parse the
 * chart's stamped version and compare it with the one requested.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory {
    /***
     * ChartXmlConverter will handle all the conversion steps from raw XML, to PriravioChart objects and 
     * back again
     * */
    public partial class ChartXmlConverter {

        #region writing
        #region underfilled dimensions

        private void doUnderfilledDimensions(ISegmentComparisonLines cscl)
        {
            // Each format gets its own SegmentColumnsDimension element under the same name, so the
            // reader has to tell them apart by their child element.
            if (cscl.SegmentComparisonLinesFormatNumber != null)
            {
                xmlWriter.WriteStartElement("SegmentColumnsDimension");
                WriteNumberFormat(cscl.SegmentComparisonLinesFormatNumber
                    , ChartComponentFactory.SegmentComparisonLinesValuesNumberFormat
                    , "SegmentColumnsValuesFormatNumber");
                xmlWriter.WriteEndElement();
            }
            if (cscl.SegmentComparisonLinesPercentNumberFormat != null)
            {
                xmlWriter.WriteStartElement("SegmentColumnsDimension");
                WriteNumberFormat(cscl.SegmentComparisonLinesPercentNumberFormat,
                    ChartComponentFactory.SegmentComparisonLinesPercentValuesNumberFormat 
                    , "SegmentColumnsPercentValuesFormatNumber");
                xmlWriter.WriteEndElement();
            }
        }

        #endregion

        #endregion
        #region reading
        #region underfilled dimensions

     
        /// <summary>
        /// Both properties are always assigned at the end, so a chart with no stored formats still
        /// leaves here with the factory formats.
        /// </summary>
        private void readUnderfill(ISegmentComparisonLines cscl, XPathNavigator nav)
        {
            
            Wizard2004.NumberFormat nfVal = ChartComponentFactory.SegmentComparisonLinesValuesNumberFormat;
            Wizard2004.NumberFormat nfPct = ChartComponentFactory.SegmentComparisonLinesPercentValuesNumberFormat;

            var formatSp = nav.Select("*/*/SegmentColumnsDimension");
            formatSp.MoveNext();
            
            // Only the first SegmentColumnsDimension found is checked for the values format.
            if (formatSp.Current != null)
            {
                var customDimForFormat  = formatSp.Current.Select("SegmentColumnsValuesFormatNumber");
                customDimForFormat.MoveNext();
                if (customDimForFormat.Current != null) //its a custom number format
                {
                    ReadFormatProperties(nfVal, customDimForFormat.Current);
                }
            }
            
            // The predicate picks the element that holds the percent child, even when a
            // values-only element comes first.
            XPathNodeIterator udForDimension =
                nav.Select("*/*/SegmentColumnsDimension[SegmentColumnsPercentValuesFormatNumber]");
            udForDimension.MoveNext();

            if (udForDimension.Current != null)
            {
                var udc = udForDimension.Current.Select("SegmentColumnsPercentValuesFormatNumber");
                udc.MoveNext();
                if (udc.Current != null)
                {
                    ReadFormatProperties(nfPct, udc.Current);
                }
            }

            // Assigned whether or not anything was read, so a missing element resets the property
            // to the factory format.
            cscl.SegmentComparisonLinesFormatNumber = nfVal;
            cscl.SegmentComparisonLinesPercentNumberFormat = nfPct;
        }

        protected bool ModifiedBefore(string version)
        {
            bool ret = false;
            // Any version string the Version constructor rejects, such as null, empty or "abc",
            // makes the answer false.
            try
            {
                Version compareVersion = new Version(version);
                if (VersionModified != null)
                    ret = (VersionModified < compareVersion);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        protected bool ModifiedBefore(int major, params int[] optionalDetails)
        {
            string version = "";
            // Arguments (4, 2) build "4.2". A bare major such as 5 builds "5", which Version
            // rejects, so that call returns false.
            version = major.ToString();
            foreach (int i in optionalDetails)
            {
                version += "." + i;
            }
            return ModifiedBefore(version);
        }
        /// <summary>
        /// Gets the modified version stamped on the chart policy, or the created version when no modified version is set.
        /// </summary>
        protected Version VersionModified
        {
            get
            {
                // This stays 0.0 when there is no chart or the stored string will not parse, and
                // 0.0 is below any parsed version, so ModifiedBefore("3.1") is then true.
                Version version = new Version();
                try
                {
                    if (chart != null)
                    {
                        string ver = chart.ModifiedVersion != "" ? chart.ModifiedVersion : chart.CreatedVersion;
                        version = new Version(ver);
                    }
                }
                catch
                {
                    ;//ignore
                }
                return version;
            }
        }
        #endregion


        #endregion
    }
}
