/*
 * Writes timestamped log lines to per-day files in a LOG folder under the parent of the
 * application's base directory, and reads today's file back. The static constructor sets the
 * folder and creates it. Info, Alert and Error each build today's file name from their own prefix,
 * delete the file once it passes 1 MiB, then append one line under logLock, swallowing any I/O
 * exception. ReadLog and LogFileName rebuild the same date-based names, so they only find files
 * from the current day.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;

namespace MYPdfRenderEngine
{
    public class Logger
    {
        /// <summary>
        /// Set by the static constructor. Because it is public and writable, a new value moves
        /// later writes and reads, but that folder is not created for them.
        /// </summary>
        public static string strDicPath = "";

        // Shared by every call, so two threads never open a log file at the same time.
        private static readonly object logLock = new object();

        /// <summary>
        /// Runs before Logger is first used. If creating the folder throws, the type fails to
        /// initialize and every later Logger call throws TypeInitializationException.
        /// </summary>
        static Logger()
        {
            //当前文件存储路径：应用程序可执行文件所在目录的上级目录
            strDicPath = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName + @"\LOG";

            //如果路径不存在则创建目录
            if (!Directory.Exists(strDicPath))
            {
                Directory.CreateDirectory(strDicPath);
            }
        }

        /// <summary>
        /// 获得日志存储目录
        /// </summary>
        public static string DicPath
        {
            get { return strDicPath; }
        }

        /// <summary>
        /// 记录info日志
        /// </summary>
        /// <param name="strList"></param>
        public static void Info(params object[] strList)
        {
            // With no arguments, nothing is written and no file is touched.
            if (strList.Count() == 0)
                return;

            string strFilePath = "";
            // Any exception from here on, such as a locked or unwritable file, is caught and
            // dropped, so the message is lost without the caller knowing.
            try
            {
                //当前文件路径和名称
                strFilePath = strDicPath + string.Format(@"\info-{0:yyyy-MM-dd}", DateTime.Now) + ".log";

                //查询这个文件是否大于1M 那么就进行删除操作
                if (File.Exists(strFilePath))
                {
                    FileInfo info = new FileInfo(strFilePath);
                    // 1048576 is 1024 × 1024 bytes. A file of 1,048,577 bytes is deleted and the
                    // append below starts a fresh one; a file of exactly 1,048,576 bytes is kept.
                    if (info.Length > 1048576) // 1M
                    {
                        File.Delete(strFilePath);
                    }
                }

                //加锁
                lock (logLock)
                {
                    // FileMode.Append creates the file when it is missing, which is how today's
                    // file reappears after the size check deletes it.
                    using (FileStream fs = new FileStream(strFilePath, FileMode.Append))
                    {
                        // Uses the writer's default UTF-8 encoding, which matches the encoding
                        // ReadLog reads with.
                        StreamWriter sw = new StreamWriter(fs);

                        //写入数据
                        string msg = "";
                        foreach (var msgObjInfo in strList)
                        {
                            // All arguments go on one line, each preceded by its own bracketed
                            // timestamp, so Info("a", "b") yields two timestamp-plus-text pairs
                            // run together.
                            msg = msg + "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "】" + msgObjInfo;
                        }

                        sw.WriteLine(msg);
                        // Closing the writer flushes its buffered text to fs; without this, the
                        // line could stay in the buffer when fs is disposed.
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="strList"></param>
        public static void Error(params object[] strList)
        {
            if (strList.Count() == 0)
                return;

            // The uppercase ERROR prefix is what ReadLog needs as logType to reach this file.
            string strFilePath = "";
            try
            {
                //当前文件路径和名称
                strFilePath = strDicPath + string.Format(@"\ERROR-{0:yyyy-MM-dd}", DateTime.Now) + ".log";

                //查询这个文件是否大于1M 那么就进行删除操作
                if (File.Exists(strFilePath))
                {
                    FileInfo info = new FileInfo(strFilePath);
                    if (info.Length > 1048576) // 1M
                    {
                        File.Delete(strFilePath);
                    }
                }

                //加锁
                lock (logLock)
                {
                    using (FileStream fs = new FileStream(strFilePath, FileMode.Append))
                    {
                        StreamWriter sw = new StreamWriter(fs);

                        //写入数据
                        string msg = "";
                        foreach (var msgObjInfo in strList)
                        {
                            // Unlike Info and Alert, this timestamp uses the current culture's
                            // default date-time format.
                            msg = msg + "【" + DateTime.Now.ToString() + "】" + msgObjInfo;
                        }

                        sw.WriteLine(msg);
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 读取日志文件
        /// </summary>
        /// <param name="logType"></param>
        /// <returns></returns>
        public static string ReadLog(string logType)
        {
            string context = string.Empty;
            try
            {
                // Only today's file is read: ReadLog("info"), ReadLog("alert") and
                // ReadLog("ERROR") match the names that Info, Alert and Error write.
                string strFilePath = Path.Combine(strDicPath, logType + string.Format(@"-{0:yyyy-MM-dd}", DateTime.Now) + ".log");
                //查询这个文件是否存在
                if (File.Exists(strFilePath))
                {
                    //将文件信息读入到字符串context中
                    using (StreamReader sr = new StreamReader(strFilePath, Encoding.UTF8))
                    {
                        context = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Empty when today's file does not exist or reading it fails.
            return context;
        }

        /// <summary>
        /// 获得日志文件名
        /// </summary>
        /// <returns>info-日期.log</returns>
        public static string LogFileName()
        {
            // Returns only the name of today's Info file, without the DicPath folder.
            return string.Format(@"info-{0:yyyy-MM-dd}", DateTime.Now) + ".log";
        }

        /// <summary>
        /// 记录警告日志
        /// </summary>
        /// <param name="strList"></param>
        public static void Alert(params object[] strList)
        {
            // Same steps as Info, but writing to the alert-prefixed file of the day.
            if (strList.Count() == 0)
                return;

            string strFilePath = "";
            try
            {
                //当前文件路径和名称
                strFilePath = strDicPath + string.Format(@"\alert-{0:yyyy-MM-dd}", DateTime.Now) + ".log";

                //查询这个文件是否大于1M 那么就进行删除操作
                if (File.Exists(strFilePath))
                {
                    FileInfo info = new FileInfo(strFilePath);
                    if (info.Length > 1048576) // 1M
                    {
                        File.Delete(strFilePath);
                    }
                }

                //加锁
                lock (logLock)
                {
                    using (FileStream fs = new FileStream(strFilePath, FileMode.Append))
                    {
                        StreamWriter sw = new StreamWriter(fs);

                        //写入数据
                        string msg = "";
                        foreach (var msgObjInfo in strList)
                        {
                            msg = msg + "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "】" + msgObjInfo;
                        }

                        sw.WriteLine(msg);
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
