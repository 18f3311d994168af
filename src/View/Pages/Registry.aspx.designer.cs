namespace studenthostel.View.Pages
{
    public partial class Registry
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.CheckBox chkCheck;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtMaSV;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtCMND;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtHoTen;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtIdSV;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit txtNgaySinh;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtEmail;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbGioiTinh;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSDT;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtThanNhan;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSDTGiaDinh;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbKhoa;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbLop;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbDanToc;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbTonGiao;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbTinh;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo txtQueQuanChiTiet;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo txtGhiChu;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntAddSave;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntCancel;
    }
}
