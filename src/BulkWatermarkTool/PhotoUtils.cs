/*
 * Loads an image, draws a text or picture watermark on it, optionally writes EXIF tags, and saves
 * it in its source format. WatermarkFile handles a whole file. DrawWatermark is public so a
 * preview can mark an in-memory copy. Both mark types are placed by MarkPosition and faded by
 * Alpha. Failures are caught and appended to Errors instead of being thrown; only WatermarkFile
 * also signals them, by returning false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Text;

namespace BulkWatermarkTool
{
    /// <summary>
    /// Draws a WatermarkInfo onto images, for the preview and for the batch.
    /// </summary>
    public class PhotoUtils
    {
        /// <summary>
        /// Collects messages from every caught exception; nothing in this class clears it.
        /// </summary>
        public List<string> Errors = new List<string>();

        //
        // record an error message
        //
        private void NewError(string val)
        {
            Errors.Add(val);
        }
        //
        // open a link in the user's browser
        //
        public static void LaunchBrowser(string link)
        {
            //Mono's shell execute can't open a URL on Linux, so there it goes to xdg-open
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The link is wrapped in quotes so that it reaches xdg-open as one argument.
                Process.Start("xdg-open", "\"" + link + "\"");
            }
            else
            {
                Process.Start(link);
            }
        }
        //
        // watermark one image file into outputFile, in the source's own format
        //
        public bool WatermarkFile(string inputFile, string outputFile, WatermarkInfo info)
        {
            try
            {
                using (Image image = Image.FromFile(inputFile))
                {
                    // The format is captured before drawing, because DrawWatermark may return a
                    // new bitmap whose RawFormat is not the source's.
                    ImageFormat format = image.RawFormat;
                    //libgdiplus crashes writing a loaded TIFF's own tags back, so they are dropped
                    if (format.Equals(ImageFormat.Tiff))
                    {
                        // With the loaded tags removed, a TIFF output carries only the tags that
                        // SetMetaData writes, if any.
                        foreach (int id in image.PropertyIdList)
                        {
                            image.RemovePropertyItem(id);
                        }
                    }
                    Image marked = DrawWatermark(image, info);
                    if (info.SetMetaData)
                    {
                        SetMetaData(marked, info);
                    }
                    marked.Save(outputFile, format);
                    // marked is a separate bitmap only when the source was indexed; the source
                    // itself is disposed by the using block.
                    if (marked != image)
                    {
                        marked.Dispose();
                    }
                }
                // True means the file was saved; DrawWatermark and SetMetaData swallow their own
                // errors, so a partly drawn mark still counts as success.
                return true;
            }
            catch (Exception ex)
            {
                NewError("Exception in WatermarkFile(): " + inputFile + ": " + ex.Message);
            }
            return false;
        }
        //
        // draw the mark on the image; an indexed image is drawn on a 32 bit copy, which is returned
        //
        public Image DrawWatermark(Image image, WatermarkInfo info)
        {
            try
            {
                // Graphics.FromImage cannot draw on an indexed pixel format, so such images are
                // first copied to a 32 bit bitmap.
                if ((image.PixelFormat & PixelFormat.Indexed) != 0)
                {
                    image = new Bitmap(image);
                }
                using (Graphics g = Graphics.FromImage(image))
                {
                    if (info.MarkType == WatermarkType.Image)
                    {
                        DrawImageMark(g, image.Size, info);
                    }
                    else
                    {
                        DrawTextMark(g, image.Size, info);
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in DrawWatermark(): " + ex.Message);
            }
            // On an exception the image is still returned, unmarked or partly marked, so callers
            // always get something to save or show.
            return image;
        }
        //
        // text mark, sized to FontSizeModifier percent of the image width when auto sized
        //
        void DrawTextMark(Graphics g, Size imageSize, WatermarkInfo info)
        {
            if (string.IsNullOrEmpty(info.WatermarkText))
            {
                return;
            }
            Font font = info.WatermarkFont;
            if (info.AutoSizeFont)
            {
                SizeF baseSize = g.MeasureString(info.WatermarkText, font);
                // The font is rescaled so the measured text width matches the target width.
                // Example: 12 pt text measuring 100 px, on a 1000 px wide image with modifier 20,
                // gives 12*1000*20/100/100 = 24 pt, about 200 px wide.
                float size = font.Size * imageSize.Width * info.FontSizeModifier / 100f / baseSize.Width;
                font = new Font(font.FontFamily, size, font.Style, font.Unit);
            }
            // The text is measured again with the final font, because that size decides the
            // background box and the position.
            SizeF textSize = g.MeasureString(info.WatermarkText, font);
            RectangleF rect = new RectangleF(MarkPosition(imageSize, textSize, info), textSize);
            int alpha = Alpha(info);

            if (info.ShowBackground)
            {
                using (Brush back = new SolidBrush(Color.FromArgb(alpha, info.BackColor)))
                {
                    g.FillRectangle(back, rect);
                }
            }
            using (Brush fore = new SolidBrush(Color.FromArgb(alpha, info.TextColor)))
            {
                g.DrawString(info.WatermarkText, font, fore, rect.Location);
            }
            // Only a font created for auto sizing is disposed; the profile's own font stays usable
            // for later images.
            if (font != info.WatermarkFont)
            {
                font.Dispose();
            }
        }
        //
        // image mark, ImageSizePercent of the image's width
        //
        void DrawImageMark(Graphics g, Size imageSize, WatermarkInfo info)
        {
            using (Image mark = Image.FromFile(info.WatermarkPath))
            {
                float width = imageSize.Width * info.ImageSizePercent / 100f;
                // Example: on a 1000x800 image at 20 percent with a 400x100 mark, the width is
                // 200. The height is 200*100/400 = 50 with ForceAspectRatio, or 800*20/100 = 160
                // without it.
                float height = info.ForceAspectRatio ?
                    width * mark.Height / mark.Width
                    : imageSize.Height * info.ImageSizePercent / 100f;
                SizeF markSize = new SizeF(width, height);
                Rectangle rect = Rectangle.Round(new RectangleF(MarkPosition(imageSize, markSize, info), markSize));

                ColorMatrix matrix = new ColorMatrix();
                // Matrix33 scales each pixel's alpha, so the mark's own transparency is kept and
                // then reduced further.
                matrix.Matrix33 = Alpha(info) / 255f;
                //scaled first: libgdiplus ignores a height change when the width stays
                using (Image scaled = new Bitmap(mark, rect.Size))
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    g.DrawImage(scaled, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, attributes);
                }
            }
        }
        //
        // opacity: TransparencyPercent is tens of percent transparent
        //
        int Alpha(WatermarkInfo info)
        {
            // Each step of TransparencyPercent removes a tenth of the opacity, using integer
            // division. For example, 3 gives 255*7/10 = 178, 0 gives 255 and 10 gives 0. Values
            // below 0 or above 10 are clamped to 255 or 0.
            return Math.Max(0, Math.Min(255, 255 * (10 - info.TransparencyPercent) / 10));
        }
        //
        // top left of the mark at its location inside the margins
        //
        PointF MarkPosition(Size imageSize, SizeF markSize, WatermarkInfo info)
        {
            float left = info.Margins.Left;
            float right = info.Margins.Right;
            float top = info.Margins.Top;
            float bottom = info.Margins.Bottom;
            if (info.AutoCalcMargin)
            {
                // With AutoCalcMargin, DefaultMargin is a percent of each dimension, and the
                // explicit margins and their unit are ignored.
                left = right = imageSize.Width * info.Margins.DefaultMargin / 100f;
                top = bottom = imageSize.Height * info.Margins.DefaultMargin / 100f;
            }
            else if (info.Margins.Unit == WatermarkUnits.Percent)
            {
                left = imageSize.Width * left / 100f;
                right = imageSize.Width * right / 100f;
                top = imageSize.Height * top / 100f;
                bottom = imageSize.Height * bottom / 100f;
            }

            // UpperLeft, or any location not tested below, keeps the top left margin corner.
            float x = left;
            float y = top;
            if (info.Location == WatermarkLocation.UpperRight || info.Location == WatermarkLocation.LowerRight)
            {
                // Example: on a 1000x800 image with 5 percent margins (50 and 40) and a 200x50
                // mark, LowerRight gives x = 1000-50-200 = 750 and y = 800-40-50 = 710.
                x = imageSize.Width - right - markSize.Width;
            }
            if (info.Location == WatermarkLocation.LowerLeft || info.Location == WatermarkLocation.LowerRight)
            {
                y = imageSize.Height - bottom - markSize.Height;
            }
            if (info.Location == WatermarkLocation.Center)
            {
                // Center places the mark in the middle of the area inside the margins. With the
                // same numbers, x = 50+(1000-100-200)/2 = 400.
                x = left + (imageSize.Width - left - right - markSize.Width) / 2;
                y = top + (imageSize.Height - top - bottom - markSize.Height) / 2;
            }
            return new PointF(x, y);
        }
        //
        // copyright, author, comments and software into the image's EXIF tags
        //
        public void SetMetaData(Image image, WatermarkInfo info)
        {
            // All four tags are set in order; the first one that throws skips the rest.
            try
            {
                SetTag(image, 0x8298, info.Copyright);      //Copyright
                SetTag(image, 0x013B, info.Author);         //Artist
                SetTag(image, 0x010E, info.Comments);       //ImageDescription
                SetTag(image, 0x0131, (info.ProgramName + " " + info.Version).Trim());  //Software
            }
            catch (Exception ex)
            {
                NewError("Exception in SetMetaData(): " + ex.Message);
            }
        }

        void SetTag(Image image, int id, string value)
        {
            // PropertyItem has no public constructor, so an uninitialized instance is created and
            // every field used is filled in below.
            PropertyItem item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            item.Id = id;
            item.Type = 2; //ASCII
            // The value is null terminated ASCII, and Len counts the terminator. A null value
            // becomes an empty string, and characters outside ASCII are replaced.
            item.Value = Encoding.ASCII.GetBytes(value + "\0");
            item.Len = item.Value.Length;
            image.SetPropertyItem(item);
        }
    }
}
