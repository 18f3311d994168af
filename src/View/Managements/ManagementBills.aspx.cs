/*
 * Runs an invoice management page: a grid of invoices with a filter form, plus one popup dialog
 * used both to add and to edit an invoice. Lookup tables (rooms, areas, invoice types, price
 * lists, staff) are each bound to a search combobox and a dialog combobox, and selection handlers
 * keep related pairs in step: an area narrows its room list and a room selects its area, while an
 * invoice type narrows its price list and a price list selects its type. Invoices of type 3 carry
 * headcounts in pnlHDNoiTruDialog, and types 1 and 2 carry meter readings in pnlHDSinhHoatDialog.
 * Saving writes the main invoice row through HoaDonBLL first, then the matching detail row keyed
 * by the invoice's IdHD. Every action that changes data ends by calling OnSearch, which rebinds
 * the grid with the current filters.
 */
using per.forever.project.studenthostel.Commom;
using StudentHostel.BusinessLogicLayer;
using StudentHostel.DataObjectLayer;
using System;
using System.Collections.Generic;
using System.Data;
using studenthostel.per.forever.project.studenthostel.Commom;


namespace studenthostel.View.Managements
{
    public partial class ManagementBills : System.Web.UI.Page
    {
        /// <summary>
        /// Number of rows in the table last bound to GridChange, set by LoadData and OnSearch. As a
        /// plain instance field it holds a value only within the request that set it, so
        /// ddlPageSize_SelectedIndexChanged runs a search before reading it.
        /// </summary>
        private int RowCount = 0;
        /// <summary>
        /// Grid and combobox data are loaded only on the first request. On postbacks each handler
        /// rebinds whatever it changes, most often through OnSearch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
                LoadCombobox();
            }
        }

        #region Load All Data

        /// <summary>
        /// Tải dữ liệu lên combobox
        /// </summary>
        /// 
        public void LoadCombobox()
        {
            // Tải dữ liệu cho combobox trên form tìm kiếm
            DataTable tblPhong = new PHONGBLL().SelectAll();
            // After this call, index 0 of every lookup combobox is the added choose row. Handlers
            // across the page treat SelectedIndex 0 as nothing chosen and SelectedIndex > 0 as a
            // real record.
            tblPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", tblPhong);
            // The same DataTable instance feeds both the search combobox and its dialog
            // counterpart, so each lookup query runs once per load.
            cbbPhongSearch.DataSource = tblPhong;
            cbbPhongSearch.ValueField = "IdPhong";
            cbbPhongSearch.TextField = "TenPhong";
            cbbPhongSearch.SelectedIndex = 0;
            cbbPhongSearch.DataBind();

            // Tải dữ liệu cho combobox trên form thêm mới và chỉnh sửa
            cbbPhongDialog.DataSource = tblPhong;
            cbbPhongDialog.ValueField = "IdPhong";
            cbbPhongDialog.TextField = "TenPhong";
            cbbPhongDialog.SelectedIndex = 0;
            cbbPhongDialog.DataBind();

            DataTable tblKhuVuc = new KhuVucBLL().SelectAll();
            tblKhuVuc = Common.DataTableAddRowChoose("IdKhuVuc", "TenKhuVuc", "IdKhuVuc ASC", tblKhuVuc);
            cbbKhuVucSearch.DataSource = tblKhuVuc;
            cbbKhuVucSearch.ValueField = "IdKhuVuc";
            cbbKhuVucSearch.TextField = "TenKhuVuc";
            cbbKhuVucSearch.SelectedIndex = 0;
            cbbKhuVucSearch.DataBind();

            cbbKhuVucDialog.DataSource = tblKhuVuc;
            cbbKhuVucDialog.ValueField = "IdKhuVuc";
            cbbKhuVucDialog.TextField = "TenKhuVuc";
            cbbKhuVucDialog.SelectedIndex = 0;
            cbbKhuVucDialog.DataBind();

            DataTable tblLoaiHoaDon = new LoaiHoaDonBLL().SelectAll();
            tblLoaiHoaDon = Common.DataTableAddRowChoose("IdLoaiHoaDon", "TenLoaiHoaDon", "IdLoaiHoaDon ASC", tblLoaiHoaDon);
            cbbLoaiHoaDonSearch.DataSource = tblLoaiHoaDon;
            cbbLoaiHoaDonSearch.ValueField = "IdLoaiHoaDon";
            cbbLoaiHoaDonSearch.TextField = "TenLoaiHoaDon";
            cbbLoaiHoaDonSearch.SelectedIndex = 0;
            cbbLoaiHoaDonSearch.DataBind();

            cbbLoaiHoaDonDialog.DataSource = tblLoaiHoaDon;
            cbbLoaiHoaDonDialog.ValueField = "IdLoaiHoaDon";
            cbbLoaiHoaDonDialog.TextField = "TenLoaiHoaDon";
            cbbLoaiHoaDonDialog.SelectedIndex = 0;
            cbbLoaiHoaDonDialog.DataBind();

            DataTable tblBieuGiaHoaDon = new BieuGiaHoaDonBLL().SelectAll();
            tblBieuGiaHoaDon = Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", tblBieuGiaHoaDon);
            cbbLoaiBieuGiaHoaDonSearch.DataSource = tblBieuGiaHoaDon;
            cbbLoaiBieuGiaHoaDonSearch.ValueField = "IdBGHD";
            cbbLoaiBieuGiaHoaDonSearch.TextField = "TenBG";
            cbbLoaiBieuGiaHoaDonSearch.SelectedIndex = 0;
            cbbLoaiBieuGiaHoaDonSearch.DataBind();

            cbbLoaiBieuGiaHoaDonDialog.DataSource = tblBieuGiaHoaDon;
            cbbLoaiBieuGiaHoaDonDialog.ValueField = "IdBGHD";
            cbbLoaiBieuGiaHoaDonDialog.TextField = "TenBG";
            cbbLoaiBieuGiaHoaDonDialog.SelectedIndex = 0;
            cbbLoaiBieuGiaHoaDonDialog.DataBind();

            DataTable tblCanBo = new CanBoBLL().SelectAll();
            tblCanBo = Common.DataTableAddRowChoose("IdCBQL", "HoTenCBQL", "IdCBQL ASC", tblCanBo);
            cbbCBQLSearch.DataSource = tblCanBo;
            cbbCBQLSearch.ValueField = "IdCBQL";
            cbbCBQLSearch.TextField = "HoTenCBQL";
            cbbCBQLSearch.SelectedIndex = 0;
            cbbCBQLSearch.DataBind();

            cbbCBQLDialog.DataSource = tblCanBo;
            cbbCBQLDialog.ValueField = "IdCBQL";
            cbbCBQLDialog.TextField = "HoTenCBQL";
            cbbCBQLDialog.SelectedIndex = 0;
            cbbCBQLDialog.DataBind();
        }
        /// <summary>
        /// Binds every invoice from HoaDonBLL.SelectInfo with no filter. It is used only on the
        /// first request, and a failure is reported through MessageBox.Show instead of being
        /// thrown.
        /// </summary>
        public void LoadData()
        {
            try
            {
                DataTable dt = new HoaDonBLL().SelectInfo();
                RowCount = dt.Rows.Count;
                GridChange.DataSource = dt;
                GridChange.DataBind();
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
        }
        #endregion

        #region Advanced Function

        /// <summary>
        /// Hàm tìm kiếm hóa đơn theo trường được nhập vào
        /// </summary>
        public void OnSearch()
        {
            // Reads the filter form, asks HoaDonBLL.OnSearch for matching invoices, and rebinds
            // GridChange. Paging, page size, save and delete all call this so the grid keeps the
            // user's filters.
            string MaHoaDon = txtMaHDSearch.Text;
            // Each filter combobox value must parse as an int, including the choose row at index
            // 0. A combobox with no value would throw here, and OnSearch has no catch of its own.
            int IdLoaiHoaDon = int.Parse(cbbLoaiHoaDonSearch.Value.ToString());
            int IdBieuGia = int.Parse(cbbLoaiBieuGiaHoaDonSearch.Value.ToString());
            int IdNguoiThuTien = int.Parse(cbbCBQLSearch.Value.ToString());
            int TrangThai = int.Parse(cbbTrangThaiHoaDonSearch.SelectedItem.Value.ToString());
            // The nullable locals are filled from DateTime-typed Date properties, so each one
            // always holds a value when it is passed on.
            DateTime? NgayBatDau = dateNgayBatDauSearch.Date;
            DateTime? NgayKetThuc = dateNgayKetThucSearch.Date;
            DateTime? NgayTaoHoaDon = dateNgayTaoHoaDonSearch.Date;
            DateTime? NgayThuTien = dateNgayThuTienSearch.Date;
            int IdPhong = int.Parse(cbbPhongSearch.Value.ToString());
            int IdKhuVuc = int.Parse(cbbKhuVucSearch.Value.ToString());

            DataTable dt = new HoaDonBLL().OnSearch(MaHoaDon, IdLoaiHoaDon, IdBieuGia, IdNguoiThuTien, NgayBatDau, NgayKetThuc, NgayTaoHoaDon, NgayThuTien, IdPhong, IdKhuVuc, TrangThai);
            RowCount = dt.Rows.Count;
            GridChange.DataSource = dt;
            // The edit and delete handlers act on GridChange.Selection. Clearing it on every
            // rebind keeps a row picked before a search, page change or save from being acted on
            // afterwards.
            GridChange.Selection.CancelSelection();
            GridChange.DataBind();
        }

        #endregion

        #region Action Event

        /// <summary>
        /// Fills the dialog from the selected invoice and opens it in edit mode. Status 1 makes the
        /// dialog read-only, and invoice types other than 1, 2 and 3 are refused.
        /// </summary>
        protected void lkbtEditShow_Click(object sender, EventArgs e)
        {
            int SelectedRowCount = GridChange.Selection.Count;
            int IdLoaiHoaDon = 0;
            if (SelectedRowCount > 0)
            {
                List<object> fieldValues = GridChange.GetSelectedFieldValues("MaHD", "IdHD");
                int IdHD = 0;
                // Only the IdHD of the last selected row survives this loop, so with several rows
                // selected the last one is edited.
                foreach (object[] values in fieldValues)
                {
                    IdHD = int.Parse(values[1].ToString());
                }
                DataTable tblHoaDon = new HoaDonBLL().SelectInfoByIdHD(IdHD);

                // Reads Rows[0] without a row check. If the invoice was deleted meanwhile, this
                // throws, and nothing in the handler catches it.
                IdLoaiHoaDon = int.Parse(tblHoaDon.Rows[0]["IdLoaiHoaDon"].ToString());
                txtMaHDDialog.Text = tblHoaDon.Rows[0]["MaHD"].ToString();
                cbbCBQLDialog.Text = tblHoaDon.Rows[0]["HoTenCBQL"].ToString();
                txtIdHD.Text = tblHoaDon.Rows[0]["IdHD"].ToString();
                cbbLoaiHoaDonDialog.Text = tblHoaDon.Rows[0]["TenLoaiHoaDon"].ToString().Equals("") ? "-- Xin lựa chọn --" : tblHoaDon.Rows[0]["TenLoaiHoaDon"].ToString();
                // The price list and room lists may still be narrowed by an earlier add in this
                // dialog, so they are filled again for this invoice's type and area first.
                cbbLoaiHoaDonDialog_SelectedIndexChanged(sender, e);
                // Must follow the type handler call, because that handler rebinds the price list
                // and resets it to index 0; setting the text earlier would be lost.
                cbbLoaiBieuGiaHoaDonDialog.Text = tblHoaDon.Rows[0]["TenBG"].ToString().Equals("") ? "-- Xin lựa chọn --" : tblHoaDon.Rows[0]["TenBG"].ToString();
                cbbKhuVucDialog.Text = tblHoaDon.Rows[0]["TenKhuVuc"].ToString().Equals("") ? "-- Xin lựa chọn --" : tblHoaDon.Rows[0]["TenKhuVuc"].ToString();
                // Same order rule as the price list: the area handler rebinds cbbPhongDialog and
                // resets it to index 0, so the room text is set only after it runs.
                cbbKhuVucDialog_SelectedIndexChanged(sender, e);
                cbbPhongDialog.Text = tblHoaDon.Rows[0]["TenPhong"].ToString().Equals("") ? "-- Xin lựa chọn --" : tblHoaDon.Rows[0]["TenPhong"].ToString();
                // Shows the stored price value from SoTen with its unit from DonVi, for example
                // "3000 (kWh)" if those are the values.
                lblDonViDialog.Text = tblHoaDon.Rows[0]["SoTen"].ToString() + " (" + tblHoaDon.Rows[0]["DonVi"].ToString() + ")";
                dateNgayBatDauDialog.Date = Common.ConvertToDate(tblHoaDon.Rows[0]["TgBatDau"].ToString());
                dateNgayKetThucDialog.Date = Common.ConvertToDate(tblHoaDon.Rows[0]["TgKetThuc"].ToString());
                dateNgayTaoHoaDonDialog.Date = Common.ConvertToDate(tblHoaDon.Rows[0]["NgayLapBieu"].ToString());
                dateNgayThuTienDialog.Date = Common.ConvertToDate(tblHoaDon.Rows[0]["NgayThu"].ToString());
                txtGhiChuDialog.Text = tblHoaDon.Rows[0]["GhiChu"].ToString();
                int TrangThai = int.Parse(tblHoaDon.Rows[0]["TrangThai"].ToString());
                // Uses the stored status number directly as the combobox index, so the status
                // items must be listed in the same order as their values, with the item for status
                // n at index n.
                cbbTrangThaiHoaDonDialog.SelectedIndex = TrangThai;

                // Shows the detail panel that matches the invoice type and fills it from the
                // invoice's detail row. This replaces any headcounts the type handler above copied
                // from the room's current data.
                if (IdLoaiHoaDon == 3)
                {
                    pnlHDNoiTruDialog.Visible = true;
                    pnlHDSinhHoatDialog.Visible = false;
                    DataTable tbl = new HDNoiTruBLL().SelectListByIdHD(IdHD);
                    txtSoLuongThucTeDialog.Text = tbl.Rows[0]["SoLuongThucTe"].ToString();
                    txtSoLuongToiDaDialog.Text = tbl.Rows[0]["SoLuongToiDa"].ToString();
                }
                else if (IdLoaiHoaDon == 1 || IdLoaiHoaDon == 2)
                {
                    pnlHDNoiTruDialog.Visible = false;
                    pnlHDSinhHoatDialog.Visible = true;
                    DataTable tbl = new HDSINHHOATBLL().SelectListByIdHD(IdHD);
                    txtChiSoTruocDialog.Text = tbl.Rows[0]["ChiSoTruoc"].ToString();
                    txtChiSoSauDialog.Text = tbl.Rows[0]["ChiSoSau"].ToString();
                    txtHieuSoDialog.Text = tbl.Rows[0]["HieuChiSo"].ToString();
                }
                else
                {
                    pnlHDNoiTruDialog.Visible = false;
                    pnlHDSinhHoatDialog.Visible = false;
                    // Returns before the dialog is shown, so an invoice of an unhandled type
                    // cannot be opened for editing.
                    MessageBox.Show("[KTX] - Loại hóa đơn này chưa được xây dựng, Vui lòng kiểm tra lại");
                    return;
                }

                // Locks every input that affects the amount. bntEditSaveDialog_Click keeps the
                // stored ThanhTien and never recomputes it, so changes to these fields would not
                // reach the total.
                cbbKhuVucDialog.Enabled = false;
                cbbPhongDialog.Enabled = false;
                cbbLoaiBieuGiaHoaDonDialog.Enabled = false;
                cbbLoaiHoaDonDialog.Enabled = false;
                txtSoLuongThucTeDialog.Enabled = false;
                txtSoLuongToiDaDialog.Enabled = false;
                txtChiSoSauDialog.Enabled = false;
                txtChiSoTruocDialog.Enabled = false;
                txtHieuSoDialog.Enabled = false;

                bntEditSaveDialog.Visible = true;
                bntNewSaveDialog.Visible = false;
                txtIdHD.Visible = false;

                // Status 1 also locks the remaining header fields and hides the edit save button,
                // so the dialog only displays the invoice. Otherwise those fields are enabled
                // again.
                if (TrangThai == 1)
                {
                    cbbTrangThaiHoaDonDialog.Enabled = false;
                    txtMaHDDialog.Enabled = false;
                    cbbCBQLDialog.Enabled = false;
                    dateNgayBatDauDialog.Enabled = false;
                    dateNgayKetThucDialog.Enabled = false;
                    bntEditSaveDialog.Visible = false;
                }
                else
                {
                    // A paid invoice opened earlier left these disabled in view state.
                    cbbTrangThaiHoaDonDialog.Enabled = true;
                    txtMaHDDialog.Enabled = true;
                    cbbCBQLDialog.Enabled = true;
                    dateNgayBatDauDialog.Enabled = true;
                    dateNgayKetThucDialog.Enabled = true;
                }
                dialogForm.HeaderText = "Cập nhập thông tin hóa đơn";
                dialogForm.ShowOnPageLoad = true;
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }
        /// <summary>
        /// Resets the dialog for a new invoice: it clears every field, sets combobox text back to
        /// the choose row, and enables the fields that add mode may change.
        /// </summary>
        protected void lkbtAddNew_Click(object sender, EventArgs e)
        {
            cbbTrangThaiHoaDonDialog.Enabled = true;
            txtMaHDDialog.Enabled = true;
            cbbCBQLDialog.Enabled = true;
            dateNgayBatDauDialog.Enabled = true;
            dateNgayKetThucDialog.Enabled = true;
            // Set visible here and hidden again at the end of this method, so the edit save button
            // ends up hidden in add mode.
            bntEditSaveDialog.Visible = true;
            txtMaHDDialog.Text = "";
            cbbCBQLDialog.Text = "-- Xin lựa chọn --";
            txtIdHD.Text = "";
            cbbLoaiHoaDonDialog.Text = "-- Xin lựa chọn --";
            cbbLoaiBieuGiaHoaDonDialog.Text = "-- Xin lựa chọn --";
            cbbKhuVucDialog.Text = "-- Xin lựa chọn --";
            cbbPhongDialog.Text = "-- Xin lựa chọn --";
            lblDonViDialog.Text = "";
            dateNgayBatDauDialog.Text = "";
            dateNgayKetThucDialog.Text = "";
            dateNgayTaoHoaDonDialog.Text = "";
            dateNgayThuTienDialog.Text = "";
            txtGhiChuDialog.Text = "";
            cbbKhuVucDialog.Enabled = true;
            cbbPhongDialog.Enabled = true;
            cbbLoaiBieuGiaHoaDonDialog.Enabled = true;
            cbbLoaiHoaDonDialog.Enabled = true;
            txtSoLuongThucTeDialog.Enabled = true;
            txtSoLuongToiDaDialog.Enabled = true;
            txtChiSoSauDialog.Enabled = true;
            txtChiSoTruocDialog.Enabled = true;
            // The difference field stays disabled in add mode as well; the saved difference is
            // always computed as ChiSoSau minus ChiSoTruoc.
            txtHieuSoDialog.Enabled = false;
            // Both detail panels stay hidden until an invoice type is chosen, which lets
            // cbbLoaiHoaDonDialog_SelectedIndexChanged show the right one.
            pnlHDNoiTruDialog.Visible = false;
            pnlHDSinhHoatDialog.Visible = false;
            bntEditSaveDialog.Visible = false;

            dialogForm.HeaderText = "Thêm mới hóa đơn";
            txtIdHD.Visible = false;
            dialogForm.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Applies the current filter form to the grid.
        /// </summary>
        protected void bntSearch_Click(object sender, EventArgs e)
        {
            OnSearch();
        }

        /// <summary>
        /// The grid is rebound on each page change so the new page is cut from the filtered results
        /// and not from the full list.
        /// </summary>
        protected void GridChange_PageIndexChanged(object sender, EventArgs e)
        {
            OnSearch();
        }

        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valuePageSize = ddlPageSize.SelectedValue;

            if (valuePageSize.Equals("All"))
            {
                // "All" first searches in this request, so RowCount holds the number of results,
                // and uses it as the page size. OnSearch then rebinds with that size.
                OnSearch();
                GridChange.SettingsPager.PageSize = RowCount;
            }
            else
            {
                // Any choice other than "All" must be a numeric string. With "All" and no results,
                // RowCount is 0 and becomes the page size.
                GridChange.SettingsPager.PageSize = int.Parse(valuePageSize);
            }
            OnSearch();
        }

        /// <summary>
        /// Creates an invoice from the dialog. It checks that the code is unused, computes the
        /// total from the chosen price list, inserts the invoice, then inserts the detail row for
        /// its type. Every failure inside is caught and shown as an error message.
        /// </summary>
        protected void bntNewSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                // code dung chung
                string MaHoaDon = txtMaHDDialog.Text;
                // Rejects a code that already belongs to any invoice. The reread after Insert
                // depends on this check, since it finds the new row by code alone.
                DataTable tblKiemTraTrungKhoa = new HoaDonBLL().SelectByMaHD(MaHoaDon);
                if (tblKiemTraTrungKhoa != null && tblKiemTraTrungKhoa.Rows.Count > 0)
                {
                    MessageBox.Show("[KTX] - Mã hóa đơn này đã được sử dụng với một hóa đơn khác");
                    return;
                }

                // A combobox left without a value, or a blank quantity box, makes int.Parse throw;
                // the catch below turns that into an error message.
                int IdCBQL = int.Parse(cbbCBQLDialog.Value.ToString());
                int IdLoaiHoaDon = int.Parse(cbbLoaiHoaDonDialog.Value.ToString());
                int IdBieuGia = int.Parse(cbbLoaiBieuGiaHoaDonDialog.Value.ToString());
                int TrangThai = int.Parse(cbbTrangThaiHoaDonDialog.Value.ToString());
                int IdPhong = int.Parse(cbbPhongDialog.Value.ToString());
                DateTime TgBatDau = dateNgayBatDauDialog.Date;
                DateTime TgKetThuc = dateNgayKetThucDialog.Date;
                DateTime NgayLapBieu = dateNgayTaoHoaDonDialog.Date;
                DateTime? NgayThu = dateNgayThuTienDialog.Date;
                string GhiChu = txtGhiChuDialog.Text;

                // với HĐ nội trú, HĐ sinh hoạt
                // Tính tổng tiền của hóa đơn
                DataTable tblBieuGiaTien = new BieuGiaHoaDonBLL().SelectOnlyByIdBGHD(IdBieuGia);
                // TongTien stays 0 for types other than 1, 2 and 3, and the invoice is still
                // inserted, just without a detail row.
                double TongTien = 0;
                int SoLuongThucTe = 0;
                int SoLuongToiDa = 0;

                double ChiSoTruoc = 0;
                double ChiSoSau = 0;
                double SoLuongPhaiTra = 0;
                // Type 3 is charged on the maximum count and not the actual one: SoLuongToiDa 8
                // with a SoTen of 150000 gives TongTien 1200000.
                if (IdLoaiHoaDon == 3)
                {
                    SoLuongThucTe = int.Parse(txtSoLuongThucTeDialog.Value.ToString());
                    SoLuongToiDa = int.Parse(txtSoLuongToiDaDialog.Value.ToString());
                    TongTien = SoLuongToiDa * double.Parse(tblBieuGiaTien.Rows[0]["SoTen"].ToString());
                }
                else if (IdLoaiHoaDon == 2 || IdLoaiHoaDon == 1)
                {
                    // Types 1 and 2 charge the reading difference: ChiSoTruoc 100 and ChiSoSau 120
                    // give SoLuongPhaiTra 20, and with a SoTen of 3000 that makes TongTien 60000.
                    // The readings are parsed as int, so decimal input fails.
                    ChiSoTruoc = int.Parse(txtChiSoTruocDialog.Value.ToString());
                    ChiSoSau = int.Parse(txtChiSoSauDialog.Value.ToString());
                    SoLuongPhaiTra = ChiSoSau - ChiSoTruoc;
                    TongTien = SoLuongPhaiTra * double.Parse(tblBieuGiaTien.Rows[0]["SoTen"].ToString());
                }
               
                // The collection date picker is ignored on insert: status 1 stamps the current
                // time, and any other status stores no collection date.
                if(TrangThai == 1)
                {
                    NgayThu = DateTime.Now;
                }
                else
                {
                    NgayThu = null;
                }
                // The creation date is always the current time, whatever dateNgayTaoHoaDonDialog
                // holds.
                NgayLapBieu = DateTime.Now;
                // If Insert returns false, nothing is shown and the dialog stays open with its
                // values.
                if (new HoaDonBLL().Insert(MaHoaDon, IdCBQL, IdPhong, TongTien, NgayLapBieu, NgayThu, TgKetThuc, TgBatDau, GhiChu, false, IdBieuGia, TrangThai))
                {
                    // Looks the invoice up again by its code to get the IdHD the store assigned.
                    // The detail row needs that id.
                    tblKiemTraTrungKhoa = new HoaDonBLL().SelectByMaHD(MaHoaDon);
                    int IdHD = int.Parse(tblKiemTraTrungKhoa.Rows[0]["IdHD"].ToString());
                    if (IdLoaiHoaDon == 3)
                    {
                        // The invoice row and its detail row are written by separate calls. If
                        // this call throws, the invoice already inserted remains, and the catch
                        // only shows the message.
                        new HDNoiTruDAL().Insert(IdHD, SoLuongThucTe, SoLuongToiDa);
                    }
                    else if (IdLoaiHoaDon == 2 || IdLoaiHoaDon == 1)
                    {
                        new HDSINHHOATBLL().Insert(ChiSoTruoc, ChiSoSau, SoLuongPhaiTra, IdHD);
                    }
                    // Closes the dialog and refreshes the grid with the current filters before
                    // confirming.
                    dialogForm.ShowOnPageLoad = false;
                    OnSearch();
                    MessageBox.Show("Đã thêm hóa đơn thành công!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] : " + ex.Message);
            }

        }

        /// <summary>
        /// Saves edits to the invoice header and detail readings. The total is not recomputed; it
        /// is copied from the stored row.
        /// </summary>
        protected void bntEditSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                // IdHD comes from the hidden txtIdHD that lkbtEditShow_Click filled. If it is
                // empty, the parse throws and the catch reports it.
                int IdHD = int.Parse(txtIdHD.Text.Trim());

                DataTable tblHoaDon = new HoaDonBLL().SelectInfoByIdHD(IdHD);
                // Stops when the invoice no longer exists, for example after another user deleted
                // it between opening the dialog and saving.
                if (tblHoaDon != null && tblHoaDon.Rows.Count <= 0)
                {
                    MessageBox.Show("[KTX] - Hóa đơn này không còn tồn tại");
                    return;
                }

                string MaHDOld = tblHoaDon.Rows[0]["MaHD"].ToString();
                DataTable tblKiemTraTrungKhoa = new HoaDonBLL().SelectByMaHD(txtMaHDDialog.Text);
                // A code already in use is refused only when it differs from this invoice's own
                // code. Keeping code "HD01" passes; changing it to another invoice's "HD02" is
                // refused.
                if (tblKiemTraTrungKhoa != null && tblKiemTraTrungKhoa.Rows.Count > 0 && !txtMaHDDialog.Text.Equals(MaHDOld))
                {
                    MessageBox.Show("[KTX] - Mã hóa đơn này đã được sử dụng với một hóa đơn khác");
                    return;
                }

                int IdCBQL = int.Parse(cbbCBQLDialog.Value.ToString());
                int IdLoaiHoaDon = int.Parse(cbbLoaiHoaDonDialog.Value.ToString());
                int IdBieuGia = int.Parse(cbbLoaiBieuGiaHoaDonDialog.Value.ToString());
                int TrangThai = int.Parse(cbbTrangThaiHoaDonDialog.Value.ToString());
                int IdPhong = int.Parse(cbbPhongDialog.Value.ToString());
                DateTime TgBatDau = dateNgayBatDauDialog.Date;
                DateTime TgKetThuc = dateNgayKetThucDialog.Date;
                DateTime NgayLapBieu = dateNgayTaoHoaDonDialog.Date;
                DateTime NgayThu = dateNgayThuTienDialog.Date;
                string GhiChu = txtGhiChuDialog.Text;

                // The existing ThanhTien is passed back unchanged, which is why lkbtEditShow_Click
                // locks the readings, counts and price list.
                double TongTien = double.Parse(tblHoaDon.Rows[0]["ThanhTien"].ToString());

                if (new HoaDonBLL().UpdateOnlyByIdHD(txtMaHDDialog.Text, IdCBQL, IdPhong, TongTien, NgayLapBieu, NgayThu, TgKetThuc, TgBatDau, GhiChu, false, IdBieuGia, IdHD, TrangThai))
                {
                    if (IdLoaiHoaDon == 3)
                    {
                        int SoLuongThucTe = int.Parse(txtSoLuongThucTeDialog.Value.ToString());
                        int SoLuongToiDa = int.Parse(txtSoLuongToiDaDialog.Value.ToString());

                        tblHoaDon = new HDNoiTruDAL().SelectListByIdHD(IdHD);
                        // The detail update runs only when a detail row already exists for this
                        // IdHD; an invoice without one is left without one.
                        if (tblHoaDon != null && tblHoaDon.Rows.Count > 0)
                        {
                            new HDNoiTruDAL().UpdateOnlyByIdHDNoiTru(IdHD, SoLuongThucTe, SoLuongToiDa, int.Parse(tblHoaDon.Rows[0]["IdHDNoiTru"].ToString()));
                        }
                    }
                    else if (IdLoaiHoaDon == 2 || IdLoaiHoaDon == 1)
                    {
                        // The readings are parsed as int before being stored as double, and the
                        // difference is recomputed here from the dialog values.
                        double ChiSoTruoc = int.Parse(txtChiSoTruocDialog.Value.ToString());
                        double ChiSoSau = int.Parse(txtChiSoSauDialog.Value.ToString());
                        double SoLuongPhaiTra = ChiSoSau - ChiSoTruoc;

                        tblHoaDon = new HDSINHHOATBLL().SelectListByIdHD(IdHD);
                        if (tblHoaDon != null && tblHoaDon.Rows.Count > 0)
                        {
                            new HDSINHHOATBLL().UpdateOnlyByIdHDSH(ChiSoTruoc, ChiSoSau, SoLuongPhaiTra, IdHD, int.Parse(tblHoaDon.Rows[0]["IdHDSH"].ToString()));
                        }
                    }
                    MessageBox.Show("Đã thêm hóa đơn thành công!");
                    dialogForm.ShowOnPageLoad = false;
                    OnSearch();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
            // Runs after the try block whether the save succeeded, failed or returned early. It
            // hides the add button and the hidden id box.
            bntNewSaveDialog.Visible = false;
            txtIdHD.Visible = false;
        }

        protected void bntCancel_Click(object sender, EventArgs e)
        {
            dialogForm.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Deletes the selected invoice after checking that it still exists, then refreshes the
        /// grid. As in the edit handler, only the last selected row is used.
        /// </summary>
        protected void lbtDeletes_Click(object sender, EventArgs e)
        {
            int SelectedRowCount = GridChange.Selection.Count;
            if (SelectedRowCount > 0)
            {
                List<object> fieldValues = GridChange.GetSelectedFieldValues("MaHD", "IdHD");
                int IdHD = 0;
                foreach (object[] values in fieldValues)
                {
                    IdHD = int.Parse(values[1].ToString());
                }
                // IdHD stays 0 when no selected values came back, and then nothing is deleted and
                // no message is shown.
                if (IdHD > 0)
                {
                    if (new HoaDonBLL().SelectInfoByIdHD(IdHD).Rows.Count <= 0)
                    {
                        MessageBox.Show("[KTX] - Hóa đơn này không còn tồn tại");
                        return;
                    }
                    else
                    {
                        // A false result leaves the grid as it is and shows a retry message.
                        if (new HoaDonBLL().DeleteOnlyByIdHD(IdHD))
                        {
                            OnSearch();
                            MessageBox.Show("[KTX] - Đã xóa dữ liệu thành công");
                        }
                        else
                        {
                            MessageBox.Show("[KTX] - Không thể xóa dữ liệu được, vui lòng quay lại sau");
                            return;
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }
        /// <summary>
        /// Picking a room in the search form selects that room's area. Going back to the choose row
        /// clears the area instead.
        /// </summary>
        protected void cbbPhongSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbPhongSearch.SelectedIndex == 0)
            {
                cbbKhuVucSearch.SelectedIndex = 0;
            }
            else
            {
                DataTable tblPhong = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(cbbPhongSearch.Value.ToString()));

                if (tblPhong.Rows.Count > 0)
                {
                    // Matches area items by their value string against the room's IdKhuVuc. With
                    // no match, the area selection is left unchanged.
                    for (int i = 0, j = cbbKhuVucSearch.Items.Count; i < j; i++)
                    {
                        if (cbbKhuVucSearch.Items[i].Value.ToString().Equals(tblPhong.Rows[0]["IdKhuVuc"].ToString()))
                            cbbKhuVucSearch.SelectedIndex = i;
                    }
                }
            }
        }
        /// <summary>
        /// Narrows the search room list to the chosen area, or restores all rooms for the choose
        /// row. Either way the room selection goes back to index 0.
        /// </summary>
        protected void cbbKhuVucSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tblPhong = null;
            if (cbbKhuVucSearch.SelectedIndex > 0)
            {
                tblPhong = new PHONGBLL().SelectListByIdKhuVuc(int.Parse(cbbKhuVucSearch.Value.ToString()));
                tblPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", tblPhong);
                cbbPhongSearch.DataSource = tblPhong;
                cbbPhongSearch.ValueField = "IdPhong";
                cbbPhongSearch.TextField = "TenPhong";
                cbbPhongSearch.SelectedIndex = 0;
                cbbPhongSearch.DataBind();
            }
            else
            {
                tblPhong = new PHONGBLL().SelectAll();
                tblPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", tblPhong);
                cbbPhongSearch.DataSource = tblPhong;
                cbbPhongSearch.ValueField = "IdPhong";
                cbbPhongSearch.TextField = "TenPhong";
                cbbPhongSearch.SelectedIndex = 0;
                cbbPhongSearch.DataBind();
            }
        }
        /// <summary>
        /// The dialog version of the area filter. lkbtEditShow_Click also calls it, so the room
        /// list it binds is the one the edited invoice's room name is matched against.
        /// </summary>
        protected void cbbKhuVucDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tblPhong = null;
            if (cbbKhuVucDialog.SelectedIndex > 0)
            {
                tblPhong = new PHONGBLL().SelectListByIdKhuVuc(int.Parse(cbbKhuVucDialog.Value.ToString()));
                tblPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", tblPhong);
                cbbPhongDialog.DataSource = tblPhong;
                cbbPhongDialog.ValueField = "IdPhong";
                cbbPhongDialog.TextField = "TenPhong";
                cbbPhongDialog.SelectedIndex = 0;
                cbbPhongDialog.DataBind();
            }
            else
            {
                tblPhong = new PHONGBLL().SelectAll();
                tblPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", tblPhong);
                cbbPhongDialog.DataSource = tblPhong;
                cbbPhongDialog.ValueField = "IdPhong";
                cbbPhongDialog.TextField = "TenPhong";
                cbbPhongDialog.SelectedIndex = 0;
                cbbPhongDialog.DataBind();
            }
        }
        /// <summary>
        /// Syncs the dialog area to the chosen room and, for type 3, copies the room's headcounts
        /// and price list name. The choose row clears the area, the counts and the price list.
        /// </summary>
        protected void cbbPhongDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbPhongDialog.SelectedIndex == 0)
            {
                cbbKhuVucDialog.SelectedIndex = 0;
                txtSoLuongThucTeDialog.Text = "";
                txtSoLuongToiDaDialog.Text = "";
                cbbLoaiBieuGiaHoaDonDialog.SelectedIndex = 0;
            }
            else
            {
                DataTable tblPhong = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(cbbPhongDialog.Value.ToString()));
                if (tblPhong.Rows.Count > 0)
                {
                    for (int i = 0, j = cbbKhuVucDialog.Items.Count; i < j; i++)
                    {
                        if (cbbKhuVucDialog.Items[i].Value.ToString().Equals(tblPhong.Rows[0]["IdKhuVuc"].ToString()))
                            cbbKhuVucDialog.SelectedIndex = i;
                    }
                }
                // cbbLoaiHoaDonDialog must hold a numeric value here; with no value, the parse
                // throws inside this handler, which has no catch.
                if (int.Parse(cbbLoaiHoaDonDialog.Value.ToString()).Equals(3))
                {
                    // Finds the room's data by its display name and uses only the first row
                    // returned.
                    DataTable tbl = new PHONGBLL().SelectInfoWhere(cbbPhongDialog.Text, "", 0, 0, -1);
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        txtSoLuongThucTeDialog.Text = tbl.Rows[0]["TongSV"].ToString();
                        txtSoLuongToiDaDialog.Text = tbl.Rows[0]["SoLuongToiDa"].ToString();
                        cbbLoaiBieuGiaHoaDonDialog.Text = tbl.Rows[0]["TenBG"].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Picking a price list in the search form selects the invoice type it belongs to; the
        /// choose row resets the type.
        /// </summary>
        protected void cbbLoaiBieuGiaHoaDonSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbLoaiBieuGiaHoaDonSearch.SelectedIndex == 0)
            {
                cbbLoaiHoaDonSearch.SelectedIndex = 0;
            }
            else
            {
                DataTable tblLoaiBieuGia = new BieuGiaHoaDonBLL().SelectOnlyByIdBGHD(int.Parse(cbbLoaiBieuGiaHoaDonSearch.Value.ToString()));
                if (tblLoaiBieuGia.Rows.Count > 0)
                {
                    for (int i = 0, j = cbbLoaiHoaDonSearch.Items.Count; i < j; i++)
                    {
                        if (cbbLoaiHoaDonSearch.Items[i].Value.ToString().Equals(tblLoaiBieuGia.Rows[0]["IdLoaiHoaDon"].ToString()))
                            cbbLoaiHoaDonSearch.SelectedIndex = i;
                    }
                }
            }
        }
        /// <summary>
        /// Narrows the search price lists to the chosen invoice type, or restores all of them for
        /// the choose row. The price list selection goes back to index 0.
        /// </summary>
        protected void cbbLoaiHoaDonSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tblBieuGiaHoaDon = null;
            if (cbbLoaiHoaDonSearch.SelectedIndex > 0)
            {
                tblBieuGiaHoaDon = new BieuGiaHoaDonBLL().SelectListByIdLoaiBieuGia(int.Parse(cbbLoaiHoaDonSearch.Value.ToString()));
                tblBieuGiaHoaDon = Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", tblBieuGiaHoaDon);
                cbbLoaiBieuGiaHoaDonSearch.DataSource = tblBieuGiaHoaDon;
                cbbLoaiBieuGiaHoaDonSearch.ValueField = "IdBGHD";
                cbbLoaiBieuGiaHoaDonSearch.TextField = "TenBG";
                cbbLoaiBieuGiaHoaDonSearch.SelectedIndex = 0;
                cbbLoaiBieuGiaHoaDonSearch.DataBind();
            }
            else
            {
                tblBieuGiaHoaDon = new BieuGiaHoaDonBLL().SelectAll();
                tblBieuGiaHoaDon = Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", tblBieuGiaHoaDon);
                cbbLoaiBieuGiaHoaDonSearch.DataSource = tblBieuGiaHoaDon;
                cbbLoaiBieuGiaHoaDonSearch.ValueField = "IdBGHD";
                cbbLoaiBieuGiaHoaDonSearch.TextField = "TenBG";
                cbbLoaiBieuGiaHoaDonSearch.SelectedIndex = 0;
                cbbLoaiBieuGiaHoaDonSearch.DataBind();
            }
        }
        /// <summary>
        /// Narrows the dialog price lists to the chosen type, then shows the detail panel for that
        /// type. For type 3 it also prefills counts and price list from the room already chosen.
        /// </summary>
        protected void cbbLoaiHoaDonDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable tblBieuGiaHoaDon = null;
            if (cbbLoaiHoaDonDialog.SelectedIndex > 0)
            {
                tblBieuGiaHoaDon = new BieuGiaHoaDonBLL().SelectListByIdLoaiBieuGia(int.Parse(cbbLoaiHoaDonDialog.Value.ToString()));
                tblBieuGiaHoaDon = Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", tblBieuGiaHoaDon);
                cbbLoaiBieuGiaHoaDonDialog.DataSource = tblBieuGiaHoaDon;
                cbbLoaiBieuGiaHoaDonDialog.ValueField = "IdBGHD";
                cbbLoaiBieuGiaHoaDonDialog.TextField = "TenBG";
                cbbLoaiBieuGiaHoaDonDialog.SelectedIndex = 0;
                cbbLoaiBieuGiaHoaDonDialog.DataBind();
            }
            else
            {
                tblBieuGiaHoaDon = new BieuGiaHoaDonBLL().SelectAll();
                tblBieuGiaHoaDon = Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", tblBieuGiaHoaDon);
                cbbLoaiBieuGiaHoaDonDialog.DataSource = tblBieuGiaHoaDon;
                cbbLoaiBieuGiaHoaDonDialog.ValueField = "IdBGHD";
                cbbLoaiBieuGiaHoaDonDialog.TextField = "TenBG";
                cbbLoaiBieuGiaHoaDonDialog.SelectedIndex = 0;
                cbbLoaiBieuGiaHoaDonDialog.DataBind();
            }
            // Compares the value as a string, so it relies on the type ids being stored as plain
            // digits such as "3".
            if (cbbLoaiHoaDonDialog.Value.ToString().Equals("3"))
            {
                pnlHDNoiTruDialog.Visible = true;
                pnlHDSinhHoatDialog.Visible = false;
                DataTable tbl = new PHONGBLL().SelectInfoWhere(cbbPhongDialog.Text, "", 0, 0, -1);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    txtSoLuongThucTeDialog.Text = tbl.Rows[0]["TongSV"].ToString();
                    txtSoLuongToiDaDialog.Text = tbl.Rows[0]["SoLuongToiDa"].ToString();
                    cbbLoaiBieuGiaHoaDonDialog.Text = tbl.Rows[0]["TenBG"].ToString();
                }
            }
            else if (cbbLoaiHoaDonDialog.Value.ToString().Equals("1") || cbbLoaiHoaDonDialog.Value.ToString().Equals("2"))
            {
                pnlHDNoiTruDialog.Visible = false;
                pnlHDSinhHoatDialog.Visible = true;
            }
            else
            {
                pnlHDNoiTruDialog.Visible = false;
                pnlHDSinhHoatDialog.Visible = false;
            }
        }
        /// <summary>
        /// Picking a dialog price list selects its invoice type and shows the matching detail
        /// panel. The choose row resets the type to index 0, which hides both panels.
        /// </summary>
        protected void cbbLoaiBieuGiaHoaDonDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbLoaiBieuGiaHoaDonDialog.SelectedIndex == 0)
            {
                cbbLoaiHoaDonDialog.SelectedIndex = 0;
            }
            else
            {
                DataTable tblLoaiBieuGia = new BieuGiaHoaDonBLL().SelectOnlyByIdBGHD(int.Parse(cbbLoaiBieuGiaHoaDonDialog.Value.ToString()));
                if (tblLoaiBieuGia.Rows.Count > 0)
                {
                    for (int i = 0, j = cbbLoaiHoaDonDialog.Items.Count; i < j; i++)
                    {
                        if (cbbLoaiHoaDonDialog.Items[i].Value.ToString().Equals(tblLoaiBieuGia.Rows[0]["IdLoaiHoaDon"].ToString()))
                            cbbLoaiHoaDonDialog.SelectedIndex = i;
                    }
                }
            }
            // Reads SelectedItem after the sync above, so the panel always follows the type just
            // selected and not the type before the change.
            if (cbbLoaiHoaDonDialog.SelectedItem.Value.ToString().Equals("3"))
            {
                pnlHDNoiTruDialog.Visible = true;
                pnlHDSinhHoatDialog.Visible = false;
            }
            else if (cbbLoaiHoaDonDialog.SelectedItem.Value.ToString().Equals("1") || cbbLoaiHoaDonDialog.SelectedItem.Value.ToString().Equals("2"))
            {
                pnlHDNoiTruDialog.Visible = false;
                pnlHDSinhHoatDialog.Visible = true;
            }
            else
            {
                pnlHDNoiTruDialog.Visible = false;
                pnlHDSinhHoatDialog.Visible = false;
            }
        }

        protected void cbbTrangThaiHoaDonDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion
    }
}
