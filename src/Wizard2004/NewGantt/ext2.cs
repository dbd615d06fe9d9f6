/*
 * Extension helpers that give default fonts to labels whose family flags are unset, reduce a
 * selection so each label counts as its parent item once, and merge a list's appearances into one.
 */
using System;
using System.Collections.Generic;
using Wizard2004;

namespace NewGantt
{
    public static class ext2
    {
        public static void SetDefaultFontFamily(this List<IWizLabel> labels, string family)
        {
            // Labels with the non-CJKV flag set keep their family.
            foreach (IWizLabel label in labels)
            if (!label.IsNonCJKVFamilyChanged)
                label.SetDefaultFontFamily(family);
        }

        public static void SetDefaultAsianFontFamily(this List<IWizLabel> labels, string family)
        {
            // Same rule, checked on the CJKV flag.
            foreach (IWizLabel label in labels)
            if (!label.IsCJKVFamilyChanged)
                label.SetDefaultCJKVFontFamily(family);
        }
        /// <summary>
        /// Returns list of unique object. 
        /// Resolve the problem when both item and its label are selected.
        /// </summary>        
        public static List<IHSelectable> GetUniqueObjects(this List<IHSelectable> selectedObjects)
        {
            List<IHSelectable> uniqueObjects = new List<IHSelectable>();
            foreach (IHSelectable obj in selectedObjects)
            {
                // A label stands in for its parent; other objects pass through unchanged,
                // duplicates included.
                if (obj is IWizLabel)
                {
                    IHSelectable parentObj = (IHSelectable)(((IWizLabel)obj).Parent);

                    bool foundItemInSelection = false;
                    foreach (IHSelectable item in selectedObjects)
                        if (item.Equals(parentObj))
                        {
                            foundItemInSelection = true;
                            break;
                        }

                    // E.g. {A, label of A, label of B} gives {A, B}: A's own entry covers it, and
                    // Contains keeps B from repeating.
                    if (!foundItemInSelection && !uniqueObjects.Contains(parentObj))
                        uniqueObjects.Add(parentObj);
                }
                else
                {
                    uniqueObjects.Add(obj);
                }
            }
            return uniqueObjects;
        }

        public static AppearanceMerged GetMergedAppearance(this List<IHSelectable> list)
        {
            AppearanceMerged style = new AppearanceMerged();

            // An empty list yields a fresh, unmerged AppearanceMerged.
            foreach (IHSelectable obj in list)
                style.Merge(obj);

            return style;
        }
    }
}
