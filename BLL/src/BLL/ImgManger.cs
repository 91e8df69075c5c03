/*
 * Makes resized or cropped JPEG copies of images with System.Drawing. The two batch methods list a
 * folder under systemArgument.StartPath and keep names that contain a .jpg or .gif extension. They
 * pass each source and target path to MakeSmallImg, which works out the output size and source
 * rectangle from the mode, draws the image and saves it. Each target keeps the source file name
 * but goes into a second folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using IO = System.IO;
using Models;
namespace BLL
{
    public class ImgManger
    {
        /// <summary>
        /// Its StartPath is the root folder that every relative path in this class is appended to.
        /// </summary>
        SystemArugment systemArgument = new SystemArugment();
        
        /// <summary>
        /// lslj and zslj are joined to StartPath and to the file name by plain concatenation, so
        /// each needs a leading and a trailing separator; for example, "\\a\\" gives
        /// StartPath\a\photo.jpg.
        /// </summary>
        public void MakeSmllImg_LifePhoto(string lslj, string zslj, int width, int height, string model)
        {
            String his_root = systemArgument.StartPath;
            String[] filePath = IO.Directory.GetFiles(systemArgument.StartPath + lslj);
            String[] fileName = new String[filePath.Length];
            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = IO.Path.GetFileName(filePath[i]);//通过路径获取文件名
                String file = fileName[i];
                // The test finds the extension text anywhere in the name and only in all-lower or
                // all-upper case, so "x.Jpg" is skipped. GIF sources are still saved as JPEG data
                // under their .gif name.
                if (file.IndexOf(".jpg") > -1 || file.IndexOf(".JPG") > -1 || file.IndexOf(".gif") > -1 || file.IndexOf(".GIF") > -1)
                {
                    MakeSmallImg(his_root + lslj + fileName[i], his_root + zslj + fileName[i], width, height, model);
                    
                }
            }

        }
        public void MakeSmllImg_imageShow()
        {
            String his_root = systemArgument.StartPath;
            String[] filePath = IO.Directory.GetFiles(systemArgument.StartPath + "\\imageShow\\former_images");
            String[] fileName = new String[filePath.Length];
            for (int i = 0; i < fileName.Length; i++)
            {
                fileName[i] = IO.Path.GetFileName(filePath[i]);//通过路径获取文件名
                String file = fileName[i];
                if (file.IndexOf(".jpg") > -1 || file.IndexOf(".JPG") > -1 || file.IndexOf(".gif") > -1 || file.IndexOf(".GIF") > -1)
                {
                    // Mode "H" fixes the height at 375 and scales the width, so a 1200x800 source
                    // becomes 562x375 (1200*375/800 = 562.5, truncated).
                    MakeSmallImg(his_root + "\\imageShow\\former_images\\" + fileName[i], his_root + "\\imageShow\\images\\" + fileName[i], 660, 375, "H");

                }
            }
        }
        #region 图片裁剪
        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="thumbnailPath">缩略图路径（物理路径）</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式HW</param>
        public void MakeSmallImg(string originalImagePath, string thumbnailPath, int width, int height, string mode)
        {
            // FromFile sits outside the try, so a missing or unreadable source throws before any
            // drawing object exists. Once the image is loaded, the finally block disposes it,
            // which releases the lock on the source file.
            System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);

            int towidth = width;
            int toheight = height;

            // x, y, ow and oh describe the source rectangle; they start as the whole image and
            // only "Cut" narrows them.
            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            // Any mode other than the listed cases keeps the requested width and height, the same
            // as "HW", which stretches the image to that size.
            switch (mode)
            {
                //指定高宽缩放（可能变形）                
                case "HW":
                    break;
                //指定宽，高按原图比例缩放
                case "W":
                    // Integer math truncates: a 1200x800 source with width 300 gives a height of
                    // 800*300/1200 = 200.
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H":
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut":
                    // Cut keeps the target aspect ratio by cropping the centre. A source wider
                    // than the target keeps its full height and trims both sides; otherwise it
                    // keeps its full width and trims top and bottom. Example: 1200x800 to 300x300
                    // compares 1.5 > 1, so ow = 800 and x = 200, and the middle 800x800 square is
                    // scaled down.
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                default:
                    break;

            }
            System.Drawing.Image bitmap = null;
            System.Drawing.Graphics g = null;
            try
            {
                bitmap = new System.Drawing.Bitmap(towidth, toheight);
                g = System.Drawing.Graphics.FromImage(bitmap);
                //设置画布的描绘质量
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(System.Drawing.Color.Transparent);

                // The destination rectangle covers the whole canvas, so the transparent clear
                // never shows in the result.
                g.DrawImage(originalImage, new System.Drawing.Rectangle(0, 0, towidth, toheight), new System.Drawing.Rectangle(x, y, ow, oh), System.Drawing.GraphicsUnit.Pixel);
                // The output is always JPEG, whatever extension thumbnailPath has.
                bitmap.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch (System.Exception e)
            {
                throw (e);
            }
            finally
            {
                originalImage.Dispose();
                if (bitmap != null) bitmap.Dispose();
                if (g != null) g.Dispose();
            }
        }
        #endregion
    }
}
