/*
 * Renders a chart to picture bytes, as an EMF or WMF metafile or as a PNG, for storage beside the
 * chart's data. SaveMetafileData stores the chart in the static chartPolicy field while it holds
 * Session.LockObj, then calls SaveToMetafile, which calls DrawToMetafile. DrawToMetafile picks a
 * render path and writes into one MemoryStream, which SaveMetafileData copies out as a byte array.
 * The render methods read chartPolicy rather than taking it as a parameter, so they depend on
 * SaveMetafileData having set it. Session.DrawingToEmfMetafile is set to true while drawing, and
 * each path sets it back to false in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

namespace Wizard2004
{
    public static class MetafileData
    {
        /// <summary>
        /// Chart being rendered, shared by all private draw methods. It is only valid while
        /// SaveMetafileData holds Session.LockObj, and is cleared to null afterwards.
        /// </summary>
        private static IChartPolicyBase chartPolicy;

        [DllImport("gdiplus.dll")]
        private static extern uint GdipEmfToWmfBits(IntPtr _hEmf, uint _bufferSize, byte[] _buffer, int _mappingMode, EmfToWmfBitsFlags _flags);

        [DllImport("gdi32.dll")]
        private static extern IntPtr SetMetaFileBitsEx(uint _bufferSize, byte[] _buffer);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CopyMetaFile(IntPtr hWmf, string filename);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CopyEnhMetaFile(IntPtr hemf, string filename);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteMetaFile(IntPtr hWmf);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteEnhMetaFile(IntPtr hEmf);

        /// <summary>
        /// GDI anisotropic mapping mode, passed to GdipEmfToWmfBits when it converts EMF records to
        /// WMF.
        /// </summary>
        private static int MM_ANISOTROPIC = 8;

        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117,
            LOGPIXELSX = 88,
            LOGPIXELSY = 90,
        }
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [Flags]
        enum EmfToWmfBitsFlags
        {
            EmfToWmfBitsFlagsDefault = 0x00000000,
            EmfToWmfBitsFlagsEmbedEmf = 0x00000001,
            EmfToWmfBitsFlagsIncludePlaceable = 0x00000002,
            EmfToWmfBitsFlagsNoXORClip = 0x00000004
        };

        /// <summary>
        /// Holding Session.LockObj keeps concurrent callers from overwriting the shared chartPolicy
        /// in the middle of a render. If rendering succeeds, the outputs are the stream length and
        /// a copy of its bytes. If it fails, the outputs are 0 and null.
        /// </summary>
        public static bool SaveMetafileData(this IChartPolicyBase chart, out long metafileBufferLength, out byte[] metafileBuffer)
        {
            lock (Session.LockObj)
            {
                chartPolicy = chart;

                if (!Shell.SysMessage.SilentMode)
                    chartPolicy.DeselectAll();

                MemoryStream metafileBuf = new MemoryStream();

                if (SaveToMetafile(metafileBuf))
                {
                    metafileBufferLength = metafileBuf.Length;
                    metafileBuffer = metafileBuf.ToArray();
                    chart = null;
                    chartPolicy = null;
                    return true;
                }

                metafileBufferLength = 0;
                metafileBuffer = null;
                chart = null;
                chartPolicy = null;
                return false;
            }
        }

        /// <summary>
        /// Picks a renderer. An output format containing "png" gives a PNG picture. Otherwise,
        /// outside an AppDomain whose name contains "vsto", the Priravio5 path is always used.
        /// Inside it, an output format containing "dual" uses the dual path; otherwise a single
        /// metafile of the configured type is written.
        /// </summary>
        private static void DrawToMetafile(System.IO.MemoryStream metafile)
        {
            Session.DrawingToEmfMetafile = true;

            if (chartPolicy.OutputFormat.ToLower().IndexOf("png") >= 0)
            {
                DrawToPng(metafile);
                return;
            }
            if(!AppDomain.CurrentDomain.FriendlyName.ToLower().Contains("vsto"))
            {
                DrawToPriravio5Metafile(metafile);
                return;
            }
            else if (chartPolicy.OutputFormat.ToLower().IndexOf("dual") >= 0)
            {
                DrawToDualMetafile(metafile);
                return;
            }
            SizeF size = chartPolicy.Size;
            Graphics graphics0 = Graphics.FromHwndInternal(IntPtr.Zero);
            IntPtr hdc = graphics0.GetHdc();
            RectangleF rectangleF = new RectangleF(0, 0, size.Width, size.Height);
            EmfType emfType = Settings.Current.MetafileType;
            if (chartPolicy.OutputFormat != "")
            {
                if (chartPolicy.OutputFormat.ToLower().IndexOf("dual") >= 0)
                    emfType = EmfType.EmfPlusDual;
                else if (chartPolicy.OutputFormat.ToLower().IndexOf("plus") >= 0)
                    emfType = EmfType.EmfPlusOnly;
                else
                    emfType = EmfType.EmfOnly;
            }

             // With GdiCompatible the frame rectangle is measured in 0.01 mm, so the chart's Size
             // is used unconverted.
             Metafile metaFile = new Metafile(metafile, hdc, rectangleF, MetafileFrameUnit.GdiCompatible,
                emfType);

            graphics0.ReleaseHdc(hdc);


            Graphics graphics = null;
            MetafileHeader hdr = metaFile.GetMetafileHeader();
            graphics = Graphics.FromImage(metaFile);

            // Page units of 0.01 mm (HiMetric) let the chart draw in the same units as its Size.
            graphics.PageUnit = GraphicsUnit.Millimeter;
            graphics.PageScale = 0.01f;
            try
            {
                // Corrects for any difference between the DPI recorded in the metafile header and
                // the DPI of the Graphics. For example, 96 / 120 gives a scale of 0.8.
                graphics.ScaleTransform(hdr.DpiX / graphics.DpiX, hdr.DpiY / graphics.DpiY);
                graphics.SetClip(rectangleF);

                chartPolicy.Draw(graphics, false);
            }
            finally
            {
                Session.DrawingToEmfMetafile = false;

                graphics.Dispose();

                // For WMF output, the recorded EMF is converted in two calls. The first passes a
                // null buffer to get the required size. The second fills a buffer of that size.
                // The bytes are loaded into a GDI WMF handle, copied to a temporary file, read
                // back, and appended to the output stream.
                if (chartPolicy.OutputFormat.ToLower().IndexOf("wmf") >= 0)
                {
                    IntPtr henh = metaFile.GetHenhmetafile();
                    uint bufsize = GdipEmfToWmfBits(henh, 0, null, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                    byte[] buf = new byte[bufsize];
                    GdipEmfToWmfBits(henh, bufsize, buf, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                    IntPtr hwmf = SetMetaFileBitsEx(bufsize, buf);

                    string tempWmf = Path.GetTempFileName();
                    CopyMetaFile(hwmf, tempWmf);
                    DeleteMetaFile(hwmf);
                    DeleteEnhMetaFile(henh);

                    byte[] wmfBuffer = System.IO.File.ReadAllBytes(tempWmf);
                    int wmfLength = wmfBuffer.Length;

                    metafile.Write(wmfBuffer, 0, wmfLength);
                }
                    
            }
        }

        /// <summary>
        /// Records an EMF+ dual metafile whose frame is the chart size converted from HiMetric to
        /// pixels, using a Pixel frame unit.
        /// </summary>
        private static void DrawToDualMetafile(System.IO.MemoryStream metafile)
        {

            SizeF size = chartPolicy.Size;
            Graphics graphics0 = Graphics.FromHwndInternal(IntPtr.Zero);
            IntPtr hdc = graphics0.GetHdc();
            RectangleF rectangleF;

            rectangleF = new RectangleF(0, 0, Conv.HiMetricsToPixel(size.Width), Conv.HiMetricsToPixel(size.Height));

            Metafile metaFile0 = new Metafile(new MemoryStream(), hdc, rectangleF, MetafileFrameUnit.Pixel,
                EmfType.EmfPlusDual);

            rectangleF = new RectangleF(0, 0, Conv.HiMetricsToPixel(size.Width), Conv.HiMetricsToPixel(size.Height));

            Metafile metaFile = new Metafile(metafile, hdc, rectangleF, MetafileFrameUnit.Pixel,
                EmfType.EmfPlusDual);
 

            Graphics graphics = Graphics.FromImage(metaFile);

            try
            {
                // Reads the device's vertical resolution and the desktop's vertical resolution. If
                // both are positive, their ratio scales the drawing. For example, a DESKTOPVERTRES
                // of 1440 and a VERTRES of 1080 give a scale of about 1.333. Any exception is
                // swallowed, and the drawing is left unscaled.
                int deviceRes = GetDeviceCaps(hdc, (int)DeviceCap.VERTRES);
                int metaRes = GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPVERTRES);


                if (deviceRes > 0 && metaRes > 0)
                {
                    float scale = (float)metaRes / (float)(deviceRes);
                    graphics.ScaleTransform(scale, scale);
                }
            }
            catch {};

            graphics0.ReleaseHdc(hdc);


            graphics.SetClip(rectangleF);
            // ClearType text and no antialiasing are applied to everything the chart draws into
            // this metafile.
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graphics.SmoothingMode = SmoothingMode.None;

            try
            {
                Session.DrawingToEmfMetafile = true;
                chartPolicy.Draw(graphics, false);

            }
            finally
            {
                Session.DrawingToEmfMetafile = false;
                graphics.Dispose();

            }
        }

        /// <summary>
        /// Draws the chart into a bitmap of its size in pixels and writes it as PNG. The bitmap's
        /// Graphics is left in Display units, where WizDrawingUtilities converts the chart's
        /// HiMetric coordinates and fonts to pixels itself: a page scale (0.01 mm, as the metafile
        /// paths use) is ignored by libgdiplus.
        /// </summary>
        private static void DrawToPng(System.IO.MemoryStream png)
        {
            SizeF size = chartPolicy.Size;
            // Pixel dimensions are truncated to int by the cast.
            using (Bitmap bitmap = new Bitmap((int)Conv.HiMetricsToPixel(size.Width), (int)Conv.HiMetricsToPixel(size.Height)))
            {
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.PageUnit = GraphicsUnit.Display;
                try
                {
                    chartPolicy.Draw(graphics, false);
                }
                finally
                {
                    // DrawToMetafile set the flag to true before choosing this path, so it is
                    // reset here as well.
                    Session.DrawingToEmfMetafile = false;
                    graphics.Dispose();
                }
                bitmap.Save(png, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Builds the metafile from the HDC of Session.MetafileGraphics and takes that Graphics'
        /// page unit and scale. This way the chart draws in the same coordinate system as that
        /// shared Graphics.
        /// </summary>
        private static void DrawToPriravio5Metafile(System.IO.MemoryStream metafile)
        {
            SizeF size = chartPolicy.Size;
            Graphics g = Session.MetafileGraphics.Graphics;
            GraphicsUnit orgUnit = g.PageUnit;
            float orgScale = g.PageScale;

            IntPtr hDC = g.GetHdc();
            RectangleF rectangleF = new RectangleF(0, 0, size.Width, size.Height);

            // No frame rectangle is passed, so GDI+ derives the metafile bounds from what is
            // drawn.
            Metafile metaFile = new Metafile(metafile, hDC, EmfType.EmfOnly);
            g.ReleaseHdc(hDC);

            Graphics graphics = Graphics.FromImage(metaFile);
            graphics.PageUnit = orgUnit;
            graphics.PageScale = orgScale;
            graphics.Clip = new System.Drawing.Region(rectangleF);

            try
            {
                // The two 1×1 white rectangles, at the top-left and bottom-right corners, make the
                // derived bounds span the whole chart size even where the chart itself leaves
                // those areas empty.
                WizDrawingUtilities.DrawRectangle(graphics, new Pen(Color.White, 0), 0, 0, 1, 1, false);
                WizDrawingUtilities.DrawRectangle(graphics, new Pen(Color.White, 0), size.Width - 1,
                    size.Height - 1, 1, 1, false);


                chartPolicy.Draw(graphics, false);
            }
            finally
            {
                Session.DrawingToEmfMetafile = false;

                graphics.Dispose();
            }
        }
        /// <summary>
        /// Public, but it reads the static chartPolicy, so chartPolicy must have been set first, as
        /// SaveMetafileData does. Any exception from deselecting or drawing is logged and turned
        /// into a false result. Partial bytes may already be in the stream at that point.
        /// </summary>
        public static bool SaveToMetafile(System.IO.MemoryStream metafile)
        {
            try
            {
                if (!Shell.SysMessage.SilentMode)
                    chartPolicy.DeselectAll();

                DrawToMetafile(metafile);
                return true;
            }
            catch (Exception e)
            {
                Shell.Logger.LogError("SaveData:SaveToMetafile", e);
                return false;
            }
        }
    }
}
