/*
 * Runs the print engine as a separate mono process and checks three things: what it prints to
 * standard output, the files it leaves beside the input PDF, and the lines Logger keeps. Each
 * request is one base64 argument holding a JSON print request. Before each run, the bundled
 * three-page PDF is copied into a fresh temp folder, so any file the engine writes next to it
 * belongs to that test alone. The printing test waits for output from a printer named PDF to land
 * in $HOME/PDF and reads it with pdfinfo. The Logger test calls the engine's Logger directly in
 * this process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MYPdfRenderEngine;
using Newtonsoft.Json;
using Xunit;

namespace MYPdfRenderEngine.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The engine executable is looked for in the test output folder, and CopyPdf expects
        /// three-pages.pdf beside it.
        /// </summary>
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MYPdfRenderEngine.exe");

        private static string Run(params string[] args)
        {
            // Each argument is wrapped in double quotes, so one with spaces, such as "not
            // base64!", reaches the engine as a single argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            // The variable is set only in the child's environment, not in the test process's.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(info))
            {
                // Standard output is read to its end before WaitForExit, so a child that writes
                // more than the pipe holds is not left blocked waiting for a reader. Trim drops
                // the trailing newline, so a bare "ok" line compares equal to "ok".
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        private static string Arg(object printArg)
        {
            // Anonymous-object property names become the JSON keys the engine reads; for example,
            // { Copies = 1 } becomes {"Copies":1} before UTF-8 encoding and base64.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(printArg)));
        }

        /// <summary>A fresh copy of the 3-page test PDF in its own folder.</summary>
        private static string CopyPdf(string name)
        {
            // A GUID in "N" format gives a 32-hex-digit folder name that no other test shares.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Copy(Path.Combine(Path.GetDirectoryName(Exe), "three-pages.pdf"), path);
            return path;
        }

        private static string Pdfinfo(string path)
        {
            // Returns whatever pdfinfo prints for the file, including its "Pages:" line.
            ProcessStartInfo info = new ProcessStartInfo("pdfinfo", "\"" + path + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                return process.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void PrintsTheChosenPagesToThePrinter()
        {
            string outDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files already in the output folder are remembered, so only a file produced by this
            // run counts as the printed one.
            string[] before = Directory.Exists(outDir) ? Directory.GetFiles(outDir) : new string[0];
            string name = "pages-" + Guid.NewGuid().ToString("N") + ".pdf";
            string path = CopyPdf(name);

            string output = Run(Arg(new { FileName = name, DocumentName = name, PrinterName = "PDF", PaperName = "A4", FilePath = path, Copies = 1, FromPage = 2, ToPage = 3 }));

            Assert.Equal("ok", output);
            string printed = null;
            // Polls every 500 ms, up to 60 times, which is about 30 seconds in all, until a new
            // file appears.
            for (int i = 0; i < 60 && printed == null; i++)
            {
                Thread.Sleep(500);
                printed = Directory.Exists(outDir) ? Directory.GetFiles(outDir).Except(before).FirstOrDefault() : null;
            }
            Assert.NotNull(printed);
            Thread.Sleep(500);
            // Pages 2 to 3 of the three-page source give a two-page output; \b keeps a count such
            // as 20 from matching.
            Assert.Matches(@"Pages:\s+2\b", Pdfinfo(printed));
            // Success is logged at the info level, with the file name in square brackets.
            Assert.Contains("[" + name + "]打印成功！", Logger.ReadLog("info"));
        }

        [Fact]
        public void UnknownPrinterRetriesWithACopyAndReportsTheError()
        {
            string path = CopyPdf("retry.pdf");

            // No printer of this name exists, so the engine falls back to a renamed copy, and the
            // reported error names the file as it was given.
            string output = Run(Arg(new { FileName = "retry.pdf", PrinterName = "NoSuchPrinter", PaperName = "A4", FilePath = path, Copies = 1 }));

            Assert.StartsWith("error -≠-retry.pdf-≠-", output);
            // The copy is the base name, an underscore and exactly four digits, with the original
            // extension, in the source's folder; for example, retry_1234.pdf.
            Assert.Contains(Directory.GetFiles(Path.GetDirectoryName(path)), f => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(f), @"^retry_\d{4}\.pdf$"));

            // An upper-case extension in a folder whose name holds .pdf gets its copy beside it.
            string upper = Path.Combine(Path.GetDirectoryName(path), "scan.pdf", "RETRY.PDF");
            Directory.CreateDirectory(Path.GetDirectoryName(upper));
            File.Copy(path, upper);
            // No PaperName is sent here, and the error prefix still carries the file name exactly
            // as given.
            Assert.StartsWith("error -≠-RETRY.PDF-≠-", Run(Arg(new { FileName = "RETRY.PDF", PrinterName = "NoSuchPrinter", FilePath = upper, Copies = 1 })));
            Assert.Contains(Directory.GetFiles(Path.GetDirectoryName(upper)), f => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(f), @"^RETRY_\d{4}\.PDF$"));
        }

        [Fact]
        public void MainReportsBadArgumentsAndIgnoresWrongArgumentCounts()
        {
            // Text that is not base64 makes the engine answer "error-" followed by its message.
            Assert.StartsWith("error-", Run("not base64!"));

            string missing = Run(Arg(new { FileName = "missing.pdf", PrinterName = "PDF", FilePath = "/nonexistent/missing.pdf" }));
            Assert.StartsWith("error-", missing);
            // A missing input file is reported without the "-≠-" separators that printer errors
            // put around the file name.
            Assert.DoesNotContain("-≠-", missing);

            // The engine acts only on exactly one argument: none, or two, produce no output at
            // all.
            Assert.Equal("", Run());
            Assert.Equal("", Run(Arg(new { FilePath = "/nonexistent/missing.pdf" }), "second"));
        }

        [Fact]
        public void LoggerWritesEachDaysFileAndReadsItBack()
        {
            // A unique marker keeps lines left in the same logs by earlier runs from satisfying
            // the checks.
            string marker = Guid.NewGuid().ToString("N");
            Logger.Info("info " + marker);
            Logger.Error("error " + marker);
            Logger.Alert("alert " + marker);

            Assert.Contains("info " + marker, Logger.ReadLog("info"));
            // ReadLog is given "ERROR" in upper case here and must still return what Error wrote,
            // while the other levels are read in lower case.
            Assert.Contains("error " + marker, Logger.ReadLog("ERROR"));
            Assert.Contains("alert " + marker, Logger.ReadLog("alert"));

            string[] logs = { Logger.ReadLog("info"), Logger.ReadLog("ERROR"), Logger.ReadLog("alert") };
            // Calls with no message must leave all three logs exactly as they were.
            Logger.Info();
            Logger.Error();
            Logger.Alert();
            Assert.Equal(logs, new[] { Logger.ReadLog("info"), Logger.ReadLog("ERROR"), Logger.ReadLog("alert") });

            // Lines logged by many threads at once are all kept.
            string[] lines = Enumerable.Range(0, 40).Select(i => string.Format("parallel {0} {1:D2}", marker, i)).ToArray();
            System.Threading.Tasks.Parallel.ForEach(lines, line => Logger.Info(line));
            string info = Logger.ReadLog("info");
            // The two-digit indexes 00 to 39 keep any line from being a substring of another (as
            // "1" would be of "10"), so each Contains check can only match its own line.
            Assert.All(lines, line => Assert.Contains(line, info));
        }
    }
}
