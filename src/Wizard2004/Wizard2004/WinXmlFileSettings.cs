/*
 * Supplies the XML settings base class with one MGFiles instance, held in a static field and
 * shared by every WinXmlFileSettings object.
 */
namespace Wizard2004
{
    using System.Security;
    using System.Security.AccessControl;
    using System.Security.Permissions;
    using System.Xml.Serialization;

    public class WinXmlFileSettings : XmlFileSettings
    {
        #region Public Static Properties
        public override IMGFiles MGFiles
        {
            get
            {
                return files;
            }
        }

        private static MGFiles files = new MGFiles();
        #endregion
    }
}
