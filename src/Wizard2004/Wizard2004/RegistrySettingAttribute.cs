using System;

namespace Wizard2004
{
    /// <summary>
    /// Maps a settings property to the value Name under a root key of the settings tree, with the
    /// value the property takes when the tree holds none.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RegistrySettingAttribute : Attribute
    {
        private readonly string rootKey;
        private readonly object defaultValue;

        public RegistrySettingAttribute(string name, string rootKey, object defaultValue)
        {
            Name = name;
            this.rootKey = rootKey;
            this.defaultValue = defaultValue;
        }

        public string Name { get; private set; }

        public string GetRootKey()
        {
            return rootKey;
        }

        public object GetDefaultValue()
        {
            return defaultValue;
        }
    }
}
