/*
 * Helpers for image slicing and control lookup. CutImage copies a clamped rectangle into a new
 * 32-bit ARGB bitmap, and GetControls walks a control tree depth-first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SkinEx
{
    public static class Tool
    {
        public static Image CutImage(Image img, int x, int y, int width, int height)
        {
            int dWidth = img.Width;
            int dHeight = img.Height;
            // A start beyond the edge returns the input image itself, not a copy. Overhanging
            // sizes are clipped: a 40-wide strip cut at x 20 with width 30 yields width 20.
            if (x >= dWidth || y >= dHeight) return img;
            if (x + width > dWidth) width = dWidth - x;
            if (y + height > dHeight) height = dHeight - y;
            try
            {
                Image newImage = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                using (Graphics gp = Graphics.FromImage(newImage))
                {
                    gp.DrawImage(img, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
                }
                return newImage;
            }
            catch
            { }

            // Reached only when creating or drawing the bitmap throws, for instance for a zero or
            // negative width or height.
            return null;
        }

        static void GetControls<T>(Control c, ref List<T> list) where T : Control
        {
            // Adds each match before descending into it, so parents come before their children.
            // The root c itself is never checked.
            foreach (Control x in c.Controls)
            {
                if (x is T)
                    list.Add((T)x);

                GetControls<T>(x, ref list);
            }
        }

        public static List<T> GetControls<T>(Control c) where T : Control
        {
            List<T> list = new List<T>();
            GetControls<T>(c, ref list);

            return list;
        }
    }
}
