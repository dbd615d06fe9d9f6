using System.Xml;
using Wizard2004;

namespace SYROREL
{
    public partial class DataAccess
    {
        /// <summary>
        /// Writes a key element of an exported settings file (as RegistryKeyToXml writes it)
        /// back to the registry.
        /// </summary>
        private void Save(XmlNode keyNode)
        {
            WriteKeyNode(keyNode, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80296));
        }

        /// <summary>
        /// Writes a key element of a settings update file back to the registry; its path is in
        /// the ab2NAn2RCtFtrGwkv attribute.
        /// </summary>
        private void UpdateFromNode(XmlNode keyNode)
        {
            WriteKeyNode(keyNode, "ab2NAn2RCtFtrGwkv");
        }

        /// <summary>
        /// Opens or creates the key the element's path attribute names (an exported path starts
        /// with Software\SYROREL\Priravio 6, read as REGISTRY_PATH), stores its value elements as
        /// string values, then writes its child key elements the same way.
        /// </summary>
        private void WriteKeyNode(XmlNode keyNode, string pathAttribute)
        {
            string path = keyNode.Attributes[pathAttribute].Value.Replace(@"Software\SYROREL\Priravio 6", Settings.WizardPath.REGISTRY_PATH);
            RegistryKey key = RegistryOpenOrCreateKey(path);
            if (key == null)
                return;
            foreach (XmlNode child in keyNode.ChildNodes)
            {
                if (child.Name == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80396))
                {
                    key.SetValue(child.Attributes[T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80406)].Value, child.Attributes[T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80436)].Value);
                }
                else if (child.Name == keyNode.Name)
                {
                    WriteKeyNode(child, pathAttribute);
                }
            }
            key.Close();
        }

        /// <summary>
        /// Sends registry reads and writes back to the user's settings (an import may have run
        /// while defaults were loading).
        /// </summary>
        private void ChangeRegistrySaveLocation()
        {
            Settings.WizardPath.IsLoadingDefaults = false;
        }
    }
}
