/*
 * Sends the form's name, email, title and body as one mail to a fixed recipient through SendMail,
 * then shows the message SendMail gives for the returned result code. Reset clears the inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxEditors;
using per.forever.project.studenthostel.Commom;
using StudentHostel.BusinessLogicLayer;

namespace studenthostel.View.Pages
{
    public partial class Contacts : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void bntSubmit_Click(object sender, EventArgs e)
        {
            string fromName = txtHoTen.Text;
            string toMail = "contact@hostel.example";
            string bcc = "";
            string cc = "";
            string fromMail = txtEmail.Text;
            string subject = txtTieuDe.Text;
            string bodyHTML = txtNoiDung.Text;
            string attachPath = "";

            SendMail sendMail = new SendMail();
            // The phone field is not sent. CC, BCC and the attachment path are passed as empty
            // strings, and the body text goes in the HTML body argument.
            string resultCode = sendMail.SendEmail(fromName, toMail, bcc, cc, fromMail, subject, bodyHTML, attachPath);
            MessageBox.Show(sendMail.ResultMessage(resultCode));

        }

        protected void bntReset_Click(object sender, EventArgs e)
        {
            txtTieuDe.Text = "";
            txtHoTen.Text = "";
            txtEmail.Text = "";
            txtPhone.Text = "";
            txtNoiDung.Text = "";
        }
    }
}
