namespace Wizard2004
{
    /// <summary>
    /// The line styles offered for borders.
    /// </summary>
    public static class WizardBorderLines
    {
        /// <summary>
        /// Numbers the border lines by their place in the list, so each line's Index points at
        /// its entry.
        /// </summary>
        public static void AssignLineStylePointers(WizardLines lines)
        {
            int i = 0;
            foreach (LineStyle line in lines)
                line.Index = i++;
        }
    }
}
