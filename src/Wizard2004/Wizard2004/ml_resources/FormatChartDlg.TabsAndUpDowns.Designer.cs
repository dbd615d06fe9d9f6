using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Wizard2004.ml_resources
{
    public partial class FormatChartDlg
    {
        public static Point tabFont_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414258), resourceCulture);
                return (Point)b;
            }
        }

        public static System.Windows.Forms.Padding tabFont_Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414294), resourceCulture);
                return (System.Windows.Forms.Padding)b;
            }
        }

        public static Size tabFont_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414328), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabFont_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414356), resourceCulture);
                return (int)b;
            }
        }

        public static string tabFont_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414392), resourceCulture);
            }
        }

        public static Point tabGeneral_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414420), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabGeneral_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414462), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabGeneral_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414496), resourceCulture);
                return (int)b;
            }
        }

        public static string tabGeneral_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414538), resourceCulture);
            }
        }

        public static Point tabGrowthShare_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414572), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabGrowthShare_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414622), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabGrowthShare_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414664), resourceCulture);
                return (int)b;
            }
        }

        public static string tabGrowthShare_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414714), resourceCulture);
            }
        }

        public static Point tabNormativeBand_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414756), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabNormativeBand_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414810), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabNormativeBand_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414856), resourceCulture);
                return (int)b;
            }
        }

        public static string tabNormativeBand_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414910), resourceCulture);
            }
        }

        public static Point tabPageAverageLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(414956), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabPageAverageLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415016), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabPageAverageLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415068), resourceCulture);
                return (int)b;
            }
        }

        public static string tabPageAverageLines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415128), resourceCulture);
            }
        }

        public static Point tabPageBCLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415180), resourceCulture);
                return (Point)b;
            }
        }

        public static System.Windows.Forms.Padding tabPageBCLines_Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415230), resourceCulture);
                return (System.Windows.Forms.Padding)b;
            }
        }

        public static Size tabPageBCLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415278), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabPageBCLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415320), resourceCulture);
                return (int)b;
            }
        }

        public static string tabPageBCLines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415370), resourceCulture);
            }
        }

        public static Point tabPageGridlines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415412), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabPageGridlines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415466), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabPageGridlines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415512), resourceCulture);
                return (int)b;
            }
        }

        public static string tabPageGridlines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415566), resourceCulture);
            }
        }

        public static Point tabPageGrowthLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415612), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabPageGrowthLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415670), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabPageGrowthLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415720), resourceCulture);
                return (int)b;
            }
        }

        public static string tabPageGrowthLines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415778), resourceCulture);
            }
        }

        public static Point tabPageHeaders_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415828), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabPageHeaders_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415878), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabPageHeaders_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415920), resourceCulture);
                return (int)b;
            }
        }

        public static string tabPageHeaders_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(415970), resourceCulture);
            }
        }

        public static Point tabQuadrantLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416012), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabQuadrantLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416066), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabQuadrantLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416112), resourceCulture);
                return (int)b;
            }
        }

        public static string tabQuadrantLines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416166), resourceCulture);
            }
        }

        public static Point tabRegressionLines_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416212), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabRegressionLines_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416270), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabRegressionLines_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416320), resourceCulture);
                return (int)b;
            }
        }

        public static string tabRegressionLines_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416378), resourceCulture);
            }
        }

        public static Point tabTotals_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416428), resourceCulture);
                return (Point)b;
            }
        }

        public static Size tabTotals_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416468), resourceCulture);
                return (Size)b;
            }
        }

        public static int tabTotals_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416500), resourceCulture);
                return (int)b;
            }
        }

        public static string tabTotals_Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416540), resourceCulture);
            }
        }

        public static Font txtAsianFont_Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416572), resourceCulture);
                return (Font)b;
            }
        }

        public static Point txtAsianFont_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416610), resourceCulture);
                return (Point)b;
            }
        }

        public static Size txtAsianFont_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416656), resourceCulture);
                return (Size)b;
            }
        }

        public static int txtAsianFont_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416694), resourceCulture);
                return (int)b;
            }
        }

        public static Font txtWesternFont_Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416740), resourceCulture);
                return (Font)b;
            }
        }

        public static Point txtWesternFont_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416782), resourceCulture);
                return (Point)b;
            }
        }

        public static Size txtWesternFont_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416832), resourceCulture);
                return (Size)b;
            }
        }

        public static int txtWesternFont_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416874), resourceCulture);
                return (int)b;
            }
        }

        public static Point upDownBandWidth_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416924), resourceCulture);
                return (Point)b;
            }
        }

        public static Size upDownBandWidth_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(416976), resourceCulture);
                return (Size)b;
            }
        }

        public static int upDownBandWidth_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417020), resourceCulture);
                return (int)b;
            }
        }

        public static Point upDownHorizontalVal_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417072), resourceCulture);
                return (Point)b;
            }
        }

        public static Size upDownHorizontalVal_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417132), resourceCulture);
                return (Size)b;
            }
        }

        public static int upDownHorizontalVal_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417184), resourceCulture);
                return (int)b;
            }
        }

        public static Point upDownIntercept_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417244), resourceCulture);
                return (Point)b;
            }
        }

        public static Size upDownIntercept_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417296), resourceCulture);
                return (Size)b;
            }
        }

        public static int upDownIntercept_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417340), resourceCulture);
                return (int)b;
            }
        }

        public static Point upDownSlope_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417392), resourceCulture);
                return (Point)b;
            }
        }

        public static Size upDownSlope_Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417436), resourceCulture);
                return (Size)b;
            }
        }

        public static int upDownSlope_TabIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417472), resourceCulture);
                return (int)b;
            }
        }

        public static Point upDownVerticalValue_Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object b = ResourceManager.GetObject(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(417516), resourceCulture);
                return (Point)b;
            }
        }
    }
}
