/*
 * Carries one print job's settings: Program.Main fills it from the decoded JSON argument, and
 * ToPrint reads it to configure the PrintDocument.
 */
using PdfiumPrinter;
using System.Drawing.Printing;

namespace MYPdfRenderEngine
{
    public class MYPrintArg
    {
        public string FileName { get; set; }
        public string DocumentName { get; set; }
        public string PrinterName { get; set; }
        public string PaperName { get; set; }
        public string FilePath { get; set; }
        public short Copies { get; set; }

        /// <summary>
        /// Color printing is turned on only when this equals the exact literal compared in ToPrint.
        /// </summary>
        public string Color { get; set; }

        public int FromPage { get; set; }
        public int ToPage { get; set; }

        public Duplex DuplexType { get; set; }

        public PdfPrintMode PrintMode { get; set; }

        public bool IsPrintAsImage { get; set; }

        public string SourceName { get; set; }
    }
}
