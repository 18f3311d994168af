namespace studenthostel.View.Managements
{
    public partial class ManagementBills
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtMaHDSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbCBQLSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbLoaiHoaDonSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbLoaiBieuGiaHoaDonSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbTrangThaiHoaDonSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayBatDauSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayKetThucSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayTaoHoaDonSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayThuTienSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbKhuVucSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbPhongSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntSearch;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntExport;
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
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtMaHDDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbCBQLDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtIdHD;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbLoaiHoaDonDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbLoaiBieuGiaHoaDonDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbTrangThaiHoaDonDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbKhuVucDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbbPhongDialog;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel pnlHDNoiTruDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSoLuongThucTeDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtSoLuongToiDaDialog;
        protected global::DevExpress.Web.ASPxPanel.ASPxPanel pnlHDSinhHoatDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtChiSoTruocDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtChiSoSauDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtHieuSoDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblDonViDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayBatDauDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayKetThucDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayTaoHoaDonDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dateNgayThuTienDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo txtGhiChuDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntNewSaveDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntEditSaveDialog;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton bntCancel;
    }
}
