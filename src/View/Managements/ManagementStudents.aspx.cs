/*
 * Code-behind for a DevExpress page that lists SINHVIENBLL records in GridChange, filters them
 * from a set of search controls, and adds, edits or deletes one record through the dialogForm
 * popup. The first request binds the grid in LoadData and fills paired search and dialog combo
 * boxes in LoadCombobox. Later postbacks rebind only through OnSearch, which reads every search
 * control, so the paging, page-size, save and delete handlers all call it to refresh the grid.
 * Edit and delete act on the first selected grid row. Saving an edit or an add can also write
 * NhatKyNoiTruBLL entries when the status id moves to or from 1 or the Phong changes. The
 * KhuVuc/Phong and Khoa/Lop combo pairs keep each other in step through their SelectedIndexChanged
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web.ASPxEditors;
using StudentHostel.BusinessLogicLayer;
using StudentHostel.DataObjectLayer;
using per.forever.project.studenthostel.Commom;
using studenthostel.per.forever.project.studenthostel.Commom;

namespace studenthostel.View.Managements
{
    public partial class ManagementStudents : System.Web.UI.Page
    {
        # region Khoi tạo

        /// <summary>
        /// Logger used only by the catch block in LoadData, which records the full exception before
        /// showing its message.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(KhuVucBLL));
        /// <summary>
        /// Row count of the latest LoadData or OnSearch result, which the page-size handler uses to
        /// put all rows on one page. It starts at 0 on every request, because each request gets a
        /// new page instance.
        /// </summary>
        int RowCount = 0;

        # endregion

        # region Sự kiện

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request. On postbacks the combo boxes are not
            // refilled here, and only handlers that call OnSearch rebind the grid.
            if (!IsPostBack)
            {
                LoadData();
                LoadCombobox();
            }
        }

        # endregion

        #region Phương thức

        /// <summary>
        /// Binds the unfiltered SelectInfo result to GridChange and records its row count. Unlike
        /// OnSearch, it catches any exception, logs it and shows it in a message box, and the grid
        /// is then left unbound.
        /// </summary>
        public void LoadData()
        {
            try
            {
                DataTable dt = new SINHVIENBLL().SelectInfo();
                RowCount = dt.Rows.Count;
                GridChange.DataSource = dt;
                GridChange.DataBind();
            }
            catch (Exception ex)
            {
                log.Error("[Error] : " + ex);
                MessageBox.Show("[Error] - " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the current values of all search controls, so every handler that
        /// rebinds after a postback keeps the user's filters. There is no try/catch here: a parse
        /// failure or a data-layer exception reaches the calling handler.
        /// </summary>
        public void OnSearch()
        {
            string MaSV = txtMaSVSearch.Text;
            string HoTen = txtHoTenSearch.Text;
            string cmnd = txtCMNDSearch.Text;
            string email = txtEmailSearch.Text;
            string sdt = txtSDTSearch.Text;
            // The gender combo and every id combo go through Value.ToString() and int.Parse. A
            // combo with no selected value throws here, and so does one whose value is not
            // numeric.
            int GioiTinh = int.Parse(cbbGioiTinhSearch.Value.ToString());
            // The Tinh, DanToc and TonGiao combos use their name column as the value field, so the
            // search receives names for these, not ids.
            string Tinh = cbbTinhSearch.Value.ToString();
            string QuocTich = "";
            string DanToc = cbbDanTocSearch.Value.ToString();
            string TonGiao = cbbTonGiaoSearch.Value.ToString();
            // The date filter is passed as the editor's raw text, not as a parsed DateTime.
            string NgayDangKy = dtChosseInputDateSearch.Text;
            int IdLoaiSinhVien = int.Parse(cbbLoaiSinhVienSearch.Value.ToString());
            int IdPhong = int.Parse(cbbPhongSearch.Value.ToString());
            int IdKhuVuc = int.Parse(cbbKhuVucSearch.Value.ToString());
            int IdLop = int.Parse(cbbLopSearch.Value.ToString());
            int IdKhoa = int.Parse(cbbKhoaSearch.Value.ToString());

            // Sixteen filters are passed by position, so their order must match the parameter
            // order of SINHVIENBLL.OnSearch.
            DataTable dt = new SINHVIENBLL().OnSearch(MaSV, HoTen, cmnd, email, sdt, GioiTinh, Tinh, QuocTich, DanToc, TonGiao,
                NgayDangKy, IdLoaiSinhVien, IdPhong, IdKhuVuc, IdLop, IdKhoa);
            RowCount = dt.Rows.Count;
            GridChange.DataSource = dt;
            // Clears any row selection, so after each search the edit and delete handlers, which
            // need Selection.Count > 0, require the user to pick a row again.
            GridChange.Selection.CancelSelection();
            GridChange.DataBind();
        }

        # endregion

        # region Dialog thao tác
        
        protected void bntCancelDialog__Click(object sender, EventArgs e)
        {
            // Closes the popup without saving. The dialog fields keep their values until the next
            // add or edit fills them.
            dialogForm.ShowOnPageLoad = false;
        }

        # endregion

        #region Loading dữ liệu đỗ vào comboBox

        /// <summary>
        /// Loads each lookup table once and binds the same DataTable to both the search combo and
        /// its dialog counterpart. Each table first goes through Common.DataTableAddRowChoose with
        /// the value column, the text column and a sort expression, and the cascade handlers below
        /// treat index 0 as no choice. DanToc, TonGiao and Tinh use their name column as the value.
        /// The other lists use their id column, which OnSearch and the save handlers parse as int.
        /// </summary>
        public void LoadCombobox()
        {
            #region Dân tộc

            DataTable dtDanToc = new DanTocBLL().SelectAll();
            dtDanToc = Common.DataTableAddRowChoose("TenDanToc", "TenDanToc", "IdDanToc ASC", dtDanToc);
            cbbDanTocSearch.DataSource = dtDanToc;
            cbbDanTocSearch.ValueField = "TenDanToc";
            cbbDanTocSearch.TextField = "TenDanToc";
            // The DanToc combos get prompt text instead of a selected index. The edit handler
            // later writes either the stored name or this same prompt text into Text.
            cbbDanTocSearch.Text = "-- Xin lựa chọn --";
            
            cbbDanTocSearch.DataBind();

            cbbDanTocDialog.DataSource = dtDanToc;
            cbbDanTocDialog.ValueField = "TenDanToc";
            cbbDanTocDialog.TextField = "TenDanToc";
            cbbDanTocDialog.Text = "-- Xin lựa chọn --";
            cbbDanTocDialog.DataBind();

            #endregion


            #region Tôn giáo

            DataTable dtTonGiao = new TonGiaoBLL().SelectAll();
            dtTonGiao = Common.DataTableAddRowChoose("TenTonGiao", "TenTonGiao", "IdTonGiao ASC", dtTonGiao);
            cbbTonGiaoSearch.DataSource = dtTonGiao;
            cbbTonGiaoSearch.ValueField = "TenTonGiao";
            cbbTonGiaoSearch.TextField = "TenTonGiao";
            cbbTonGiaoSearch.Text = "-- Xin lựa chọn --";
            cbbTonGiaoSearch.DataBind();

            cbbTonGiaoDialog.DataSource = dtTonGiao;
            cbbTonGiaoDialog.ValueField = "TenTonGiao";
            cbbTonGiaoDialog.TextField = "TenTonGiao";
            cbbTonGiaoDialog.Text = "-- Xin lựa chọn --";
            cbbTonGiaoDialog.DataBind();

            #endregion


            #region Loại sinh viên

            // The list holds the rows returned by SelectListByLoaiTrangThai(1). Its IdTrangThai
            // values are what the save handlers compare with 1 when deciding whether to write
            // NhatKyNoiTru entries.
            DataTable dtLoaiSinhVien = new TrangThaiBLL().SelectListByLoaiTrangThai(1);
            dtLoaiSinhVien = Common.DataTableAddRowChoose("IdTrangThai", "TenTrangThai", "IdTrangThai ASC", dtLoaiSinhVien);
            cbbLoaiSinhVienSearch.DataSource = dtLoaiSinhVien;
            cbbLoaiSinhVienSearch.ValueField = "IdTrangThai";
            cbbLoaiSinhVienSearch.TextField = "TenTrangThai";
            cbbLoaiSinhVienSearch.SelectedIndex = 0;
            cbbLoaiSinhVienSearch.DataBind();

            cbbLoaiSinhVienDialog.DataSource = dtLoaiSinhVien;
            cbbLoaiSinhVienDialog.ValueField = "IdTrangThai";
            cbbLoaiSinhVienDialog.TextField = "TenTrangThai";
            cbbLoaiSinhVienDialog.SelectedIndex = 0;
            cbbLoaiSinhVienDialog.DataBind();

            #endregion


            #region Lop

            // The dialog Lop list starts unfiltered. cbbKhoaDialog_SelectedIndexChanged later
            // replaces it with the rows for the chosen Khoa.
            DataTable dtLop = new LopBLL().SelectAll();
            dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
            cbbLopSearch.DataSource = dtLop;
            cbbLopSearch.ValueField = "IdLop";
            cbbLopSearch.TextField = "TenLop";
            cbbLopSearch.SelectedIndex = 0;
            cbbLopSearch.DataBind();

            cbbLopDialog.DataSource = dtLop;
            cbbLopDialog.ValueField = "IdLop";
            cbbLopDialog.TextField = "TenLop";
            cbbLopDialog.SelectedIndex = 0;
            cbbLopDialog.DataBind();

            #endregion


            #region Khoa

            DataTable dtKhoa = new KhoaBLL().SelectAll();
            dtKhoa = Common.DataTableAddRowChoose("IdKhoa", "TenKhoa", "IdKhoa ASC", dtKhoa);
            cbbKhoaSearch.DataSource = dtKhoa;
            cbbKhoaSearch.ValueField = "IdKhoa";
            cbbKhoaSearch.TextField = "TenKhoa";
            cbbKhoaSearch.SelectedIndex = 0;
            cbbKhoaSearch.DataBind();

            cbbKhoaDialog.DataSource = dtKhoa;
            cbbKhoaDialog.ValueField = "IdKhoa";
            cbbKhoaDialog.TextField = "TenKhoa";
            cbbKhoaDialog.SelectedIndex = 0;
            cbbKhoaDialog.DataBind();

            #endregion


            #region Tỉnh

            DataTable dtTinh = new TinhBLL().SelectAll();
            dtTinh = Common.DataTableAddRowChoose("TenTinh", "TenTinh", "IdTinh ASC", dtTinh);
            cbbTinhSearch.DataSource = dtTinh;
            cbbTinhSearch.ValueField = "TenTinh";
            cbbTinhSearch.TextField = "TenTinh";
            cbbTinhSearch.SelectedIndex = 0;
            cbbTinhSearch.DataBind();

            cbbTinhDialog.DataSource = dtTinh;
            cbbTinhDialog.ValueField = "TenTinh";
            cbbTinhDialog.TextField = "TenTinh";
            // Unlike cbbTinhSearch, which starts at index 0, the dialog Tinh combo gets only the
            // prompt text, like the DanToc and TonGiao dialog combos.
            cbbTinhDialog.Text = "-- Xin lựa chọn --";
            cbbTinhDialog.DataBind();

            #endregion


            #region Phong

            // Both Phong combos start with every row. The KhuVuc SelectedIndexChanged handlers
            // narrow them to one KhuVuc or restore the full list.
            DataTable dtPhong = new PHONGBLL().SelectAll();

            dtPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", dtPhong);
            cbbPhongSearch.DataSource = dtPhong;
            cbbPhongSearch.ValueField = "IdPhong";
            cbbPhongSearch.TextField = "TenPhong";
            cbbPhongSearch.SelectedIndex = 0;
            cbbPhongSearch.DataBind();

            cbbPhongDialog.DataSource = dtPhong;
            cbbPhongDialog.ValueField = "IdPhong";
            cbbPhongDialog.TextField = "TenPhong";
            cbbPhongDialog.SelectedIndex = 0;
            cbbPhongDialog.DataBind();

            #endregion


            #region Khu vuc

            // KhuVuc combos use ids as values. The Phong handlers find the matching KhuVuc item by
            // comparing these values, as strings, with a Phong row's IdKhuVuc.
            DataTable dtKhuVuc = new KhuVucBLL().SelectAll();
            dtKhuVuc = Common.DataTableAddRowChoose("IdKhuVuc", "TenKhuVuc", "IdKhuVuc ASC", dtKhuVuc);
            cbbKhuVucSearch.DataSource = dtKhuVuc;
            cbbKhuVucSearch.ValueField = "IdKhuVuc";
            cbbKhuVucSearch.TextField = "TenKhuVuc";
            cbbKhuVucSearch.SelectedIndex = 0;
            cbbKhuVucSearch.DataBind();

            cbbKhuVucDialog.DataSource = dtKhuVuc;
            cbbKhuVucDialog.ValueField = "IdKhuVuc";
            cbbKhuVucDialog.TextField = "TenKhuVuc";
            cbbKhuVucDialog.SelectedIndex = 0;
            cbbKhuVucDialog.DataBind();

            #endregion
        }

        #endregion


        #region Control xử lý sự kiện

        /// <summary>
        /// Opens the dialog in edit mode for the first selected grid row. The record is queried
        /// again by its MaSV, and its fields, status, NhatKyNoiTru start date, KhuVuc/Phong and
        /// Khoa/Lop pairs and lookup texts are copied into the dialog before it is shown.
        /// </summary>
        protected void lkbtEditShow_Click(object sender, EventArgs e)
        {
            if (GridChange.Selection.Count > 0)
            {
                List<Object> values = GridChange.GetSelectedFieldValues
                    ("MaSV", "IdSV");
                string maSV = "";
                // GetSelectedFieldValues gives one object[] per selected row, in the order of the
                // requested fields. The loop takes MaSV from the first row and stops, so any other
                // selected rows are ignored.
                foreach (object[] row in values)
                {
                    maSV = row[0].ToString();
                    break;
                }

                // Every dialog field comes from this single fresh row, not from the grid values.
                DataTable dt = new SINHVIENBLL().SelectOnlyByMaSV(maSV);
                string str = "";
                DateTime dtTime = new DateTime();

                txtIdSV.Text = dt.Rows[0]["IdSV"].ToString();
                txtMaSVDialog.Text = dt.Rows[0]["MaSV"].ToString();
                txtCMNDDialog.Text = dt.Rows[0]["CMND"].ToString();
                txtHoTenDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["HoTen"].ToString() : "";

                // NgaySinh is read as a string and converted by Common.ConvertToDate before it
                // goes into the date editor.
                dtTime = Common.ConvertToDate(dt.Rows.Count > 0 ? dt.Rows[0]["NgaySinh"].ToString() : "");
                txtNgaySinhDialog.Date = dtTime;

                txtEmailDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Email"].ToString() : "";
                cbbGioiTinhDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["GioiTinh"].ToString() : "0";
                txtSDTDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["SDT"].ToString() : "0";
                txtThanNhanDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["ThanNhan"].ToString() : "";
                txtSDTGiaDinhDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["SDTGiaDinh"].ToString() : "0";

                // When the stored status id is 1, the start date comes from the first NhatKyNoiTru
                // row, in returned order, whose NoiTru column parses as true. Otherwise the date
                // editor keeps whatever value it last held.
                int IdTrangThai = int.Parse(dt.Rows[0]["IdTrangThai"].ToString());
                cbbLoaiSinhVienDialog.Value = IdTrangThai;
                if (IdTrangThai == 1)
                {
                    DataTable dtNhatKyNoiTru = new NhatKyNoiTruBLL().SelectListByIdSV(int.Parse(dt.Rows[0]["IdSV"].ToString()));
                    for (int i = 0, len = dtNhatKyNoiTru.Rows.Count; i < len; i++)
                    {
                        // bool.Parse accepts only True or False text, so a null or empty NoiTru
                        // value throws here.
                        if (bool.Parse(dtNhatKyNoiTru.Rows[i]["NoiTru"].ToString()))
                        {
                            dtTime = Common.ConvertToDate(dtNhatKyNoiTru.Rows[i]["NgayVao"].ToString());
                            dtChosseInputDateDialog.Date = dtTime;
                            break;
                        }
                    }
                }

                str = dt.Rows[0]["IdPhong"].ToString();
                // An empty IdPhong, or the literal text Null, maps to 0 instead of reaching
                // int.Parse. IdKhuVuc below is handled the same way.
                int idPhong = !(str.Equals("") || str.Equals("Null")) ? int.Parse(str) : 0;

                str = dt.Rows[0]["IdKhuVuc"].ToString();
                int idKhuVuc = !(str.Equals("") || str.Equals("Null")) ? int.Parse(str) : 0;
                cbbKhuVucDialog.Value = idKhuVuc;
                // The room and class lists may still be narrowed by an earlier add in this dialog,
                // so they are filled again for this student's area and faculty first.
                cbbKhuVucDialog_SelectedIndexChanged(sender, e);
                // The Phong value is set only after the KhuVuc handler has rebuilt the Phong list
                // and reset it to index 0. Setting it before that call would be overwritten.
                cbbPhongDialog.Value = idPhong;

                cbbDanTocDialog.Text = !dt.Rows[0]["DanToc"].ToString().Equals("") ? dt.Rows[0]["DanToc"].ToString() : "-- Xin lựa chọn --";
                cbbTonGiaoDialog.Text = !dt.Rows[0]["TonGiao"].ToString().Equals("") ? dt.Rows[0]["TonGiao"].ToString() : "-- Xin lựa chọn --";
                cbbKhoaDialog.Text = !dt.Rows[0]["TenKhoa"].ToString().Equals("") ? dt.Rows[0]["TenKhoa"].ToString() : "-- Xin lựa chọn --";
                // Rebuilds the Lop list for the Khoa now in the combo, or lists every row if its
                // index is still 0, and resets it to index 0. That is why TenLop is written on the
                // next line, after the rebuild.
                cbbKhoaDialog_SelectedIndexChanged(sender, e);
                cbbLopDialog.Text = !dt.Rows[0]["TenLop"].ToString().Equals("") ? dt.Rows[0]["TenLop"].ToString() : "-- Xin lựa chọn --";

                txtQueQuanChiTietDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["QueQuanChiTiet"].ToString() : "";
                cbbTinhDialog.Text = !dt.Rows[0]["Tinh"].ToString().Equals("") ? dt.Rows[0]["Tinh"].ToString() : "-- Xin lựa chọn --";
                txtGhiChuDialog.Text = dt.Rows.Count > 0 ? dt.Rows[0]["GhiChu"].ToString() : "";

                // Edit mode shows only the edit-save button. txtIdSV stays hidden but keeps the
                // IdSV that bntEditSaveDialog_Click parses.
                bntEditSaveDialog.Visible = true;
                bntAddSaveDialog.Visible = false;
                txtIdSV.Visible = false;

                dialogForm.HeaderText = "Cập nhập thông tin sinh viên";
                dialogForm.ShowOnPageLoad = true;
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }

        /// <summary>
        /// Clears every dialog text field, selects index 0 in each dialog combo, and opens the
        /// dialog in add mode. The NhatKyNoiTru date editor is set to now and disabled, and
        /// bntNewSaveDialog_Click reads that editor for any entry it inserts.
        /// </summary>
        protected void lkbtAddNew_Click(object sender, EventArgs e)
        {
            txtMaSVDialog.Text = "";
            txtIdSV.Text = "";
            txtCMNDDialog.Text = "";
            txtHoTenDialog.Text = "";
            txtNgaySinhDialog.Text = "";
            txtEmailDialog.Text = "";
            cbbGioiTinhDialog.SelectedIndex = 0;
            txtSDTDialog.Text = "";
            txtThanNhanDialog.Text = "";
            txtSDTGiaDinhDialog.Text = "";
           
            dtChosseInputDateDialog.Date = DateTime.Now;
            
            cbbLoaiSinhVienDialog.SelectedIndex = 0;
            cbbPhongDialog.SelectedIndex = 0;
            cbbKhuVucDialog.SelectedIndex = 0;
            cbbDanTocDialog.SelectedIndex = 0;
            cbbTonGiaoDialog.SelectedIndex = 0;
            cbbLopDialog.SelectedIndex = 0;
            cbbKhoaDialog.SelectedIndex = 0;

            txtQueQuanChiTietDialog.Text = "";
            cbbTinhDialog.SelectedIndex = 0;
            txtGhiChuDialog.Text = "";

            bntEditSaveDialog.Visible = false;
            bntAddSaveDialog.Visible = true;

            dtChosseInputDateDialog.Enabled = false;
            txtIdSV.Visible = false;
            dialogForm.HeaderText = "Thêm mới sinh viên";
            dialogForm.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Sets the grid page size from the drop-down: a number is parsed directly, and All uses
        /// the row count of a fresh search. For example, if the filters match 37 rows, the first
        /// OnSearch sets RowCount to 37, the page size becomes 37, and the second OnSearch shows
        /// all 37 rows on one page.
        /// </summary>
        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ddl = ddlPageSize.SelectedValue;
            if (ddl.Equals("All"))
            {
                // RowCount is not kept across postbacks, so the search runs first in this request.
                OnSearch();
                GridChange.SettingsPager.PageSize = RowCount;
            }
            else
            {
                GridChange.SettingsPager.PageSize = int.Parse(ddl);
            }
            // Rebinds in both branches, so the grid shows the new page size with the current
            // filters.
            OnSearch();
        }

        protected void GridChange_PageIndexChanged(object sender, EventArgs e)
        {
            // Rebinds with the current filters on every page change, because an ASP.NET control's
            // DataSource is not kept between requests.
            OnSearch();
        }

        /// <summary>
        /// Saves the dialog in edit mode. It rejects the change if another record already uses one
        /// of the four checked fields. Otherwise it updates the record and then, comparing the
        /// stored status and Phong with the new ones, closes and/or inserts NhatKyNoiTru entries.
        /// The failure message appears only when neither the duplicate message nor a successful
        /// update has set done. Exceptions, including parse failures, are caught and shown.
        /// </summary>
        protected void bntEditSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                bool check = false;
                bool done = false;

                string maSV = txtMaSVDialog.Text;
                // Requires txtIdSV to hold the IdSV written by lkbtEditShow_Click, otherwise
                // int.Parse throws into the catch below.
                int idSV = int.Parse(txtIdSV.Text);
                string hoTen = txtHoTenDialog.Text;
                string cmnd = txtCMNDDialog.Text;
                DateTime ngaySinh = txtNgaySinhDialog.Date;
                string email = txtEmailDialog.Text;
                string sdt = txtSDTDialog.Text; 
                int gioiTinh = int.Parse(cbbGioiTinhDialog.Value.ToString());
                string thanNhan = txtThanNhanDialog.Text;
                string sdtGiaDinh = txtSDTGiaDinhDialog.Text;
                string tinh = cbbTinhDialog.Value.ToString();
                string tonGiao = cbbTonGiaoDialog.Value.ToString();
                string danToc = cbbDanTocDialog.Value.ToString();
                DateTime ngayVaoNoiTru = dtChosseInputDateDialog.Date;
                int idLoaiSV = int.Parse(cbbLoaiSinhVienDialog.Value.ToString());
                int idPhong = int.Parse(cbbPhongDialog.Value.ToString());
                int idKhuVuc = int.Parse(cbbKhuVucDialog.Value.ToString());
                int idLop = int.Parse(cbbLopDialog.Value.ToString());
                int idKhoa = int.Parse(cbbKhoaDialog.Value.ToString());
                string queQuanChiTiet = txtQueQuanChiTietDialog.Text;
                string ghiChu = txtGhiChuDialog.Text;

                // Each of the four fields is compared with the stored row: an unchanged value is
                // replaced by an empty string, and a changed one is passed as entered, so the
                // lookup never receives the record's own current value. For example, changing only
                // Email passes CMND, MaSV and SDT as empty strings along with the new Email.
                string CMND = ""; string MaSV = ""; string Email = ""; string SDT = "";
                DataTable dt_SV = new SINHVIENBLL().SelectOnlyByIdSV(idSV);
                CMND = dt_SV.Rows[0]["CMND"] != null && dt_SV.Rows[0]["CMND"].ToString().Equals(cmnd) ? "" : cmnd;
                MaSV = dt_SV.Rows[0]["MaSV"] != null && dt_SV.Rows[0]["MaSV"].ToString().Equals(maSV) ? "" : maSV;
                Email = dt_SV.Rows[0]["Email"] != null && dt_SV.Rows[0]["Email"].ToString().Equals(email) ? "" : email;
                SDT = dt_SV.Rows[0]["SDT"] != null && dt_SV.Rows[0]["SDT"].ToString().Equals(sdt) ? "" : sdt;

                // SelectByValidates is called on SINHVIENDAL directly, with the arguments in the
                // order CMND, Email, MaSV, SDT. This differs from the order of SelectByValidate in
                // the add handler.
                check = (new SINHVIENDAL().SelectByValidates(CMND, Email, MaSV, SDT).Rows.Count > 0);
                if (check)
                {
                    done = true;
                    MessageBox.Show("[KTX] - Đã có 1 trong 4 trường dữ liệu {Mã sinh viên, CMND, Email, Số điện thoại} được được sử dụng với thông tin của sinh viên khác");
                }
                else
                {
                    if (dt_SV.Rows.Count > 0)
                    {
                        // The stored status and IdPhong are read before the update, because the
                        // NhatKyNoiTru logic below compares them with the dialog's new values. An
                        // empty stored IdPhong counts as 0.
                        int IdTrangThai = int.Parse(dt_SV.Rows[0]["IdTrangThai"].ToString());
                        int IdPhongDangO = int.Parse(dt_SV.Rows[0]["IdPhong"].ToString().Equals("") ? "0" : dt_SV.Rows[0]["IdPhong"].ToString());

                        // UpdateOnlyByIdSV returns true on success and check holds its negation,
                        // so the block below runs only after a successful update. The fixed text
                        // Việt Nam and false are passed in place of dialog values.
                        check = !(new SINHVIENBLL().UpdateOnlyByIdSV(maSV, ngaySinh, hoTen, cmnd,
                            email, thanNhan, sdtGiaDinh, sdt, gioiTinh == 1, tinh, queQuanChiTiet, "Việt Nam", danToc, tonGiao,
                            idLoaiSV, false, ghiChu, idLop, idSV, idPhong));

                        #region Update nhatKyNoiTruss

                        if (!check)
                        {
                            MessageBox.Show("[KTX] - Đã sửa dữ liệu thành công");

                            // The record is read back by the saved MaSV to get the IdSV used for
                            // any NhatKyNoiTru entry inserted below.
                            DataTable dt = new SINHVIENBLL().SelectOnlyByMaSV(maSV);
                            int idSinhVien = int.Parse(dt.Rows[0]["IdSV"].ToString());
                            // chi insert khi chọn trạng thái thay đổi
                            check = (IdTrangThai == 1);

                            // Stored status 1: the NhatKyNoiTru rows for this IdSV and the old
                            // IdPhong are looked up, and the first one is used. If one exists, the
                            // new status is still 1 and the Phong changed, that entry is closed
                            // with the current time and a new entry is inserted for the new Phong.
                            // If one exists and the new status is not 1, it is only closed.
                            // Example: stored status 1 in Phong 5, saved as status 1 in Phong 7,
                            // updates the Phong 5 entry by its MaNhatKy and inserts a Phong 7
                            // entry dated from dtChosseInputDateDialog.
                            if (check)
                            {
                                DataTable dt_NhatKyNoiTru = new NhatKyNoiTruBLL().SelectListByIdSVAndIdPhong(idSV, IdPhongDangO);
                                check = (dt_NhatKyNoiTru.Rows.Count > 0 && idLoaiSV == 1) && IdPhongDangO != idPhong;
                                if (check)
                                {
                                    new NhatKyNoiTruBLL().UpdateOnlyByMaNhatKy(idSV, IdPhongDangO, DateTime.Parse(dt_NhatKyNoiTru.Rows[0]["NgayVao"].ToString()),
                                "Chuyển phòng", DateTime.Now, false, "Cán bộ quản lý chuyển phòng",
                                int.Parse(dt_NhatKyNoiTru.Rows[0]["MaNhatKy"].ToString()));
                                    new NhatKyNoiTruBLL().Insert(idSinhVien, idPhong, ngayVaoNoiTru,
                                        "Chuyển vào", true, "Null");
                                }
                                else
                                {
                                    check = (dt_NhatKyNoiTru.Rows.Count > 0) && idLoaiSV != 1;
                                    if (check)
                                    {
                                        new NhatKyNoiTruBLL().UpdateOnlyByMaNhatKy(idSV, IdPhongDangO, DateTime.Parse(dt_NhatKyNoiTru.Rows[0]["NgayVao"].ToString()),
                                "Chuyển trạng thái ra khỏi nội trú", DateTime.Now, false, "Cán bộ quản lý xử lý",
                                int.Parse(dt_NhatKyNoiTru.Rows[0]["MaNhatKy"].ToString()));
                                    }
                                }
                            }
                            else
                            {
                                // Stored status other than 1: an entry is inserted only when the
                                // new status is 1. Any other change writes no NhatKyNoiTru row.
                                check = (idLoaiSV == 1);
                                if (check)
                                {
                                    new NhatKyNoiTruBLL().Insert(idSinhVien, idPhong, ngayVaoNoiTru,
                                        "Chuyển vào", true, "Null");
                                }
                            }

                        #endregion

                            // The grid is refreshed with the current filters and the dialog closed
                            // only after a successful update.
                            OnSearch();
                            dialogForm.ShowOnPageLoad = false;

                            done = true;
                        }
                    }
                }
                if (!done)
                {
                    MessageBox.Show("[KTX] - Không sửa dữ liệu được");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }

            // Runs after both success and failure, keeping the add-save button hidden in this edit
            // dialog.
            bntAddSaveDialog.Visible = false;
        }

        /// <summary>
        /// Saves the dialog in add mode. It rejects the input when SelectByValidate finds any row
        /// for the given MaSV, CMND, Email or SDT. Otherwise it inserts the record with a key from
        /// MD5HashGenerator.GenerateKey(maSV), reads the new IdSV back through SelectOnlyByMaSVs,
        /// and, when the chosen status id is 1, inserts a NhatKyNoiTru entry for the chosen Phong
        /// and the date editor's value.
        /// </summary>
        protected void bntNewSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                string maSV = txtMaSVDialog.Text;
                string hoTen = txtHoTenDialog.Text;
                string cmnd = txtCMNDDialog.Text;
                DateTime ngaySinh = txtNgaySinhDialog.Date;
                string email = txtEmailDialog.Text;
                string sdt = txtSDTDialog.Text; 
                int gioiTinh = int.Parse(cbbGioiTinhDialog.Value.ToString());
                string thanNhan = txtThanNhanDialog.Text;
                string sdtGiaDinh = txtSDTGiaDinhDialog.Text;
                string tinh = cbbTinhDialog.Value.ToString();
                string tonGiao = cbbTonGiaoDialog.Value.ToString();
                string danToc = cbbDanTocDialog.Value.ToString();
                DateTime ngayVaoNoiTru = dtChosseInputDateDialog.Date;
                int idLoaiSV = int.Parse(cbbLoaiSinhVienDialog.Value.ToString());
                int idPhong = int.Parse(cbbPhongDialog.Value.ToString());
                int idKhuVuc = int.Parse(cbbKhuVucDialog.Value.ToString());
                int idLop = int.Parse(cbbLopDialog.Value.ToString());
                int idKhoa = int.Parse(cbbKhoaDialog.Value.ToString());
                string queQuanChiTiet = txtQueQuanChiTietDialog.Text;
                string ghiChu = txtGhiChuDialog.Text;

                DataTable dt = new SINHVIENBLL().SelectByValidate(maSV, cmnd, email, sdt);
                if (dt.Rows.Count>0)
                {
                    MessageBox.Show("[KTX] - Đã có 1 trong 4 trường dữ liệu {Mã sinh viên, CMND, Email, Số điện thoại} được được sử dụng");
                }
                else
                {
                    // Insert returns true on success and check holds its negation. The same Việt
                    // Nam text and false flag are passed as in the edit save.
                    bool check = !(new SINHVIENBLL().Insert(maSV, ngaySinh, hoTen, cmnd,
                        email, thanNhan, sdtGiaDinh, sdt, gioiTinh == 1, tinh, queQuanChiTiet, "Việt Nam", danToc, tonGiao,
                        MD5HashGenerator.GenerateKey(maSV), idLoaiSV, false, ghiChu, idLop, idPhong));

                    if (!check)
                    {
                        // If the read-back finds no row after a successful insert, an error
                        // message is shown and the grid is neither rebound nor the dialog closed.
                        DataTable dt_SV = new SINHVIENBLL().SelectOnlyByMaSVs(maSV);
                        check = (dt_SV.Rows.Count > 0);
                        if (check)
                        {
                            int idSinhVien = int.Parse(dt_SV.Rows[0]["IdSV"].ToString());
                            if (idLoaiSV == 1) new NhatKyNoiTruBLL().Insert(idSinhVien, idPhong, ngayVaoNoiTru,
                                "Chuyển vào", true, "Null");

                            OnSearch();
                            dialogForm.ShowOnPageLoad = false;

                            MessageBox.Show("[KTX] - Đã thêm dữ liệu thành công");
                        }
                        else
                        {
                            MessageBox.Show("[KTX] - Có lỗi xảy ra trong quá trình lưu trữ thông tin");
                        }
                    }
                    else
                    {
                        MessageBox.Show("[KTX] - Không thêm dữ liệu được");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }

            // Runs after both success and failure, keeping the edit-save button hidden in this add
            // dialog.
            bntEditSaveDialog.Visible = false;
        }

        /// <summary>
        /// Deletes the first selected record, but only when it has no NhatKyNoiTru rows and no
        /// KYLUATSVBLL rows, and each refusal shows its own message. A false result from
        /// DeleteOnlyByIdSV is reported as a blocked delete and leaves the grid as it was.
        /// </summary>
        protected void lbtDeletes_Click(object sender, EventArgs e)
        {
            if (GridChange.Selection.Count > 0)
            {
                List<Object> values = GridChange.GetSelectedFieldValues
                    ("IdSV", "MaSV");
                int idSV = 0;
                foreach (object[] row in values)
                {
                    // IdSV is requested first, so row[0] is the id of the first selected row.
                    idSV = int.Parse(row[0].ToString());
                    break;
                }

                // A zero or negative id skips every check and shows no message.
                if (idSV > 0)
                {
                    // Any NhatKyNoiTru row for the id blocks the delete, whether or not its NoiTru
                    // flag is set.
                    DataTable dt = new NhatKyNoiTruBLL().SelectListByIdSV(idSV);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("[KTX] - Sinh viên này từng nội trú, không thể xóa dữ liệu sinh viên này được");
                    }
                    else
                    {
                        dt = new KYLUATSVBLL().SelectListByIdSV(idSV);
                        if (dt.Rows.Count>0)
                        {
                            MessageBox.Show("[KTX] - Sinh viên này từng vi phạm kỷ luật, cần lưu lại thông tin vi phạm nên không thể xóa dữ liệu sinh viên này được");
                        }
                        else
                        {
                            if (new SINHVIENBLL().DeleteOnlyByIdSV(idSV))
                            {
                                OnSearch();

                                MessageBox.Show("[KTX] - Đã xóa dữ liệu thành công");
                            }
                            else
                            {
                                MessageBox.Show("[KTX] - Không thể xóa dữ liệu được, do có bản ghi tham chiếu đến");
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }

        protected void bntSearch_Click(object sender, EventArgs e)
        {
            OnSearch();
        }

        # region combobox

        /// <summary>
        /// Rebuilds the dialog Phong list. With a KhuVuc selected (index above 0), it loads only
        /// that KhuVuc's rows from SelectListByIdKhuVuc; at index 0 it loads every row. Either way
        /// the list is reset to index 0. lkbtEditShow_Click calls this directly, so any Phong value
        /// must be set after it returns.
        /// </summary>
        protected void cbbKhuVucDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtPhong = null;
            if (cbbKhuVucDialog.SelectedIndex > 0)
            {
                dtPhong = new PHONGBLL().SelectListByIdKhuVuc(int.Parse(cbbKhuVucDialog.Value.ToString()));
                dtPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", dtPhong);
                cbbPhongDialog.DataSource = dtPhong;
                cbbPhongDialog.ValueField = "IdPhong";
                cbbPhongDialog.TextField = "TenPhong";
                cbbPhongDialog.SelectedIndex = 0;
                cbbPhongDialog.DataBind();
            }
            else
            {
                dtPhong = new PHONGBLL().SelectAll();
                dtPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", dtPhong);
                cbbPhongDialog.DataSource = dtPhong;
                cbbPhongDialog.ValueField = "IdPhong";
                cbbPhongDialog.TextField = "TenPhong";
                cbbPhongDialog.SelectedIndex = 0;
                cbbPhongDialog.DataBind();
            }
        }

        /// <summary>
        /// Same pattern for the dialog Lop list, keyed by the selected Khoa. The edit handler calls
        /// it before writing TenLop into the Lop combo.
        /// </summary>
        protected void cbbKhoaDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtLop = null;
            if (cbbKhoaDialog.SelectedIndex > 0)
            {
                dtLop = new LopBLL().SelectListByIdKhoa(int.Parse(cbbKhoaDialog.Value.ToString()));
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLopDialog.DataSource = dtLop;
                cbbLopDialog.ValueField = "IdLop";
                cbbLopDialog.TextField = "TenLop";
                cbbLopDialog.SelectedIndex = 0;
                cbbLopDialog.DataBind();
            }
            else
            {
                dtLop = new LopBLL().SelectAll();
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLopDialog.DataSource = dtLop;
                cbbLopDialog.ValueField = "IdLop";
                cbbLopDialog.TextField = "TenLop";
                cbbLopDialog.SelectedIndex = 0;
                cbbLopDialog.DataBind();
            }
        }

        /// <summary>
        /// Search-side copy of the KhuVuc handler. It narrows cbbPhongSearch to the chosen KhuVuc
        /// or restores every row, and resets it to index 0 either way, so any earlier Phong filter
        /// is dropped.
        /// </summary>
        protected void cbbKhuVucSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtPhong = null;
            if (cbbKhuVucSearch.SelectedIndex > 0)
            {
                dtPhong = new PHONGBLL().SelectListByIdKhuVuc(int.Parse(cbbKhuVucSearch.Value.ToString()));
                dtPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", dtPhong);
                cbbPhongSearch.DataSource = dtPhong;
                cbbPhongSearch.ValueField = "IdPhong";
                cbbPhongSearch.TextField = "TenPhong";
                cbbPhongSearch.SelectedIndex = 0;
                cbbPhongSearch.DataBind();
            }
            else
            {
                dtPhong = new PHONGBLL().SelectAll();
                dtPhong = Common.DataTableAddRowChoose("IdPhong", "TenPhong", "IdPhong ASC", dtPhong);
                cbbPhongSearch.DataSource = dtPhong;
                cbbPhongSearch.ValueField = "IdPhong";
                cbbPhongSearch.TextField = "TenPhong";
                cbbPhongSearch.SelectedIndex = 0;
                cbbPhongSearch.DataBind();
            }
        }

        /// <summary>
        /// Search-side copy of the Khoa handler for cbbLopSearch, which also resets the Lop filter
        /// to index 0.
        /// </summary>
        protected void cbbKhoaSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtLop = null;
            if (cbbKhoaSearch.SelectedIndex > 0)
            {
                dtLop = new LopBLL().SelectListByIdKhoa(int.Parse(cbbKhoaSearch.Value.ToString()));
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLopSearch.DataSource = dtLop;
                cbbLopSearch.ValueField = "IdLop";
                cbbLopSearch.TextField = "TenLop";
                cbbLopSearch.SelectedIndex = 0;
                cbbLopSearch.DataBind();
            }
            else
            {
                dtLop = new LopBLL().SelectAll();
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLopSearch.DataSource = dtLop;
                cbbLopSearch.ValueField = "IdLop";
                cbbLopSearch.TextField = "TenLop";
                cbbLopSearch.SelectedIndex = 0;
                cbbLopSearch.DataBind();
            }
        }


        /// <summary>
        /// Reverse link: choosing a Phong selects the KhuVuc item whose value string equals that
        /// Phong's IdKhuVuc, found by a linear scan, and choosing index 0 resets KhuVuc to index 0.
        /// If the Phong row or a matching item is missing, KhuVuc stays as it was. The Phong list
        /// itself is not rebuilt here.
        /// </summary>
        protected void cbbPhongDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbbPhongDialog.SelectedIndex == 0)
            {
                cbbKhuVucDialog.SelectedIndex = 0;
            }
            else
            {
                DataTable dt = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(cbbPhongDialog.Value.ToString()));

                if(dt.Rows.Count>0)
                {
                    for (int i = 0, len = cbbKhuVucDialog.Items.Count; i < len; i++)
                    {
                        if(cbbKhuVucDialog.Items[i].Value.ToString().Equals(dt.Rows[0]["IdKhuVuc"].ToString()))
                        {
                            cbbKhuVucDialog.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same reverse link from Lop to Khoa: the Khoa item whose value matches the Lop's IdKhoa
        /// is selected, and index 0 resets Khoa to index 0.
        /// </summary>
        protected void cbbLopDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbbLopDialog.SelectedIndex == 0)
            {
                cbbKhoaDialog.SelectedIndex = 0;
            }
            else
            {
                DataTable dt = new LopBLL().SelectOnlyByIdLop(int.Parse(cbbLopDialog.Value.ToString()));
                if(dt.Rows.Count>0)
                {
                    for (int i = 0, len = cbbKhoaDialog.Items.Count; i < len; i++)
                    {
                        if(cbbKhoaDialog.Items[i].Value.ToString().Equals(dt.Rows[0]["IdKhoa"].ToString()))
                        {
                            cbbKhoaDialog.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Search-side Lop-to-Khoa link. It only moves the Khoa selection and does not refilter
        /// cbbLopSearch.
        /// </summary>
        protected void cbbLopSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbbLopSearch.SelectedIndex == 0)
            {
                cbbKhoaSearch.SelectedIndex = 0;
            }
            else
            {
                DataTable dt = new LopBLL().SelectOnlyByIdLop(int.Parse(cbbLopSearch.Value.ToString()));
                if(dt.Rows.Count>0)
                {
                    for (int i = 0, len = cbbKhoaSearch.Items.Count; i < len; i++)
                    {
                        if(cbbKhoaSearch.Items[i].Value.ToString().Equals(dt.Rows[0]["IdKhoa"].ToString()))
                        {
                            cbbKhoaSearch.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            
        }


        /// <summary>
        /// Search-side Phong-to-KhuVuc link. Values are compared as strings, so the combo's id
        /// values match the DataRow text: for example, a Phong with IdKhuVuc 3 selects the item
        /// whose Value.ToString() is 3.
        /// </summary>
        protected void cbbPhongSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbbPhongSearch.SelectedIndex == 0)
            {
                cbbKhuVucSearch.SelectedIndex = 0;
            }
            else
            {
                DataTable dt = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(cbbPhongSearch.Value.ToString()));
                
                if(dt.Rows.Count>0)
                {
                    for (int i = 0, len = cbbKhuVucSearch.Items.Count; i < len; i++)
                    {
                        if(cbbKhuVucSearch.Items[i].Value.ToString().Equals(dt.Rows[0]["IdKhuVuc"].ToString()))
                        {
                            cbbKhuVucSearch.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        # endregion

        # endregion
    }
}
