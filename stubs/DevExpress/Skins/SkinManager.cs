// Stand-in for DevExpress.Skins.SkinManager: accepts skin registrations and lists the skin names in use; nothing is repainted.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        readonly List<SkinContainer> skins = new List<SkinContainer>();
        readonly List<Assembly> assemblies = new List<Assembly>();

        public static SkinManager Default { get; } = new SkinManager();

        /// <summary>The skins known so far: every skin name a look and feel has been given.</summary>
        public IEnumerable<SkinContainer> Skins { get { return skins; } }

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !assemblies.Contains(assembly))
                assemblies.Add(assembly);
        }

        internal void Register(string skinName)
        {
            if (string.IsNullOrEmpty(skinName) || skins.Exists(s => s.SkinName == skinName))
                return;
            skins.Add(new SkinContainer(skinName));
        }
    }
}
