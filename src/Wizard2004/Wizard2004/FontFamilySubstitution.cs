/*
 * Answers font questions by trying to construct a FontFamily and treating any exception as
 * absence: whether a family is installed, whether it offers a style, and which of a set of names
 * offer Regular.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    public class FontFamilySubstitution
    {
        public static bool IsFontFamilyInstalled(string fontFamily)
        {
            bool result = false;
            try
            {
                FontFamily f = new FontFamily(fontFamily);
                result = true;
            }
            catch (Exception )
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns "Tahoma" whatever family is passed.
        /// </summary>
        public static string GetSubstituteFont(string fontFamily)
        {
            return "Tahoma";
        }

        public static bool IsFontStyleAvailable(string fontFamily, FontStyle style)
        {
            try
            {
                FontFamily f = new FontFamily(fontFamily);
                return f.IsStyleAvailable(style);
            }
            catch(Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps, in enumeration order, each item whose ToString names a family with Regular style;
        /// if enumeration throws, the names gathered so far are returned.
        /// </summary>
        public static System.Collections.ICollection GetAvailableRegularFonts(System.Collections.IEnumerable fonts)
        {
            List<String> results = new List<string>();
            try
            {
                IEnumerator fontItemsTotal = fonts.GetEnumerator();
                while (fontItemsTotal.MoveNext())
                {
                    if (IsFontStyleAvailable(fontItemsTotal.Current.ToString(), FontStyle.Regular))
                    {
                        results.Add(fontItemsTotal.Current.ToString());
                    }
                }
            }
            catch
            {
            }
            return results;
        }
    }
}
