namespace studenthostel.View.Pages
{
    public partial class Contacts
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtTieuDe;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtHoTen;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtPhone;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo txtNoiDung;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntSubmit;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntReset;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        protected global::System.Web.UI.WebControls.LinkButton lkbBinhChon;
        protected global::System.Web.UI.WebControls.LinkButton LinkXemKetQua;
    }
}
