/*
 * Queues a JavaScript alert in the current page's response.
 */
using System;
using System.Web;
using System.Web.UI;

namespace per.forever.project.studenthostel.Commom
{
    public static class MessageBox
    {
        public static void Show(string message)
        {
            String csName = "alert";
            // JavaScriptStringEncode keeps quotes and line breaks in the message from ending the
            // single-quoted alert argument.
            String csValue = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
            Page page = HttpContext.Current.CurrentHandler as Page;
            // Skips when the handler is not a Page or an "alert" block is already registered.
            if (page != null && !page.ClientScript.IsClientScriptBlockRegistered(csName))
            {
                ScriptManager.RegisterClientScriptBlock(page, page.GetType(), csName, csValue, true);
            }
        }
    }
}
