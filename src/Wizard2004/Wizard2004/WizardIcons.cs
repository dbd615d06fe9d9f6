/*
 * Supplies an error icon read from a resource embedded in the running assembly, and gives null
 * when that read fails.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public class WizardIcons
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
    private WizardIcons() { }

        public static Icon Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    AssemblyName assemblyName = assembly.GetName();
                    // The resource name is the assembly's simple name plus the string the helper
                    // returns for this key, and each read builds a new Icon.
                    return new Icon(assembly.GetManifestResourceStream(assemblyName.Name + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(161354)));
                }
                catch (Exception)
                {
                    // Any exception while opening or reading the resource is swallowed here, so
                    // callers must handle a null icon.
                    return null;
                }
            }
        }
    }
}
