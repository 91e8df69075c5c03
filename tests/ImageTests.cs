/*
 * Checks ImgManger against a generated picture whose red edge bands show whether a thumbnail kept
 * the edges: the output size for each mode, and which extensions the life-photo batch handles.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BLL;
using Xunit;

public class ImageTests
{
    /// <summary>
    /// A 200x100 picture: blue, with red bands 30 pixels wide at the left and the right.
    /// </summary>
    private static void Picture(string path, ImageFormat format)
    {
        using (var picture = new Bitmap(200, 100))
        using (var graphics = Graphics.FromImage(picture))
        {
            graphics.Clear(Color.Red);
            // Blue covers x 30 to 169, leaving red bands at both edges.
            graphics.FillRectangle(Brushes.Blue, 30, 0, 140, 100);
            picture.Save(path, format);
        }
    }

    /// <summary>
    /// From 200x100 into 50x40: HW stretches to 50x40; W keeps width 50 and height 100*50/200 = 25;
    /// H keeps height 40 and width 200*40/100 = 80; Cut gives 50x40 without the red edges.
    /// </summary>
    [Theory]
    [InlineData("HW", 50, 40, true)]
    [InlineData("W", 50, 25, true)]
    [InlineData("H", 80, 40, true)]
    [InlineData("Cut", 50, 40, false)]
    public void ThumbnailSizeFollowsTheMode(string mode, int width, int height, bool keepsTheEdges)
    {
        using (var folder = new TestFolder())
        {
            string original = Path.Combine(folder.Root, "a.png"), thumbnail = Path.Combine(folder.Root, "small.jpg");
            Picture(original, ImageFormat.Png);

            new ImgManger().MakeSmallImg(original, thumbnail, 50, 40, mode);

            using (var small = new Bitmap(thumbnail))
            {
                Assert.Equal(new Size(width, height), small.Size);
                // Left edge at half height: red over blue means the edge band survived.
                Color corner = small.GetPixel(0, height / 2);
                Assert.Equal(keepsTheEdges, corner.R > corner.B);
            }
        }
    }

    [Fact]
    public void LifePhotoThumbnailsAreMadeForJpgAndGifOnly()
    {
        using (var folder = new TestFolder("big", "small"))
        {
            Picture(Path.Combine(folder.Root, "big/a.jpg"), ImageFormat.Jpeg);
            Picture(Path.Combine(folder.Root, "big/b.GIF"), ImageFormat.Gif);
            Picture(Path.Combine(folder.Root, "big/c.png"), ImageFormat.Png);
            folder.Touch("big/d.txt");

            new ImgManger().MakeSmllImg_LifePhoto("/big/", "/small/", 50, 40, "HW");

            // The png and the txt get no thumbnail, and b.GIF keeps its name's case.
            Assert.Equal(new[] { "a.jpg", "b.GIF" }, Directory.GetFiles(Path.Combine(folder.Root, "small")).Select(Path.GetFileName).OrderBy(name => name));
        }
    }
}
