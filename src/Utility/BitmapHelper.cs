/*
 * Renders a WPF element into a System.Drawing bitmap: it lays the element out at the requested
 * size, renders it at 96 DPI, and passes the pixels through an in-memory BMP encoding. The caller
 * owns the returned bitmap and must dispose it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SD = System.Drawing;
using SDI = System.Drawing.Imaging;

namespace FENROZA.Common.Utility
{
    public static class BitmapHelper
    {
        public static SD.Bitmap GenerateBitmapFromVisual(FrameworkElement toRender, int width, int height)
        {
            toRender.Measure(new Size(width, height));
            toRender.Arrange(new Rect(0, 0, width, height));
            
            // An element whose layout gives zero width or height yields null instead of an empty
            // bitmap.
            if(toRender.RenderSize.Width <= 0 || toRender.RenderSize.Height <= 0)
                return null;

            var bmp = new RenderTargetBitmap((Int32)Math.Ceiling(toRender.RenderSize.Width), (Int32)Math.Ceiling(toRender.RenderSize.Height), 96, 96,PixelFormats.Pbgra32);
            bmp.Render(toRender);
            if(bmp != null)
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bmp));

                MemoryStream stream = new MemoryStream();
                encoder.Save(stream);

                SD.Bitmap temp = new SD.Bitmap(stream);
                stream.Close();
                stream.Dispose();

                // Copying into a new Bitmap lets the stream be released, because a GDI+ bitmap
                // loaded from a stream needs that stream to stay open.
                SD.Bitmap ret = new SD.Bitmap(temp);
                temp.Dispose();
                return ret;
            }
            return null;
        }
    }
}
