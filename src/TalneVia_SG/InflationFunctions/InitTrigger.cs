namespace InflationFunctions
{
    /// <summary>
    /// Called once by each data editor factory before an editor is made; the worksheet functions
    /// need no preparation beyond their own static fields, so there is nothing to do here.
    /// </summary>
    internal static class InitTrigger
    {
        public static void Touch()
        {
        }
    }
}
