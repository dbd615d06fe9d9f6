using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    /// <summary>
    /// Summary description for MetafileGraphics.
    /// </summary>
    public class MetafileGraphics
    {
        public Graphics Graphics
        {
            // NoInlining keeps this getter a real call on the stack, as it does for every member
            // here that carries the attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Graphics; }
        }

        static Size s_PrimaryScreenBounds;
        private Graphics m_Graphics = null;

        /// <summary>
        /// The graphics text is measured on: a printer's, or a bitmap of the screen's size, in the
        /// chart's unit (0.01 mm, as the chart is drawn into its metafile).
        /// </summary>
        private MetafileGraphics()
        {
            m_Graphics = CreateGraphicsDependingOnCPUTime();
            m_Graphics.PageUnit = GraphicsUnit.Millimeter;
            m_Graphics.PageScale = 0.01f;
        }

        /// <summary>
        /// Where the graphics being used are created.
        /// Passed from calling application.
        /// </summary>
        public static string GraphicsSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return s_GraphicsSource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { s_GraphicsSource = value; }
        }
        private static string s_GraphicsSource = "";

        /// <summary>
        /// Creates metafile graphics for the given primary screen size.
        /// </summary>
        /// <param name="primaryScreenBounds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MetafileGraphics CreateMetafileGraphics(Size primaryScreenBounds)
        {
            // The size is stored statically, so it applies to every bitmap fallback made
            // afterwards, not only to the instance returned here.
            s_PrimaryScreenBounds = primaryScreenBounds;
            return new MetafileGraphics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SafeInvariantPrintOperation(string candidate)
        {
            // An empty or null GraphicsSource means no override, so the candidate is returned
            // unchanged.
            if (string.IsNullOrEmpty(s_GraphicsSource))
            {
                return candidate;
            }
            else
            {
                return s_GraphicsSource;
            }
        }

        /// <summary>
        /// Different ways of getting a printer's graphics (used for measuring text)           
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Graphics CreateGraphicsDependingOnCPUTime()
        {
            Graphics graphics = null;
            //hack to avoid using the slow printer driver
            string printerName = SafeInvariantPrintOperation("");
            // The comparison is case-insensitive because of ToLower, so "PrintPDF" also takes the
            // bitmap path and never touches a printer driver.
            if ("printpdf" == (string)printerName.ToLower())
            {
                graphics = CreateGraphicsAsWeLikeIt();
            }
            // For any source other than printpdf, graphics is still null here and the printer
            // search below runs.
            if (graphics != null)
            {
                Shell.Logger.LogVerbose("DEBUG0032116", "DEBUG0032116: OK, we could create a graphics object with printpdf hack, that will avoid downloading a soft font.");
                DebugControl.performanceMonitor.StopWatchAndLog("StopWatch: MetafileGraphics.CreateGraphicsDependingOnCPUTime() SINGLE 2 RETURN - PrintPDF Hack");
                return graphics;
            }

            PrintDocument doc = new PrintDocument();

            PrinterSettings ps = null;

            ps = doc.PrinterSettings;

            // This branch only runs when the bitmap path above returned null.
            if ("printpdf" == (string)printerName.ToLower() &&
                ps.IsDefaultPrinter == true)
            {
                Shell.Logger.LogInfo(@"This report is going to print on the default printer {0}. (PrintPDF hack)", ps.PrinterName);
                try
                {
                    graphics = ps.CreateMeasurementGraphics();
                }
                catch
                {
                    graphics = null;
                }
            }

            if (graphics != null)
            {
                Shell.Logger.LogVerbose("DEBUG0032118", "DEBUG0032118: OK, we could create a graphics object with printpdf hack, that will avoid downloading a soft font.");
                DebugControl.performanceMonitor.StopWatchAndLog("StopWatch: MetafileGraphics.CreateGraphicsDependingOnCPUTime() SINGLE 3 RETURN - PrintPDF Hack");
                return graphics;
            }

            // The loop reuses the default printer's settings object, so each pass overwrites its
            // PrinterName; the default-printer check further down takes new settings.
            foreach (string Printer in PrinterSettings.InstalledPrinters)
            {
                {
                    ps.PrinterName = Printer;
                    //if this is PrintPDF's print, we can use any printer,
                    //so use the name of the first printer from the list
                    //Hack to use sufficiently fast printer driver and still
                    //use the right paper size for the create report command.
                    if (printerName.ToLower() == "printpdf"
                        || printerName.ToLower() == "microsoft xps document writer"
                        || printerName.ToLower() == Printer.ToLower())
                    {
                        if (ps.IsValid)
                        {
                            Shell.Logger.LogInfo("For measuring text, this report is going to print on printer {0}", ps.PrinterName);
                            // Unlike the other two printer attempts, this call is not wrapped in a
                            // try, so a failure here propagates to the caller.
                            graphics = ps.CreateMeasurementGraphics();
                            break;
                        }
                    }

                }
            }
            if (graphics != null)
            {
                Shell.Logger.LogVerbose("DEBUG0032113", "DEBUG0032113: OK, we found a Printer to use to create the graphics object");
                DebugControl.performanceMonitor.StopWatchAndLog("StopWatch: MetafileGraphics.CreateGraphicsDependingOnCPUTime() THROW - Found Printer anyway");
                return graphics;
            }
            //try the default printer
            ps = doc.PrinterSettings = new PrinterSettings();
            // If the loop finds no match, the default printer is tried as a last real device.
            if (ps.IsDefaultPrinter)
            {
                Shell.Logger.LogInfo("We could not create a printer graphics object for printer {0}, so try for the default printer", ps.PrinterName);
                try
                {
                    graphics = ps.CreateMeasurementGraphics();
                }
                catch
                {
                    graphics = null;
                }
            }

            // The bitmap fallback guarantees a non-null result unless the bitmap itself cannot be
            // created, for example when the stored size has a zero width or height.
            if (graphics == null)
            {
                Shell.Logger.LogVerbose("DEBUG0032114", "DEBUG0032114: No good, we need to create an artificial Graphics object");
                graphics = CreateGraphicsAsWeLikeIt();
            }
            else
            {
                Shell.Logger.LogVerbose("DEBUG0032115", "DEBUG0032115: OK, we finally have a useful printer");
            }
            DebugControl.performanceMonitor.StopWatchAndLog("StopWatch: MetafileGraphics.CreateGraphicsDependingOnCPUTime() THROW - Real Printer");
            return graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Graphics CreateGraphicsAsWeLikeIt()
        {
            // The bitmap takes the size from the last CreateMetafileGraphics call; before any such
            // call that size is zero by zero.
            return Graphics.FromImage(new Bitmap(s_PrimaryScreenBounds.Width, s_PrimaryScreenBounds.Height));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Graphics CreateReportPrintGraphics(Size size)
        {
            Graphics graphics = null;
            try
            {
                Bitmap image = new Bitmap(size.Width, size.Height);
                // At 600 dpi, a 4800 by 6600 pixel bitmap measures 8 by 11 inches.
                image.SetResolution(600F, 600F);
                graphics = Graphics.FromImage(image);
            }
            catch (Exception)
            {
                // do nothing, because
                // this fails sometimes when printing to the fax,
                // but we can easily
                // do a workaround that doesn't allow it to fail.
            }
            // Returns null when the bitmap cannot be created, so callers must check the result.
            return graphics;
        }



    }
}
