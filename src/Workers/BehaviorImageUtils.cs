namespace BehaviorManager.Workers
{
    using System.Drawing;

    /// <summary>
    /// 行为树imageutils
    /// </summary>
    public class BehaviorImageUtils
    {
        /// <summary>
        /// b图片
        /// </summary>
        private Bitmap bitmap;

        /// <summary>
        /// 装载图像
        /// </summary>
        /// <param name="imagePath">图像路径</param>
        /// <returns></returns>
        public Bitmap LoadImage(string imagePath)
        {
            // A null or blank path leaves the field untouched, so the bitmap from the previous
            // call (or null) is returned.
            if (!string.IsNullOrWhiteSpace(imagePath))
            {
                this.bitmap = new Bitmap(imagePath);
                // Only images not already 128x128 are redrawn; the size is forced regardless of
                // aspect ratio, so a 256x64 image is stretched.
                if (this.bitmap.Width != 128 || this.bitmap.Height != 128)
                {
                    // The bitmap read from the file is let go once redrawn, so the file is unlocked.
                    Bitmap fileBitmap = this.bitmap;
                    this.bitmap = ResizeImage(fileBitmap, 128, 128);
                    fileBitmap.Dispose();
                }
            }

            return this.bitmap;
        }

        /// <summary>
        /// 重塑图像
        /// </summary>
        /// <param name="img">图像</param>
        /// <param name="w">宽度</param>
        /// <param name="h">高度</param>
        /// <returns></returns>
        private Bitmap ResizeImage(Bitmap img, int w, int h)
        {
            Bitmap bitmap = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Draws the whole source into the full target rectangle, scaling both axes
                // independently.
                g.DrawImage(img, new Rectangle(Point.Empty, bitmap.Size));
            }

            return bitmap;
        }
    }
}
