// Stand-in for the PdfiumPrinter library, which no registry serves: only the members that
// MYPdfRenderEngine calls. It hands the PDF work to the native PDFium of the NuGet package
// bblanchon.PDFium.Linux. This replacement always prints pages as images: each page is
// rendered by PDFium into a bitmap that is drawn onto its own sheet, whatever isPrintAsImage says.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace PdfiumPrinter
{
    public enum PdfPrintMode
    {
        /// <summary>Each page is scaled to fit inside the sheet's margins.</summary>
        ShrinkToMargin,
        /// <summary>Each page is scaled to fit the whole sheet, margins ignored.</summary>
        CutMargin
    }

    public class PdfDocument : IDisposable
    {
        public string _fileExt;
        public string _pdfFilePath;

        private IntPtr _document;

        static PdfDocument()
        {
            NativeMethods.FPDF_InitLibrary();
        }

        private PdfDocument(IntPtr document)
        {
            _document = document;
        }

        /// <summary>
        /// Opens the PDF at path; a file that cannot be opened throws.
        /// </summary>
        public static PdfDocument Load(string path)
        {
            IntPtr document = NativeMethods.FPDF_LoadDocument(path, null);
            if (document == IntPtr.Zero)
            {
                throw new IOException(string.Format("无法打开PDF文件：{0}（PDFium错误 {1}）", path, NativeMethods.FPDF_GetLastError()));
            }
            return new PdfDocument(document);
        }

        /// <summary>
        /// Prints PrinterSettings.FromPage to ToPage (1-based; 0 means from the first or to the
        /// last page), one page per sheet.
        /// </summary>
        public PrintDocument CreatePrintDocument(PdfPrintMode printMode, bool isPrintAsImage)
        {
            PrintDocument print = new PrintDocument();
            int pageIndex = 0;
            int lastIndex = 0;

            print.BeginPrint += (sender, e) =>
            {
                int pageCount = NativeMethods.FPDF_GetPageCount(_document);
                PrinterSettings settings = print.PrinterSettings;
                pageIndex = settings.FromPage > 0 ? settings.FromPage - 1 : 0;
                lastIndex = settings.ToPage > 0 ? Math.Min(settings.ToPage, pageCount) - 1 : pageCount - 1;
            };

            print.PrintPage += (sender, e) =>
            {
                Rectangle bounds = printMode == PdfPrintMode.CutMargin ? e.PageBounds : e.MarginBounds;
                if (pageIndex <= lastIndex)
                {
                    DrawPage(e.Graphics, pageIndex, bounds);
                }
                pageIndex++;
                e.HasMorePages = pageIndex <= lastIndex;
            };

            return print;
        }

        /// <summary>
        /// Renders one page at 150 dpi and draws it centred in bounds, keeping its proportions.
        /// </summary>
        private void DrawPage(Graphics graphics, int index, Rectangle bounds)
        {
            IntPtr page = NativeMethods.FPDF_LoadPage(_document, index);
            if (page == IntPtr.Zero)
            {
                throw new IOException(string.Format("无法读取第{0}页", index + 1));
            }

            try
            {
                double pageWidth = NativeMethods.FPDF_GetPageWidth(page);
                double pageHeight = NativeMethods.FPDF_GetPageHeight(page);
                int width = Math.Max(1, (int)(pageWidth / 72 * 150));
                int height = Math.Max(1, (int)(pageHeight / 72 * 150));

                using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                {
                    BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                    IntPtr pdfBitmap = NativeMethods.FPDFBitmap_CreateEx(width, height, NativeMethods.FPDFBitmap_BGRA, data.Scan0, data.Stride);
                    NativeMethods.FPDFBitmap_FillRect(pdfBitmap, 0, 0, width, height, 0xFFFFFFFF);
                    NativeMethods.FPDF_RenderPageBitmap(pdfBitmap, page, 0, 0, width, height, 0, NativeMethods.FPDF_ANNOT | NativeMethods.FPDF_PRINTING);
                    NativeMethods.FPDFBitmap_Destroy(pdfBitmap);
                    bitmap.UnlockBits(data);

                    double scale = Math.Min(bounds.Width / pageWidth, bounds.Height / pageHeight);
                    int drawWidth = (int)(pageWidth * scale);
                    int drawHeight = (int)(pageHeight * scale);
                    graphics.DrawImage(bitmap, bounds.X + (bounds.Width - drawWidth) / 2, bounds.Y + (bounds.Height - drawHeight) / 2, drawWidth, drawHeight);
                }
            }
            finally
            {
                NativeMethods.FPDF_ClosePage(page);
            }
        }

        public void Dispose()
        {
            if (_document != IntPtr.Zero)
            {
                NativeMethods.FPDF_CloseDocument(_document);
                _document = IntPtr.Zero;
            }
        }

        private static class NativeMethods
        {
            public const int FPDFBitmap_BGRA = 4;
            public const int FPDF_ANNOT = 0x01;
            public const int FPDF_PRINTING = 0x800;

            [DllImport("pdfium")]
            public static extern void FPDF_InitLibrary();

            [DllImport("pdfium", CharSet = CharSet.Ansi)]
            public static extern IntPtr FPDF_LoadDocument(string path, string password);

            [DllImport("pdfium")]
            public static extern uint FPDF_GetLastError();

            [DllImport("pdfium")]
            public static extern void FPDF_CloseDocument(IntPtr document);

            [DllImport("pdfium")]
            public static extern int FPDF_GetPageCount(IntPtr document);

            [DllImport("pdfium")]
            public static extern IntPtr FPDF_LoadPage(IntPtr document, int index);

            [DllImport("pdfium")]
            public static extern void FPDF_ClosePage(IntPtr page);

            [DllImport("pdfium")]
            public static extern double FPDF_GetPageWidth(IntPtr page);

            [DllImport("pdfium")]
            public static extern double FPDF_GetPageHeight(IntPtr page);

            [DllImport("pdfium")]
            public static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr buffer, int stride);

            [DllImport("pdfium")]
            public static extern void FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);

            [DllImport("pdfium")]
            public static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);

            [DllImport("pdfium")]
            public static extern void FPDFBitmap_Destroy(IntPtr bitmap);
        }
    }
}
