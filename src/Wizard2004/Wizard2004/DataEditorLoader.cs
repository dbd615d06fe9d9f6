using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Wizard2004
{
    public class DataEditorLoader
    {
        private const string PREFIX = "TalneVia_";

        public static ISheetControl Load(string id)
        {
            try
            {
                // A bare id gets the prefix, so "DX" and "TalneVia_DX" both resolve to
                // TalneVia_DX.dll.
                if (!id.StartsWith(PREFIX))
                    id = PREFIX + id;
                string dataEditor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, id);
                dataEditor = Path.ChangeExtension(dataEditor, "dll");
                // A missing library falls back to TalneVia_DX.dll; if that is missing too, LoadFile
                // throws and the catch returns null.
                if (!File.Exists(dataEditor))
                    dataEditor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalneVia_DX.dll");
                var assembly = Assembly.LoadFile(dataEditor);
                var types = assembly.GetTypes();
                foreach (var type in types)
                {
                    // Only the first class implementing IDataEditorFactory is used, and it needs a
                    // public parameterless constructor.
                    if (type.IsClass && type.GetInterfaces().Contains(typeof(IDataEditorFactory)))
                        return ((IDataEditorFactory)Activator.CreateInstance(type)).Create();
                }

                Shell.Logger.LogError("DataEditorLoader.Load", $"IDataEditorFactory interface is not found in {dataEditor}");
                return null;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("DataEditorLoader.Load", ex);
                return null;
            }
        }

    }
}
