/*
 * Checks how PhotoUtils.DrawWatermark places, sizes, fills and blends a mark on a plain black 400
 * by 300 bitmap, and how PreviewForm shows a list of found images or reports that it is empty.
 * Each drawing test builds a WatermarkInfo with TextMark, changes one setting, and draws through
 * Draw. It then measures the box of the pixels that Bounds picks out with a colour test. Because
 * the source is black, any pixel brighter than the Marked threshold belongs to the mark, so that
 * box is where the mark landed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BulkWatermarkTool;
using Xunit;

public class PhotoUtilsTests
{
    const int Width = 400;
    const int Height = 300;

    public static Bitmap Black(int width = Width, int height = Height)
    {
        // A new bitmap starts transparent, so clearing it to opaque black gives the mark known
        // pixels to blend over.
        Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.Black);
        }
        return bitmap;
    }

    // white text on a blue fill, 10% transparent, at pixel margins left 20, right 30, top 20, bottom 10
    public static WatermarkInfo TextMark(WatermarkLocation location)
    {
        // Starts from the default profile, so any field not set here keeps its default value.
        WatermarkInfo info = new WatermarkProfiles().CreateDefaultProfile();
        info.WatermarkText = "Mark";
        info.TextColor = Color.White;
        info.BackColor = Color.Blue;
        info.ShowBackground = true;
        info.TransparencyPercent = 1;
        info.FontSizeModifier = 30;
        info.AutoCalcMargin = false;
        info.Margins.Unit = WatermarkUnits.Pixel;
        info.Margins.Left = 20;
        info.Margins.Right = 30;
        info.Margins.Top = 20;
        info.Margins.Bottom = 10;
        // The expected location of (8, 6) in MarginsFollowTheirUnit is 2% of 400 and of 300, so
        // this value is used once AutoCalcMargin is turned on.
        info.Margins.DefaultMargin = 2;
        info.Location = location;
        return info;
    }

    // bounds of the pixels that match
    public static Rectangle Bounds(Image image, Func<Color, bool> match)
    {
        Bitmap bitmap = (Bitmap)image;
        // The edges start inverted so the first match sets all four; right stays -1 when nothing
        // matches.
        int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
        for (int y = 0; y < bitmap.Height; y++)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                if (match(bitmap.GetPixel(x, y)))
                {
                    left = Math.Min(left, x);
                    top = Math.Min(top, y);
                    right = Math.Max(right, x);
                    bottom = Math.Max(bottom, y);
                }
            }
        }
        // FromLTRB takes an exclusive right and bottom, hence the +1: a single match at (5,7)
        // gives a 1 by 1 rectangle at (5,7). With no match the result is Rectangle.Empty, which
        // BackgroundFillIsDrawnOnlyWhenShown relies on.
        return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
    }

    public static bool Marked(Color c)
    {
        // Black sums to 0, so every mark colour passes, while faint dark edge pixels below 60 are
        // ignored.
        return c.R + c.G + c.B > 60;
    }

    static Rectangle Draw(WatermarkInfo info, Func<Color, bool> match = null)
    {
        PhotoUtils utils = new PhotoUtils();
        Image image = utils.DrawWatermark(Black(), info);
        // Errors is checked first, so a failed draw fails here rather than as an empty or
        // misplaced box.
        Assert.Empty(utils.Errors);
        return Bounds(image, match ?? Marked);
    }

    static void Near(float expected, float actual)
    {
        // The ±1.5 pixel margin absorbs antialiasing at the edges of the measured box.
        Assert.InRange(actual, expected - 1.5f, expected + 1.5f);
    }

    [Fact]
    public void TextMarkLandsAtItsLocationInsideTheMargins()
    {
        Rectangle lowerRight = Draw(TextMark(WatermarkLocation.LowerRight));
        // Lower right should end at the margins: right edge 400 - 30 = 370, bottom 300 - 10 = 290.
        Near(Width - 30, lowerRight.Right);
        Near(Height - 10, lowerRight.Bottom);
        Assert.True(lowerRight.Left > Width / 2 && lowerRight.Top > Height / 2);

        Rectangle center = Draw(TextMark(WatermarkLocation.Center));
        // The centre lies midway between the margins, not the image: x = 20 + (400 - 50) / 2 =
        // 195, y = 20 + (300 - 30) / 2 = 155.
        Near(20 + (Width - 50) / 2f, center.Left + center.Width / 2f);
        Near(20 + (Height - 30) / 2f, center.Top + center.Height / 2f);
    }

    [Fact]
    public void AutoSizedTextSpansTheModifiersShareOfTheWidth()
    {
        WatermarkInfo info = TextMark(WatermarkLocation.UpperLeft);
        // A modifier of 30 should make the mark about 30% of the width, 120 pixels, and 60 about
        // 240, each within 4 pixels.
        Assert.InRange(Draw(info).Width, 0.3 * Width - 4, 0.3 * Width + 4);

        info.FontSizeModifier = 60;
        Assert.InRange(Draw(info).Width, 0.6 * Width - 4, 0.6 * Width + 4);
    }

    [Fact]
    public void BackgroundFillIsDrawnOnlyWhenShown()
    {
        // White text has equal red and blue, so only the blue fill passes this test.
        Func<Color, bool> blue = c => c.B > c.R + 100;
        WatermarkInfo info = TextMark(WatermarkLocation.UpperLeft);
        Assert.False(Draw(info, blue).IsEmpty);

        info.ShowBackground = false;
        Assert.True(Draw(info, blue).IsEmpty);
        // The text alone must still be drawn when the fill is off.
        Assert.False(Draw(info).IsEmpty);
    }

    [Fact]
    public void TransparencyBlendsTheMarkWithTheImage()
    {
        WatermarkInfo info = TextMark(WatermarkLocation.UpperLeft);
        info.TransparencyPercent = 5;
        PhotoUtils utils = new PhotoUtils();
        Bitmap image = (Bitmap)utils.DrawWatermark(Black(), info);

        // This pixel sits just inside the 20-pixel left and top margins, where the mark begins.
        Color fill = image.GetPixel(21, 21);

        // Over black, the fill's blue is expected near half strength, 120 to 135, and red stays 0
        // because neither colour has any.
        Assert.InRange(fill.B, 120, 135);
        Assert.Equal(0, fill.R);
    }

    [Fact]
    public void ImageMarkTakesItsWidthAndKeepsItsAspectWhenForced()
    {
        string logo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        using (Bitmap mark = new Bitmap(100, 50))
        {
            using (Graphics g = Graphics.FromImage(mark))
            {
                g.Clear(Color.Red);
            }
            mark.Save(logo, ImageFormat.Png);
        }
        WatermarkInfo info = TextMark(WatermarkLocation.UpperLeft);
        info.MarkType = WatermarkType.Image;
        info.WatermarkPath = logo;
        // 25% of the 400-pixel width makes the 100 by 50 logo 100 wide; with the aspect forced,
        // its height stays 50.
        info.ImageSizePercent = 25;
        info.ForceAspectRatio = true;
        try
        {
            Assert.Equal(new Rectangle(20, 20, 100, 50), Draw(info));

            info.ForceAspectRatio = false;
            // Without a forced aspect, the height also follows the image: 25% of 300 is 75.
            Assert.Equal(new Rectangle(20, 20, 100, 75), Draw(info));
        }
        finally
        {
            File.Delete(logo);
        }
    }

    [Fact]
    public void MarginsFollowTheirUnit()
    {
        WatermarkInfo info = TextMark(WatermarkLocation.UpperLeft);
        info.Margins.Left = 10;
        info.Margins.Top = 10;
        Assert.Equal(new Point(10, 10), Draw(info).Location);

        info.Margins.Unit = WatermarkUnits.Percent;
        // Percent margins scale with the image: 10% of 400 is 40 and 10% of 300 is 30.
        Assert.Equal(new Point(40, 30), Draw(info).Location);

        info.AutoCalcMargin = true;
        Assert.Equal(new Point(8, 6), Draw(info).Location);
    }

    [Fact]
    public void PreviewShowsTheFirstImageWithItsMark()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        Black().Save(file, ImageFormat.Png);
        PreviewForm preview = new PreviewForm();
        preview.Show();
        preview.FoundImages = new List<string> { file };
        preview.PreviewImageIndex = 0;
        try
        {
            preview.PreviewCurrentImage(TextMark(WatermarkLocation.LowerRight));

            // Find searches nested controls, and [0] throws if no control has that name.
            Image shown = ((PictureBox)preview.Controls.Find("previewPictureBox", true)[0]).Image;
            // The preview keeps the source size, so the mark measured on it should end near x =
            // 370, as when drawn directly.
            Assert.Equal(new Size(Width, Height), shown.Size);
            Near(Width - 30, Bounds(shown, Marked).Right);
        }
        finally
        {
            preview.Dispose();
            File.Delete(file);
        }
    }

    [Fact]
    public void PreviewOfAnEmptyListRaisesAnError()
    {
        PreviewForm preview = new PreviewForm();
        preview.Show();
        string error = null;
        // The handler keeps the message so the test can check the text raised for an empty list.
        preview.OnPreviewError += message => error = message;
        preview.FoundImages = new List<string>();

        preview.PreviewCurrentImage(TextMark(WatermarkLocation.LowerRight));

        Assert.Equal("No images found in the input folder", error);
        preview.Dispose();
    }
}
