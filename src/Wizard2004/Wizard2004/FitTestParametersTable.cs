/*
 * Maps string keys to FitTestParameters. While Locked is set, writes are ignored. Lookups return
 * the TEXT_DRAWING parameters from Settings.Current when a key yields nothing usable. The table
 * serializes a version number, the lock flag and the Hashtable, and EqualsTo compares fields
 * through EqLogger.
 */
using System.Collections;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// This is a serializable table that contains parameters unique to fit testing.
    /// </summary>
    [System.Serializable]
    public class FitTestParametersTable : ISerializable
    {
        /// <summary>
        /// When true, AddParamters silently drops every write, but GetParameters still reads
        /// normally.
        /// </summary>
        private bool locked;

        public bool Locked
        {
            get => locked;
            set => locked = value;
        }

        //Simple key value pairs to link up element designators to parameter sets
        private Hashtable parameters;

        public void AddParamters(string key, FitTestParameters fitTestParameter)
        {
            if (locked)
                return;
            // An existing key is overwritten through the indexer because Hashtable.Add throws on a
            // duplicate key.
            if (parameters.ContainsKey(key))
                parameters[key] = fitTestParameter;
            else
                parameters.Add(key, fitTestParameter);
        }

        public FitTestParameters GetParameters(string key)
        {
            FitTestParameters result = null;
            try
            {
                // A missing key gives null from the Hashtable indexer, and a value of another type
                // gives null from 'as'. The empty catch swallows exceptions such as the one a null
                // key raises, so all of these reach the fallback below.
                result = this.parameters[key] as FitTestParameters;
            }
            catch
            {
            }

            if (result == null)
            {
                result = Settings.Current.GetFitTestParameters(GeneralizedType.TEXT_DRAWING);
            }

            return result;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Each value is stored under a fixed name, so renaming a key changes the serialized
            // form.
            info.AddValue("_Version", 0);
            info.AddValue("locked", locked);
            info.AddValue("parameters", parameters);
        }

        public bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(FitTestParametersTable)))
            {
                var fitTestParametersTable = obj as FitTestParametersTable;
                EqLogger.Log("locked", locked, fitTestParametersTable.locked);
                EqLogger.Log("parameters", parameters, fitTestParametersTable.parameters);
            }

            // LastResult is read only after the EqLogger scope has been disposed.
            return EqLogger.LastResult;
        }
    }
}
