/*
 * Supplies the ribbon XML and ribbon callbacks for a PowerPoint add-in. GetCustomUI returns either
 * the full or the deactivated ribbon, depending on passSecurityCheck. Ribbon fragments are read
 * from embedded resources and their namespace is rewritten. Buttons and split buttons in the
 * tabPriravio.xml fragment are pruned when the sample chart dictionaries lack matching keys, and
 * each fragment is then imported under a parent element of a main document. Ribbon_Load stores the
 * IRibbonUI that the refresh methods later invalidate. The XML helpers log exceptions and return
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.IO;
using System.Xml;

using Microsoft.Office.Core;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Drawing;
using WizardAddin.Properties;
using System.ComponentModel.Design;
using System.Xml.XPath;
using Wizard2004;

namespace WizardAddin
{
    public partial class WizardRibbon : Office.IRibbonExtensibility
    {
        /// <summary>
        /// Each of these properties indexes gantt.TimelinesHeader on every access, so it always
        /// reflects the header row currently stored in the gantt field rather than a cached copy.
        /// </summary>
        private NewGantt.TimelinesHeaderRow days { get { return gantt.TimelinesHeader[NewGantt.IntervalType.Day]; } }
        private NewGantt.TimelinesHeaderRow weeks { get { return gantt.TimelinesHeader[NewGantt.IntervalType.Week]; } }
        private NewGantt.TimelinesHeaderRow months { get { return gantt.TimelinesHeader[NewGantt.IntervalType.Month]; } }
        private NewGantt.TimelinesHeaderRow quarters { get { return gantt.TimelinesHeader[NewGantt.IntervalType.Quarter]; } }
        private NewGantt.TimelinesHeaderRow years { get { return gantt.TimelinesHeader[NewGantt.IntervalType.Year]; } }

        private HarveyBallSize BallSize = HarveyBallSize.Medium;

        /// <summary>
        /// selectedZoom starts at "100%", which is the first entry of this list.
        /// </summary>
        private List<string> zoomList = new List<string> { "100%", "150%", "200%", "300%", "400%" };        
        private string selectedZoom = "100%";

        /// <summary>
        /// This flag is only read in GetCustomUI, so it must hold its final value before the ribbon
        /// XML is requested.
        /// </summary>
        public bool passSecurityCheck = true;

        public MainAddIn MainAddIn;

        private List<string> fontSizes = new List<string>();

        /// <summary>
        /// Every XPath query below binds this namespace to the prefix "tns". Resource fragments are
        /// rewritten to this namespace before querying so that their elements match.
        /// </summary>
        private string OfficeCustomUINameSpace = "http://schemas.microsoft.com/office/2006/01/customui";

        public WizardRibbon()
        {
        }

        #region IRibbonExtensibility Members

        /// <summary>
        /// ribbonID is ignored, so the same XML is returned for every ribbon the host asks about.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            if (passSecurityCheck)
                return GetPriravioWizardRibbon();
            else
                return GetDeactivatedPriravioRibbon();
        }

        #endregion

        #region Ribbon Callbacks
        //Create callback methods here. For more information about adding callback methods, select the Ribbon XML item in Solution Explorer and then press F1

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            // Stored so that RefreshButton and RefreshRibbonDo can invalidate controls later.
            // Until this runs, those methods leave the ribbon untouched.
            this.ribbon = ribbonUI;
        }

        /// <summary>
        /// A name starting with a digit is parsed as the numeric value of ButtonImage, and that
        /// member's name becomes the resource key. Any exception, such as from an empty string
        /// (indexing [0]) or a resource that is not a Bitmap, is swallowed and null is returned.
        /// </summary>
        public Bitmap SetWizardImages(string imageName)
        {
            Bitmap b = null;
            try
            {
                if (Char.IsDigit(imageName[0]))
                {
                    imageName = ((ButtonImage)Enum.Parse(typeof(ButtonImage), imageName)).ToString();                    
                }

                b = (Bitmap)Properties.Resources.ResourceManager.GetObject(imageName);
            }
            catch
            {
            }            
            return b;
        }

        /// <summary>
        /// Returns the text of the first manifest resource whose full name ends with resourceName,
        /// so a bare file name matches a namespace-qualified resource name. Returns null if nothing
        /// matches.
        /// </summary>
        private string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (resourceNames[i].EndsWith(resourceName))
                {
                    using (StreamReader resourceReader = new StreamReader(
                        asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region VS 2008 SP1 / Office 2010 BUILD workaround

        /// <summary>
        /// Finds the first parentNodeName element anywhere in mainDoc and appends to it a deep
        /// import of the first tagNodeName element from subDoc. ImportNode is required because a
        /// node cannot be appended to a document other than its owner. If either lookup finds
        /// nothing, the exception is logged and false is returned before mainDoc is changed.
        /// </summary>
        private bool mergeRibbonXml(ref XmlDocument mainDoc, XmlDocument subDoc, string tagNodeName, string parentNodeName)
        {
            try
            {
                XmlNamespaceManager ns = new XmlNamespaceManager(mainDoc.NameTable);
                ns.AddNamespace("tns", OfficeCustomUINameSpace);

                //Get the top level tab node for the customized ribbon tab
                XmlNode parentNode = mainDoc.SelectSingleNode("//tns:" + parentNodeName, ns);
                //Append the Node with all its children to the main document
                parentNode.AppendChild(mainDoc.ImportNode(subDoc.SelectSingleNode("//tns:" + tagNodeName, ns), true));
                return true;    
            }
            catch (Exception exc)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", exc);
                return false;
            }            
        }

        
        #endregion

        #region Refresh Ribbon
        /// <summary>
        /// Invalidating one control makes Office call that control's callbacks again. The garbage
        /// collection call runs even if Ribbon_Load has not happened yet.
        /// </summary>
        public void RefreshButton(string ButtonId)
        {
            if (this.ribbon != null)
                this.ribbon.InvalidateControl(ButtonId);
            AddInUtilities.CallGC();
        }
        /// <summary>
        /// When true, RefreshRibbonDo is passed to ThreadEntry.ExecuteMethod with a null argument
        /// instead of running on the calling thread.
        /// </summary>
        public void RefreshRibbon(bool synchronizeWithUIthread)
        {
            if (synchronizeWithUIthread)
            {
                ThreadEntry.ExecuteMethod(new InvokeCommandDelegate(this.RefreshRibbonDo), null);
                return;
            }
            this.RefreshRibbonDo(null);
        }

        /// <summary>
        /// The control argument is unused. The whole ribbon is invalidated, and garbage collection
        /// is requested both before and after.
        /// </summary>
        public void RefreshRibbonDo(Office.IRibbonControl control)
        {
            AddInUtilities.CallGC();
            if (this.ribbon != null)
            {
                this.ribbon.Invalidate();
            }
            AddInUtilities.CallGC();
        }

        #endregion

        #region ActivateEditTab

        /// <summary>
        /// These static fields are read from Wizard2004.Resources once, when the type is
        /// initialised.
        /// </summary>
        static string EDIT_CHART_TAB_NAME = Wizard2004.Resources.Edit_Chart;
        static string PRIRAVIO_GRAPHICS_TAB_NAME = Wizard2004.Resources.label_deact_tabPriravioDeact;
        static bool bRunAlready = false;

        public void ActivateEditTab()
        {
            
        }

        #endregion

        #region XML Update Functions

        /// <summary>
        /// Loads a fragment by resource name and rewrites the Office07CustomUINameSpace string to
        /// OfficeCustomUINameSpace. If the resource is missing, the null text makes Replace throw,
        /// so the failure is logged and false is returned.
        /// </summary>
        bool mergeRibbonXml(ref XmlDocument mainDoc, string fileName, string tagNodeName, string parentNodeName)
        {
            try
            {
                XmlDocument subDoc = new XmlDocument();
                subDoc.LoadXml((GetResourceText(fileName).Replace(Office07CustomUINameSpace, OfficeCustomUINameSpace)));

                #region VS 2008 SP1 / Office 2010 BUILD workaround
                // Hide the unary charts in Priravio Graphics tab if needed
                if (fileName == "tabPriravio.xml")
                {
                    // The result is ignored, so if pruning fails part way, the partly pruned
                    // fragment is still merged.
                    adjustPriravioRibbon(ref subDoc);  
                }
                #endregion

                return mergeRibbonXml(ref mainDoc, subDoc, tagNodeName, parentNodeName);
            }
            catch (Exception exc)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", exc);
                return false;
            }
        }

        /// <summary>
        /// Ensure we only display the new sample charts we are able to create.
        /// </summary>
        bool adjustPriravioRibbon(ref XmlDocument subDoc)
        {
            try
            {
                XmlNamespaceManager ns = new XmlNamespaceManager(subDoc.NameTable);
                ns.AddNamespace("tns", OfficeCustomUINameSpace);
                // Split-button ids are checked for first numbers 1 through 12; the loop bound is
                // exclusive. A split button is kept only when SampleChartImages has a "{n}.0" key.
                // Example: n = 3 gives id "InsertPriravioWithData_3" and key "3.0".
                for (int iFirstDimension = 1; iFirstDimension < 13; iFirstDimension++)
                {
                    // Get the splitbuttons...
                    string id = "InsertPriravioWithData_" + iFirstDimension.ToString();
                    string key = string.Format("{0:D}.0", iFirstDimension);

                    // Split buttons absent from the XML are skipped. Their presence is checked
                    // against SampleChartImages, while their child buttons are checked against
                    // SampleChartXmls, a separate dictionary.
                    XmlNode parentNode = subDoc.SelectSingleNode("//tns:splitButton[@id='" + id + "']", ns);
                    if (parentNode != null)
                    {
                        if (SampleChartImages.ContainsKey(key))
                        {// default full sample
                            for (int iSecondDimension = 1; iSecondDimension < 13; iSecondDimension++)
                            {
                                // The child number is padded to two digits, so n = 3, m = 7 gives
                                // id "InsertPriravioWithData_3.07" and key "3.07". Ids in the XML
                                // must use the same padding or they are never matched.
                                id = string.Format("InsertPriravioWithData_{0:D}.{1:D2}", iFirstDimension, iSecondDimension);
                                key = string.Format("{0:D}.{1:D2}", iFirstDimension, iSecondDimension);

                                XmlNode childNode = subDoc.SelectSingleNode("//tns:button[@id='" + id + "']", ns);
                                if (childNode != null)
                                {   // valid id in xml, but not "officially" supported
                                    if (SampleChartXmls.ContainsKey(key) != true)
                                    {   // hence: kill the priravio button in the ribbon
                                        // Only this button is dropped. For example,
                                        // "InsertPriravioWithData_3.07" goes when SampleChartXmls
                                        // lacks "3.07", and its siblings stay.
                                        childNode.ParentNode.RemoveChild(childNode);
                                    }
                                }
                            }
                        }
                        else
                        {   // kill the sequence entirely
                            // Removing the split button also removes all its child buttons. For
                            // example, a missing "5.0" key drops the entire
                            // InsertPriravioWithData_5 group.
                            parentNode.ParentNode.RemoveChild(parentNode);
                        }
                    }
                }
                // True is returned even when none of the ids were found in the fragment.
                return true;
            }
            catch (Exception exc)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", exc);
                return false;
            }
        }

        /// <summary>
        /// Removes only the first element with that name. If there is none, the null reference is
        /// caught and logged, false is returned, and mainDoc is unchanged.
        /// </summary>
        bool RemoveNodeFromXml(ref XmlDocument mainDoc, string NodeName)
        {
            try
            {
                XmlNamespaceManager ns = new XmlNamespaceManager(mainDoc.NameTable);
                ns.AddNamespace("tns", OfficeCustomUINameSpace);
                
                XmlNode remNode = mainDoc.SelectSingleNode("//tns:" + NodeName, ns);
                remNode.ParentNode.RemoveChild(remNode);
                return true;
            }
            catch (Exception exc)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", exc);
                return false;
            }
        }

        #endregion
    }
}
