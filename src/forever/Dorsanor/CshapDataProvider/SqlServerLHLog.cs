/*
 * Writes error entries to one text file per day inside an ErrorLog folder under the process's
 * current working directory. Both Error overloads feed ErrorLog, which builds the timestamps and
 * prepends each entry by reading the whole existing file and rewriting it. A write is tried up to
 * three times, and every failure is reported through MessageBox.Show instead of being thrown.
 */
using System;
using System.IO;

using per.forever.project.studenthostel.Commom;

namespace forever.Dorsanor.CshapDataProvider
{
    public class SqlServerLHLog
    {
        /// <summary>
        /// Reset to the log folder on each ErrorLog call; private and used only there.
        /// </summary>
        private string path = "";
        private string sFormat;
        private string sTime;

        public SqlServerLHLog()
        {
        }

        public void Error(Exception ex)
        {
            ErrorLog(ex.Message, ex.StackTrace);
        }

        public void Error(string message)
        {
            // An empty stack trace still produces a bare "Stack Trace :" line in the entry.
            ErrorLog(message, "");
        }

        private void ErrorLog(string sErrMsg, string stackTrace)
        {
            // Timestamps are taken for each entry, so every entry carries the time of the error.
            sFormat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " --- ";
            // The file-name prefix has no zero padding, so day 5 of month 3 gives "5-3-" followed
            // by the year.
            sTime = DateTime.Now.Day + "-" + DateTime.Now.Month + "-" + DateTime.Now.Year;
            try
            {
                string machineName = "";
                string userName = "";

                if (System.Environment.MachineName != null)
                    machineName = System.Environment.MachineName;

                if (System.Environment.UserName != null)
                    userName = System.Environment.UserName;

                string fileName = "HNF_LHSVGetAll";
                // This is relative to the current working directory, which can differ from the
                // executable's folder.
                string logServerPath = System.IO.Directory.GetCurrentDirectory() + "\\" + "ErrorLog";
                if (System.IO.Directory.Exists(logServerPath) == false)
                {
                    System.IO.Directory.CreateDirectory(logServerPath);
                    path = logServerPath;
                }
                else
                {
                    path = logServerPath;
                }

                bool success = false;
                int count = 0;
                // Three attempts at most; after the third failure the entry is dropped and only
                // the message boxes remain.
                while (success == false && count < 3)
                {
                    try
                    {
                        string textPath = path + "\\" + sTime + "_" + fileName + "_" + "Error.txt";
                        string readText = "";

                        // The old text is kept so it can be placed after the new entry, which
                        // keeps the newest entry at the top.
                        if (System.IO.File.Exists(textPath) == true)
                        {
                            StreamReader sr = new StreamReader(textPath);
                            readText = sr.ReadToEnd();
                            sr.Close();
                        }

                        // Entry layout: machine/user, then "####", the timestamp, and the message
                        // on one line, followed by the stack trace.
                        string logText = machineName + "/" + userName + "####" + sFormat + " " + sErrMsg;
                        logText = logText + "\r\nStack Trace :" + stackTrace;
                        logText = logText + "\r\n";
                        logText = logText + readText;

                        // Passing false overwrites the file, so each entry rewrites the whole file
                        // and its cost grows with file size.
                        StreamWriter sw = new StreamWriter(textPath, false);
                        sw.Write(logText);
                        sw.AutoFlush = true;
                        sw.Flush();
                        sw.Dispose();
                        sw.Close();

                        success = true;
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        count++;
                        MessageBox.Show("[Log file] - " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Log file] - " + ex.Message);
            }
        }
    }
}
