/*
 * Central table of UI images, each loaded or cut once into a public static field when the class is
 * initialized. Fields ending in _n and _h come in pairs. For sprite strips the pair is the first
 * and second equal-width frame, cut side by side from the same resource with Tool.CutImage. The
 * other fields take a resource image whole.
 */
using SkinEx.Forms;
using SkinEx.Properties;
using System.Drawing;

namespace SkinEx
{
    /// <summary>
    /// All members are static, so every user shares the same Image instances. Disposing or
    /// reassigning one of them affects every other user.
    /// </summary>
    public class Res
    {
        /// <summary>
        /// An instance carries no state and is not needed to reach the images.
        /// </summary>
        public Res()
        { }

        /// <summary>
        /// Initializers run in textual order. An exception in any of them makes the whole type
        /// unusable, surfacing as a TypeInitializationException on access.
        /// </summary>
        public static Image Recent_n = Resources.recent_normal;
        public static Image Recent_h = Resources.recent_hover;

        public static Image All_n = Resources.all_normal;
        public static Image All_h = Resources.all_hover;

        public static Image Safebox_n = Resources.safebox_normal;
        public static Image Safebox_h = Resources.safebox_hover;

        public static Image Myshare_n = Resources.myshare_normal;
        public static Image Myshare_h = Resources.myshare_hover;

        public static Image Recycle_n = Resources.recycle_normal;
        public static Image Recycle_h = Resources.recycle_hover;

        public static Image ImgType = Resources.ImgType;

        public static Image RarType = Resources.RarType;

        /// <summary>
        /// Frames here are 20 by 20, with the first starting at x 0 and the second at x 20.
        /// CutImage shrinks a frame that runs past the image edge and returns the uncut strip when
        /// the start lies beyond it. It returns null if cutting fails, so these fields can hold a
        /// narrower frame, the whole strip or null.
        /// </summary>
        public static Image Download_n = Tool.CutImage(Resources.download, 0, 0, 20, 20);
        public static Image Download_h = Tool.CutImage(Resources.download, 20, 0, 20, 20);

        public static Image Upload_n = Tool.CutImage(Resources.upload, 0, 0, 20, 20);
        public static Image Upload_h = Tool.CutImage(Resources.upload, 20, 0, 20, 20);

        public static Image Createdir_n = Tool.CutImage(Resources.createdir, 0, 0, 20, 20);
        public static Image Createdir_h = Tool.CutImage(Resources.createdir, 20, 0, 20, 20);

        public static Image Createshare_n = Tool.CutImage(Resources.createshare, 0, 0, 20, 20);
        public static Image Createshare_h = Tool.CutImage(Resources.createshare, 20, 0, 20, 20);

        public static Image Clear_n = Tool.CutImage(Resources.clear, 0, 0, 20, 20);
        public static Image Clear_h = Tool.CutImage(Resources.clear, 20, 0, 20, 20);

        public static Image Openfolder_n = Tool.CutImage(Resources.openfolder, 0, 0, 20, 20);
        public static Image Openfolder_h = Tool.CutImage(Resources.openfolder, 20, 0, 20, 20);

        public static Image Delete_n = Tool.CutImage(Resources.delete, 0, 0, 20, 20);
        public static Image Delete_h = Tool.CutImage(Resources.delete, 20, 0, 20, 20);

        public static Image More_n = Tool.CutImage(Resources.more, 0, 0, 20, 20);
        public static Image More_h = Tool.CutImage(Resources.more, 20, 0, 20, 20);

        /// <summary>
        /// Same two-frame layout, with taller 20 by 32 frames.
        /// </summary>
        public static Image Arrow_n = Tool.CutImage(Resources.arrow, 0, 0, 20, 32);
        public static Image Arrow_h = Tool.CutImage(Resources.arrow, 20, 0, 20, 32);

        /// <summary>
        /// Frames are 16 by 16, so the second frame starts at x 16.
        /// </summary>
        public static Image Back_n = Tool.CutImage(Resources.back, 0, 0, 16, 16);
        public static Image Back_h = Tool.CutImage(Resources.back, 16, 0, 16, 16);

        public static Image Forward_n = Tool.CutImage(Resources.forward, 0, 0, 16, 16);
        public static Image Forward_h = Tool.CutImage(Resources.forward, 16, 0, 16, 16);

        public static Image Drop_n = Tool.CutImage(Resources.drop, 0, 0, 16, 16);
        public static Image Drop_h = Tool.CutImage(Resources.drop, 16, 0, 16, 16);

        /// <summary>
        /// Frames are 16 wide by 20 tall. The height is clamped to the strip's own height if that
        /// is smaller.
        /// </summary>
        public static Image Refresh_n = Tool.CutImage(Resources.refresh, 0, 0, 16, 20);
        public static Image Refresh_h = Tool.CutImage(Resources.refresh, 16, 0, 16, 20);

        public static Image Drop_right_n = Tool.CutImage(Resources.drop_right, 0, 0, 16, 16);
        public static Image Drop_right_h = Tool.CutImage(Resources.drop_right, 16, 0, 16, 16);

        public static Image Search_n = Tool.CutImage(Resources.search, 0, 0, 16, 20);
        public static Image Search_h = Tool.CutImage(Resources.search, 16, 0, 16, 20);

        public static Image List_n = Tool.CutImage(Resources.list, 0, 0, 16, 20);
        public static Image List_h = Tool.CutImage(Resources.list, 16, 0, 16, 20);

        public static Image Sort_n = Tool.CutImage(Resources.sort, 0, 0, 16, 20);
        public static Image Sort_h = Tool.CutImage(Resources.sort, 16, 0, 16, 20);

        public static Image Apps = Resources.Apps;

        public static Image KeyType = Resources.KeyType;

        public static Image MixFileType = Resources.MixFileType;

        public static Image Loading = Resources.logining;

        /// <summary>
        /// Frames are 15 pixels wide, so the second frame starts at x 15.
        /// </summary>
        public static Image price_n = Tool.CutImage(Resources.btn_price, 0, 0, 15, 20);
        public static Image price_h = Tool.CutImage(Resources.btn_price, 15, 0, 15, 20); 

        public static Image Excel = Resources.excel;
        public static Image Html = Resources.html;
        public static Image Jpg = Resources.jpg;
        public static Image Pdf = Resources.pdf;
        public static Image Ppt = Resources.ppt;
        public static Image Txt = Resources.txt;
        public static Image White = Resources.white;
        public static Image Word = Resources.word;

        public static Image Printer_n = Resources.printer_n;
        public static Image Printer_h = Resources.printer_h;

        /// <summary>
        /// This is the only Icon-typed entry; all the others are Image.
        /// </summary>
        public static Icon SoftIcon = Resources.icon;
    }
}
