namespace studenthostel.View.Managements
{
    public partial class ManagementArea
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblTotalRows;
        protected global::System.Web.UI.WebControls.DropDownList ddlPageSize;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.LinkButton lkbtAddNew;
        protected global::System.Web.UI.WebControls.Image ImageEdit;
        protected global::System.Web.UI.WebControls.LinkButton lkbtEditShow;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.LinkButton lbtDeletes;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GridChange;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl dialogForm;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel Panel1;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtTenKhuVucDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox lblIdKhuVucDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbCanBoQuanLyDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblTongSoPhongDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel txtTongSoPhongDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSoChoTrongDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel txtSoChoTrongDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSucChuaDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel txtSucChuaDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSoSinhVienNoiTruDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel txtSoSinhVienNoiTruDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntEditSaveDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntNewSaveDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntCancelDialog;
    }
}
