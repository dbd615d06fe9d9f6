/*
 * Extension and helper methods for strings, exceptions, XML writing and type conversion.
 * GenerateExceptionMessage flattens a chain of inner exceptions into one text. SplitSpecial splits
 * on a delimiter while keeping empty fields that come from doubled delimiters. To<T> converts
 * loosely typed values with the invariant culture. None of the helpers keeps state.
 */
namespace Wizard2004
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    
    public static class Ext
    {
        /// <summary>
        /// Writes the attribute only when it has a value.
        /// </summary>
        public static void WriteNonNullAttrStr(this System.Xml.XmlWriter writer, string name, string value)
        {
            if (value != null)
                writer.WriteAttributeString(name, value);
        }

        /// <summary>
        /// The dimension's name as shown in descriptions (X, Y, X2, Y2 ...).
        /// </summary>
        public static string GetDescriptionString(this DimensionEnum dimension)
        {
            return dimension.ToString();
        }

        /// <summary>
        /// Hidden-string helper: the code's hidden texts are not here; gives a placeholder, "h" and the number.
        /// </summary>
        public static string Start(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Walks the InnerException chain from the outermost exception inward, so the outer
        /// exception's block comes first. Blocks are joined with "\n", and a null exception gives
        /// an empty string.
        /// </summary>
        public static string GenerateExceptionMessage(this Exception ex)
        {
            var sb = string.Empty;
            
            while (ex != null)
            {
                var msg = ex.Exception_Previous();
                if (sb.Length == 0)
                {
                    sb = msg;
                }
                else
                {
                    sb = sb + "\n" + msg;
                }
                ex = ex.InnerException;
            }
            return sb;
        }
        
        /// <summary>
        /// Formats one exception in this order: message, a space and newline, Source, then "At: "
        /// and TargetSite directly after Source, a space and newline, then the stack trace.
        /// </summary>
        private static string Exception_Previous(this Exception ex)
        {
            var line = ex.Message;
            var source = " " + Environment.NewLine +
                         ex.Source;
            var target = "At: " + ex.TargetSite;
            var stack = " " + Environment.NewLine +
                        ex.StackTrace;

            var sb = new StringBuilder();
            sb.Append(line);
            sb.Append(source);
            sb.Append(target);
            sb.Append(stack);
            return sb.ToString();
        }
        
        /// <summary>
        /// The text with its %NAME% parts replaced by the environment's values.
        /// </summary>
        public static string ExpandPercents(this string text)
        {
            return Environment.ExpandEnvironmentVariables(text);
        }

        /// <summary>
        /// A plain split with RemoveEmptyEntries would drop empty fields. Each doubled delimiter is
        /// therefore replaced with a marked field, which is turned back into "" after splitting.
        /// For "a~~~~b" the loop gives "a~~~1@~~b", which splits into "a", "~1@", "b" and is
        /// returned as "a", "", "b".
        /// </summary>
        public static string[] SplitSpecial(this string strToSplit, string delimiter = "~~")
        {
            var pos = 0;
            var control = delimiter + delimiter;
            var newDelimeter = delimiter + "~1@" + delimiter; 
            pos = strToSplit.IndexOf(delimiter);
            // A leading delimiter would otherwise produce an empty first field that the split
            // drops, so "~~a" becomes "~1@~~a" and is returned as "", "a". A trailing empty field
            // is still dropped, so "a~~" gives only "a".
            if (pos == 0)
                strToSplit = "~1@" + strToSplit;
            
            // Each pass removes one doubled delimiter. A run of three delimiters is handled over
            // two passes and yields two empty fields.
            while ((pos = strToSplit.IndexOf(control)) >= 0)
            {
                strToSplit = strToSplit.Remove(pos, control.Length).Insert(pos, newDelimeter);
            }
            var result = strToSplit.Split(new []{delimiter},StringSplitOptions.RemoveEmptyEntries);
            if (result != null)
            {
                for (int i = 0; i < result.Count(); i++)
                {
                    if (result[i] == "~1@")
                    {
                        result[i] = "";
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Null gives default(T). Otherwise the value goes through Convert.ChangeType with the
        /// invariant culture, so "1.5".To&lt;double&gt;() gives 1.5 whatever the current culture
        /// is. A failed conversion surfaces as the exception from Convert.ChangeType.
        /// </summary>
        public static T To<T>(this object obj)
        {
            if (obj == null)
            {
                return default(T);
            }

            return (T)Convert.ChangeType(obj, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
