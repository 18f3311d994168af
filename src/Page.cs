/*
 * Declares two code-behind classes, the master page Page with the placeholder field content and
 * the page Home, and both Page_Load handlers are empty.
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
    public class Page : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder content;
   
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

   
    /// <summary>
    /// The base class is named in full because studenthostel.Page shadows System.Web.UI.Page inside
    /// this namespace.
    /// </summary>
    public class Home : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }    
}
