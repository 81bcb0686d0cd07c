/*
 * Runs one print job and reports the outcome on standard output. Main decodes its single Base64
 * argument into UTF-8 JSON, deserializes it into MYPrintArg and passes it to ToPrint. ToPrint
 * loads the document, applies the printer, copies, color, page range, paper size, duplex and tray
 * settings, then prints. ToPrint returns "ok" or an error string containing -≠-; on that marker
 * Main copies the file under a new name and prints once more. Main writes the final result to the
 * console, or "error-" and the message if Main itself throws.
 */
using Newtonsoft.Json;
using PdfiumPrinter;
using System;
using System.Drawing.Printing;
using System.Text;

namespace MYPdfRenderEngine
{
    class Program
    {
        /// <param name="args">第一个参数为base64的打印参数</param>
        static void Main(string[] args)
        {
            try
            {
                // Any other number of arguments does nothing and writes nothing to the console.
                if (args.Length == 1)
                {
                    // Invalid Base64 throws here and ends in the catch below, which prints error-
                    // with the message.
                    byte[] bt = Convert.FromBase64String(args[0]);
                    string json = Encoding.UTF8.GetString(bt);
                    Logger.Info("打印机打印参数：" + json);

                    MYPrintArg printArg = JsonConvert.DeserializeObject<MYPrintArg>(json);

                    //判断能否先通过文件形式打印出来，如果不能就复制文件，直接拷贝文件对象方式打印
                    string ret = ToPrint(printArg);

                    //当打印失败时，复制文件后重新打印
                    if (ret.Contains("-≠-"))
                    {
                        // Inserts a random four-digit suffix before the file's extension, e.g. a.pdf
                        // becomes a_4821.pdf in the same folder; the copy is overwritten if that name
                        // already exists.
                        string newFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(printArg.FilePath), string.Format("{0}_{1}{2}", System.IO.Path.GetFileNameWithoutExtension(printArg.FilePath), new Random().Next(1000, 9999), System.IO.Path.GetExtension(printArg.FilePath)));
                        System.IO.File.Copy(printArg.FilePath, newFilePath, true);

                        if (System.IO.File.Exists(newFilePath))
                        {
                            Logger.Info(string.Format("将{0}复制为另一个文件进行打印操作", newFilePath));

                            // Pointing FilePath at the copy makes the second ToPrint load it; the
                            // copy stays on disk afterwards.
                            printArg.FilePath = newFilePath;
                            // Only one retry is made, and its result replaces the first one.
                            ret = ToPrint(printArg);
                        }
                    }
                    Console.WriteLine(ret);
                }
            }
            catch (Exception e)
            {
                Logger.Error("打印出问题：" + e.Message);
                // Failures caught here print error- and the message, without the -≠- fields that
                // ToPrint's own error result carries.
                Console.WriteLine(string.Format("error-{0}", e.Message));
            }
        }

        /// <summary>
        /// Returns the first size whose PaperName matches exactly, or null when none does, in which
        /// case ToPrint leaves the printer's default size in place.
        /// </summary>
        private static PaperSize GetPaperSizeByName(string printerName, string PaperName)
        {
            PaperSize paperSize = null;
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = printerName;

            foreach (PaperSize item in printerSettings.PaperSizes)
            {
                if (item.PaperName == PaperName)
                {
                    paperSize = item;
                    break;
                }
            }
            return paperSize;
        }

        private static string ToPrint(MYPrintArg printArg)
        {
            string res = "";
            string pdfPath = printArg.FilePath;

            // Load sits outside the inner try, so a load failure escapes to Main's catch and no
            // copy-and-retry is attempted.
            using (PdfDocument pdf = PdfDocument.Load(pdfPath))
            {
                try
                {
                    // The extension is taken from FileName, not from the path being printed, and
                    // lowercased: Report.PDF gives .pdf.
                    pdf._fileExt = System.IO.Path.GetExtension(printArg.FileName).ToLower();
                    pdf._pdfFilePath = pdfPath;

                    using (PrintDocument print = pdf.CreatePrintDocument(printArg.PrintMode, printArg.IsPrintAsImage))
                    {
                        print.PrinterSettings.PrinterName = printArg.PrinterName;
                        // Collate prints each copy as a complete set of pages.
                        print.PrinterSettings.Collate = true;
                        print.PrinterSettings.Copies = printArg.Copies;
                        print.DefaultPageSettings.Color = printArg.Color == "彩色";
                        print.PrinterSettings.FromPage = printArg.FromPage;
                        print.PrinterSettings.ToPage = printArg.ToPage;
                        PaperSize paperSize = GetPaperSizeByName(printArg.PrinterName, printArg.PaperName);

                        if (paperSize != null)
                        {
                            print.DefaultPageSettings.PaperSize = paperSize;
                        }
                        print.PrinterSettings.Duplex = printArg.DuplexType;

                        // The tray is matched by exact SourceName. When nothing matches, the
                        // default tray stays and no log line is written.
                        if (!string.IsNullOrEmpty(printArg.SourceName))
                        {
                            PrinterSettings printerSettings = new PrinterSettings();
                            printerSettings.PrinterName = printArg.PrinterName;

                            foreach (PaperSource item in printerSettings.PaperSources)
                            {
                                if (item.SourceName == printArg.SourceName)
                                {
                                    print.DefaultPageSettings.PaperSource = item;
                                    Logger.Info(string.Format("将{0}的纸盒设置为{1}", printArg.FileName, printArg.SourceName));
                                    break;
                                }
                            }
                        }
                        print.DocumentName = printArg.DocumentName;
                        // StandardPrintController prints without the progress dialog that
                        // PrintDocument shows by default.
                        print.PrintController = new StandardPrintController();

                        print.Print();
                        Logger.Info(string.Format("[{0}]打印成功！", printArg.FileName));
                        res = "ok";
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(string.Format("打印机打印出错：{0}", ex.Message) + ex.StackTrace);
                    // With FileName a.pdf and message x this yields error -≠-a.pdf-≠-x, and the
                    // -≠- marker is what Main checks before retrying.
                    res = string.Format("error -≠-{0}-≠-{1}", printArg.FileName, ex.Message);
                }
            }

            return res;
        }
    }
}
