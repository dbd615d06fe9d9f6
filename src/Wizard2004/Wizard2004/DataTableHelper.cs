namespace Wizard2004
{
    public static class DataTableHelper
    {
        /// <summary>
        /// The name of the label's type as the label lists show it.
        /// </summary>
        public static string GetLabelType(IWizLabel label)
        {
            return BaseResourceStrings.GetString(label.LabelType.ToString());
        }
    }
}
