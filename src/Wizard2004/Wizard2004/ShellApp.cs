using System.IO;

namespace Wizard2004
{
    /// <summary>
    /// Facts about the program's files.
    /// </summary>
    public static class ShellApp
    {
        /// <summary>
        /// Whether the settings file is in the program's binary format (not XML text).
        /// </summary>
        public static bool IsPriravioFormats(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;
            using (StreamReader reader = new StreamReader(fileName, true))
            {
                int c;
                while ((c = reader.Read()) >= 0)
                {
                    if (!char.IsWhiteSpace((char)c))
                        return c != '<';
                }
            }
            return false;
        }
    }
}
