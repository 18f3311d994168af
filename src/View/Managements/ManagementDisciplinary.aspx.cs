/*
 * Web Forms code-behind whose partial class shares the page's paging, add, edit and delete
 * controls with the designer declarations.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

using System.Data.SqlClient;

namespace studenthostel.View.Managements
{
    public partial class ManagementDisciplinary : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, postbacks included, and changes nothing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
