/*
 * Code-behind for the master page PageHome, declaring the protected placeholder field content and
 * an empty Page_Load, so it adds no behaviour of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace studenthostel
{
    public class PageHome : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder content;
   
        protected void Page_Load(object sender, EventArgs e)
        {
       
        }
    }
}
