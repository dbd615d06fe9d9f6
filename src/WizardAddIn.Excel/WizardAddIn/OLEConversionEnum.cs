/*
 * Lists the outcomes of an OLE conversion, kept hidden from COM.
 */
using System.Windows.Forms;
using AIU = WizardAddin;
using VSTO2010 = Microsoft.Office.Interop.Excel;
using O = Microsoft.Office.Interop.Outlook;

using Wizard2004;
using RenreTra;
using System.Runtime.InteropServices;

namespace WizardAddin
{
    [ComVisible(false)]
    public enum OLEConversionEnum
    {
        /// <summary>
        /// SUCCESS is 0, the enum's default value, so an unassigned field of this type reads as
        /// success.
        /// </summary>
        SUCCESS,
        NET4_NOT_INSTALLED,
        CORRUPTED_OLE_SERVER,
        BINARY_DESERIALIZATION_ERROR
    }
}
