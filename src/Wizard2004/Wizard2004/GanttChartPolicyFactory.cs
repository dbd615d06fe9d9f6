/*
 * Loads a Gantt chart policy from an XML stream by parsing it into an XPathDocument with
 * whitespace preserved, handing that to GanttChartXmlConverter.ReadChart and casting the result.
 * Session.IgnoreOnLabelsChanged is forced to true for the load and restored to its earlier value
 * in finally, even on error. Any exception is shown through Shell.SysMessage and turned into a
 * null return.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using NewGantt;

namespace Wizard2004
{

    public class GanttChartPolicyFactory
    {
        public static AbsoluteGantChartPolicy_New LoadGanttChartFromXml(Stream xmlStream, bool refreshTheme, string templateName, PresentationInfoX presentationInfo, BackgroundWorker bw = null)
        {
            bool ogPSF = Session.IgnoreOnLabelsChanged; 
            try
            {
                Session.IgnoreOnLabelsChanged = true;

                XmlTextReader xmlReader = new XmlTextReader(xmlStream);
                // A null resolver keeps the reader from fetching external DTDs or entities.
                xmlReader.XmlResolver = null;
                XPathDocument xmlDoc = new XPathDocument(xmlReader, XmlSpace.Preserve);
                AbsoluteGantChartPolicy_New gc = (AbsoluteGantChartPolicy_New)GanttChartXmlConverter.ReadChart(xmlDoc, bw, presentationInfo, refreshTheme, templateName);
                return gc;
            }
            catch (XPathException ex)
            {
                // Error while loading the template
                Shell.SysMessage.DisplayErrorMessage(ex.ToString(), (string)null);
                return null;
            }

            catch (Exception ex)
            {
                Shell.SysMessage.DisplayErrorMessage(ex.ToString(), (string)null);
                return null;
            }
            finally
            {
                Session.IgnoreOnLabelsChanged = ogPSF;
            }
        
        }
    }
}
