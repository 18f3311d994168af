/*
 * Records errors both to a daily text file in an ErrorLog folder resolved through the current HTTP
 * request and by mail through SendMailX.SendMailError.SendM. The constructor fixes the timestamp
 * text once, so every entry from one instance carries its creation time. ErrorLog sets path,
 * writes the file with retries, then mails. ErrorLogFromGlobal only mails and reads path as it
 * stands, which is empty unless ErrorLog ran first on the same instance.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Web.Mail;

namespace com.forever.project.studenthostel.commom
{
    public class CreateLogFiles
    {
        private string sFormat;
        private string sTime;
        private String path = "";
        public  CreateLogFiles()
        {

            // ToShortDateString and ToLongTimeString follow the current culture, so this stamp
            // depends on server settings. sTime below uses a fixed yyyyMMdd pattern to name files
            // by day.
            sFormat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " --- ";
            sTime = DateTime.Now.ToString("yyyyMMdd");
        }
        
        public void ErrorLog(string sErrMsg,String stackTrace)
        {
            string userName = "logadmin";
            bool success = false;
            int count = 0;
            // This check runs outside any try, so it needs HttpContext.Current to be non-null.
            // MapPath of the relative name resolves against the current request's path.
            if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath("ErrorLog"))) 
            {
                Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath("ErrorLog"));
                path = System.Web.HttpContext.Current.Server.MapPath("ErrorLog");
            }
            else 
            {
                path = System.Web.HttpContext.Current.Server.MapPath("ErrorLog");
            }
            // Tries up to three times, for example when another writer holds the file; after the
            // third failure the entry is dropped from the file and only mailed.
            do
            {
                
                try
                {
                        // The file name takes the form <path>\<sTime>_logadmin_Error.txt, and
                        // because userName is fixed, all callers share one file per day.
                        string sPathName = path + "\\" + sTime + "_"+userName+"_Error.txt";
                        
                        string strMessage = "";
                        // The whole existing file is read and written back after the new entry.
                        // The newest entry therefore comes first, and each write costs time in
                        // proportion to the file's size.
                        if (File.Exists(sPathName))
                        {
                            using (StreamReader sr = new StreamReader(sPathName))
                            {
                                strMessage = sr.ReadToEnd();
                            }
                        }

                        string str = "";
                        str = str + "####" + sFormat + " Loi : " + sErrMsg;
                        str = str + "\r\nStack Trace :" + stackTrace;
                        str += "\r\n";
                        str += strMessage;

                        // false overwrites rather than appends, because the old content is already
                        // carried in str.
                        using (StreamWriter sw = new StreamWriter(sPathName, false))
                        {
                            sw.Write(str);
                            sw.AutoFlush = true;
                            sw.Flush();
                        }
                        success = true;
                }
                catch (Exception ex)
                {
                    success = false;
                    count++;
                }
            }
            while (!success && count < 3);

            //Gui mail ve admin 
                try
                {
                    // The mail body repeats the entry with \n line breaks, headed by the file
                    // name.
                    String msg = path + "\\" + sTime + "_" + userName + "_Error.txt \n";
                    msg = msg +"####"+ sFormat + " Loi : " + sErrMsg + "\n";
                    msg = msg + "Stack Trace :" + stackTrace + "\n";
                    // Runs after the file write, whether or not it succeeded; mail failures are
                    // swallowed so logging never throws to the caller.
                    SendMailX.SendMailError.SendM(msg, "alertadmin",sErrMsg);
                }
                catch (Exception ex)
                {
                }
        }

        /// <summary>
        /// Sends mail only and writes no file. The file name in the message lacks the
        /// _logadmin_Error suffix.
        /// </summary>
        public void ErrorLogFromGlobal(string sErrMsg, String stackTrace)
        {
            try
            {
                String msg = path + "\\" + sTime + ".txt \n";
                msg = msg + "####" + sFormat + " Loi : " + sErrMsg + "\n";
                msg = msg + "Stack Trace :" + stackTrace + "\n";
                SendMailX.SendMailError.SendM(msg, "alertadmin",sErrMsg);
            }
            catch (Exception ex)
            {
            }
        }

    }

}
