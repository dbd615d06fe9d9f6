/*
 * Converts float point sizes into HiMetric units, hundredths of a millimetre.
 */
namespace WizardAddin
{
    public static class Conv
    {
        public static long ToHiMetrics(this float val)
        {
            // One inch is 72 points, so 72f gives 2540; the long cast truncates fractions.
            return (long)(val * 2540/72);
        }
    }
}
