/*
 * Runs a room-management page. On the first load it binds the room grid and fills the area and
 * tariff combo boxes. Each postback handler reads the grid selection or the dialog fields, calls
 * the business and data-access classes, and rebinds what changed. OnSearch is the shared refresh
 * path: adding, editing, deleting, paging and page-size changes all end by re-running the search
 * with the current filters. Two popups do the work: dialogForm creates and edits a room, and
 * dialogFormSV lists a room's students and adds or removes them. The selected room id is carried
 * between requests in the hidden text boxes lblIdPhongDialog and lblIdPhongDialogSV, not in
 * fields, and every outcome is reported through MessageBox.Show.
 */
using per.forever.project.studenthostel.Commom;
using StudentHostel.BusinessLogicLayer;
using StudentHostel.DataAccessLayer;
using StudentHostel.DataObjectLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace studenthostel.View.Managements
{
    public partial class ManagementRoom : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the row count of the last room query bound to GridChange in this request.
        /// Page_Load and OnSearch set it, and only the page-size handler reads it. A new page
        /// instance serves each request, so it starts at 0 on every postback.
        /// </summary>
        private int RowCount;

        /// <summary>
        /// Does its work only on the first request. Postbacks skip it, so handlers that change room
        /// data rebind the grid themselves through OnSearch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Passes empty name and capacity text, 0 for area and tariff, and -1 for room
                // kind, in the same parameter order OnSearch uses for its five filters.
                DataTable dt = new PHONGBLL().SelectInfoWhere("",  "", 0, 0, -1);
                RowCount = dt.Rows.Count;
                GridChange.DataSource = dt;
                GridChange.DataBind();
                // Each of these two calls fills both a search combo and a dialog combo and selects
                // index 0 in each.
                SelectAllKhuVuc();
                SelectAllBieuGia();
            }
        }

        /// <summary>
        /// Clearing ShowOnPageLoad keeps the popup from being rendered open in this response.
        /// </summary>
        protected void bntCancelDialog__Click(object sender, EventArgs e)
        {
            dialogForm.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Queries the area list twice, once for the search combo and once for the dialog combo.
        /// Each table goes through DataTableAddRowChoose with IdKhuVuc as value and TenKhuVuc as
        /// text. When a query returns null, that combo gets only the placeholder text and no items.
        /// </summary>
        public void SelectAllKhuVuc()
        {
            KhuVucBLL bll = new KhuVucBLL();
            DataTable dataTable = bll.SelectAll();
            if (dataTable != null)
            {
                cbbTenKhuVucSearch.DataSource = studenthostel.per.forever.project.studenthostel.Commom.Common.DataTableAddRowChoose("IdKhuVuc", "TenKhuVuc", "IdKhuVuc ASC", dataTable);
                cbbTenKhuVucSearch.ValueField = "IdKhuVuc";
                cbbTenKhuVucSearch.TextField = "TenKhuVuc";
                cbbTenKhuVucSearch.SelectedIndex = 0;
                cbbTenKhuVucSearch.DataBind();
            }
            else
            {
                cbbTenKhuVucSearch.Text = "-- Xin lựa chọn --";
            }

            // A second SelectAll call supplies the dialog combo's table, so the two combos are not
            // bound to the same DataTable object.
            DataTable dataTableDialog = bll.SelectAll();
            if (dataTableDialog != null)
            {
                cbbTenKhuVucDialog.DataSource = studenthostel.per.forever.project.studenthostel.Commom.Common.DataTableAddRowChoose("IdKhuVuc", "TenKhuVuc", "IdKhuVuc ASC", dataTableDialog);
                cbbTenKhuVucDialog.ValueField = "IdKhuVuc";
                cbbTenKhuVucDialog.TextField = "TenKhuVuc";
                cbbTenKhuVucDialog.SelectedIndex = 0;
                cbbTenKhuVucDialog.DataBind();
            }
            else
            {
                cbbTenKhuVucDialog.Text = "-- Xin lựa chọn --";
            }
        }

        /// <summary>
        /// Follows the same pattern as SelectAllKhuVuc for the tariff list returned by
        /// SelectListByIdLoaiBieuGia(3), with IdBGHD as value and TenBG as text, for the search and
        /// dialog room-type combos.
        /// </summary>
        public void SelectAllBieuGia()
        {
            BieuGiaHoaDonBLL bll = new BieuGiaHoaDonBLL();
            DataTable dataTable = bll.SelectListByIdLoaiBieuGia(3);
            if (dataTable != null)
            {
                // Here the result of DataTableAddRowChoose is stored back into dataTable before
                // binding, while the other three combos bind the call result directly; the combo
                // ends up with the same data either way.
                dataTable = studenthostel.per.forever.project.studenthostel.Commom.Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", dataTable);
                cbbLoaiPhongSearch.DataSource = dataTable;
                cbbLoaiPhongSearch.ValueField = "IdBGHD";
                cbbLoaiPhongSearch.TextField = "TenBG";
                cbbLoaiPhongSearch.SelectedIndex = 0;
                cbbLoaiPhongSearch.DataBind();
            }
            else
            {
                cbbLoaiPhongSearch.Text = "-- Xin lựa chọn --";
            }

            DataTable dataTableDialog = bll.SelectListByIdLoaiBieuGia(3);
            if (dataTableDialog != null)
            {
                cbbLoaiPhongDialog.DataSource = studenthostel.per.forever.project.studenthostel.Commom.Common.DataTableAddRowChoose("IdBGHD", "TenBG", "IdBGHD ASC", dataTableDialog);
                cbbLoaiPhongDialog.ValueField = "IdBGHD";
                cbbLoaiPhongDialog.TextField = "TenBG";
                cbbLoaiPhongDialog.SelectedIndex = 0;
                cbbLoaiPhongDialog.DataBind();
            }
            else
            {
                cbbLoaiPhongDialog.Text = "-- Xin lựa chọn --";
            }
        }

        protected void bntAddDialog_Click(object sender, EventArgs e)
        {
        }

        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is either "All" or an integer string for int.Parse. Any other
            // value throws here, because this handler has no try block.
            string pageSize = ddlPageSize.SelectedValue;
            if (pageSize.Equals("All"))
            {
                // "All" sets the page size to the row count of a search. RowCount is an instance
                // field and is not kept across postbacks, so the search runs first in this request.
                OnSearch();
                // Example: a search that returns 37 rows sets the page size to 37, so every
                // matching room shows on one page.
                GridChange.SettingsPager.PageSize = RowCount;
            }
            else
            {
                GridChange.SettingsPager.PageSize = int.Parse(pageSize);
            }
            // Rebinds with the new page size. In the "All" case the room query therefore runs
            // twice in one request.
            OnSearch();
        }

        /// <summary>
        /// Copies the first selected room into the edit dialog, switches the dialog to the
        /// edit-save button and opens it. Only one row is used because the loop breaks after the
        /// first. The combos are set by Text, so they show the names read from the grid.
        /// </summary>
        protected void lkbtEditShow_Click(object sender, EventArgs e)
        {
            int rowSelect = GridChange.Selection.Count;
            if (rowSelect > 0)
            {
                // The field order fixes the array indexes: 0 IdPhong, 1 TenPhong, 2 TenKhuVuc, 3
                // SoLuongToiDa, 4 TenBG, 5 TongSV, 6 LoaiPhong. Each object[] row holds the values
                // in that order.
                List<object> getSelectedFieldValues = GridChange.GetSelectedFieldValues("IdPhong", "TenPhong", "TenKhuVuc", "SoLuongToiDa", "TenBG", "TongSV", "LoaiPhong");
                foreach (object[] row in getSelectedFieldValues)
                {
                    this.lblIdPhongDialog.Text = row[0].ToString();
                    this.txtTenPhongDialog.Text = row[1].ToString();
                    this.cbbTenKhuVucDialog.Text = row[2].ToString();
                    this.txtSoLuongToiDaDialog.Text = row[3].ToString();
                    this.cbbLoaiPhongDialog.Text = row[4].ToString();
                    this.cbbKieuPhongDialog.Text = row[6].ToString();
                    break;
                }
                // Reads the id back from the hidden text box that the loop just filled.
                int idPhong = int.Parse(lblIdPhongDialog.Text);
                this.bntNewSaveDialog.Visible = false;
                this.bntEditSaveDialog.Visible = true;
                this.lblIdPhongDialog.Visible = false;
                dialogForm.ShowOnPageLoad = true;
                // The room-kind combo is locked while SINHVIENBLL reports any student in the room,
                // so the kind can only be changed for an empty room.
                if (new SINHVIENBLL().SelectListByIdPhong(idPhong).Rows.Count > 0)
                {
                    cbbKieuPhongDialog.Enabled = false;
                }
                else
                {
                    cbbKieuPhongDialog.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }

        /// <summary>
        /// Resets the dialog for a new room. It selects index 0 in the combos, clears the text
        /// boxes, hides the student count, its caption and the student-list button, and shows only
        /// the new-save button.
        /// </summary>
        protected void lkbtAddNew_Click(object sender, EventArgs e)
        {
            // Re-enabling is needed because lkbtEditShow_Click may have disabled this combo for an
            // occupied room in an earlier request.
            this.cbbKieuPhongDialog.Enabled = true;
            this.cbbTenKhuVucDialog.SelectedIndex = 0;
            this.cbbLoaiPhongDialog.SelectedIndex = 0;
            this.cbbKieuPhongDialog.SelectedIndex = 0;
            this.txtSoLuongToiDaDialog.Text = "";
            this.txtTenPhongDialog.Text = "";
            this.txtSoSVNoiTruDialog.Visible = false;
            this.ASPxLabel4.Visible = false;
            this.bntNewSaveDialog.Visible = true;
            this.bntEditSaveDialog.Visible = false;
            this.bntShowListSV.Visible = false;
            this.lblIdPhongDialog.Visible = false;
            this.dialogForm.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Opens the student dialog for the first selected room. It copies that row into the dialog
        /// labels, then binds two sources: the lookup of candidate students and grvListSinhVien
        /// with the students already in the room. Any exception is shown as an error message.
        /// </summary>
        protected void lkbtListSVShow_Click(object sender, EventArgs e)
        {
            try
            {
                int rowSelect = GridChange.Selection.Count;
                if (rowSelect > 0)
                {
                    List<object> getSelectedFieldValues = GridChange.GetSelectedFieldValues("IdPhong", "TenPhong", "TenKhuVuc", "SoLuongToiDa", "TenBG", "TongSV", "LoaiPhong");
                    if (getSelectedFieldValues.Count > 0)
                    {
                        this.lblIdPhongDialogSV.Visible = false;
                        this.dialogFormSV.ShowOnPageLoad = true;
                        foreach (object[] row in getSelectedFieldValues)
                        {
                            this.lblIdPhongDialogSV.Text = row[0].ToString();
                            this.lblTenPhongDialogSV.Text = row[1].ToString();
                            this.lblTenKhuVucDialogSV.Text = row[2].ToString();
                            this.lblSoLuongToiDaDialogSV.Text = row[3].ToString();
                            this.lblLoaiPhongDialogSV.Text = row[4].ToString();
                            this.lblSoSVNoiTruDialogSV.Text = row[5].ToString();
                            this.lblKieuPhongDialogSV.Text = row[6].ToString();
                            break;
                        }
                        // Maps the room-kind text to a gender code: "Nam" gives "1", "Nữ" gives
                        // "0", and any other text gives "-1". The next line parses it and passes
                        // it with the room id to SelectListNotPhong. Example: a room of kind "Nữ"
                        // gives 0.
                        string gioiTinh = this.lblKieuPhongDialogSV.Text.Equals("Nam") ? "1" : this.lblKieuPhongDialogSV.Text.Equals("Nữ") ? "0" : "-1";
                        DataTable dataTable = new SINHVIENBLL().SelectListNotPhong(int.Parse(this.lblIdPhongDialogSV.Text), int.Parse(gioiTinh));
                        this.GridLookupDialogSV.DataSource = dataTable;
                        this.GridLookupDialogSV.DataBind();
                        // The in-room list comes straight from PHONGDAL.SelectListByIdPhong. The
                        // add and remove handlers use the same call to refresh this grid.
                        DataTable sinhVienInRoomDataTable = new PHONGDAL().SelectListByIdPhong(int.Parse(this.lblIdPhongDialogSV.Text));
                        this.grvListSinhVien.DataSource = sinhVienInRoomDataTable;
                        this.grvListSinhVien.DataBind();
                    }
                    else
                    {
                        MessageBox.Show("[KTX] - Chưa có dòng dữ liệu nào được chọn hoặc có lỗi nghiêm trọng xảy ra");
                    }
                }
                else
                {
                    MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the page index of the sending grid onto GridChange, and OnSearch then rebinds
        /// from a fresh search with the current filters. If the sender is not a grid, the handler
        /// does nothing.
        /// </summary>
        protected void GridChange_PageIndexChanged(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxGridView.ASPxGridView gridView = sender as DevExpress.Web.ASPxGridView.ASPxGridView;
            if (gridView == null)
                return;

            int pageIndex = gridView.PageIndex;
            GridChange.PageIndex = pageIndex;

            OnSearch();
        }

        /// <summary>
        /// Takes the name and capacity filters as trimmed text and parses the area, tariff and kind
        /// filters from the combos' Value with int.Parse. A null Value or an unparsable one throws,
        /// and the catch block shows and logs the error. In that case the grid keeps its previous
        /// binding and RowCount keeps its previous value.
        /// </summary>
        private void OnSearch()
        {
            try
            {
                string tenPhongSearch = this.txtTenPhongSearch.Text.Trim();
                string soLuongToiDaSearch = this.txtSoLuongToiDaSearch.Text.Trim();
                int idKhuVucSearch = int.Parse(this.cbbTenKhuVucSearch.Value.ToString());
                int idBGHDSearch = int.Parse(this.cbbLoaiPhongSearch.Value.ToString());
                int kieuPhongSearch = int.Parse(this.cbbKieuPhongSearch.Value.ToString());

                DataTable dataTable = new PHONGBLL().SelectInfoWhere(tenPhongSearch, soLuongToiDaSearch, idKhuVucSearch, idBGHDSearch, kieuPhongSearch);
                // RowCount is set here so that the page-size handler can read it after calling
                // this method in the same request.
                RowCount = dataTable.Rows.Count;
                GridChange.DataSource = dataTable;
                GridChange.DataBind();
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
                log.Error("[Error] - : " + ex.Message);
            }
        }

        protected void bntSearch_Click(object sender, EventArgs e)
        {
            OnSearch();
        }

        /// <summary>
        /// Removes the first selected student from the room in the student dialog. It checks again
        /// that the room and the student still exist, then reads the student's open log entries and
        /// updates the student record. Only if that update succeeds does it close a log entry and
        /// refresh the list and the count.
        /// </summary>
        protected void bntDeleteSVDialogSV_Click(object sender, EventArgs e)
        {
            int row = this.grvListSinhVien.Selection.Count;
            int idSV = 0;
            if (row > 0)
            {
                try
                {
                    List<object> getSelectedFieldValues = this.grvListSinhVien.GetSelectedFieldValues("IdSV");
                    if (getSelectedFieldValues.Count > 0)
                    {
                        // Only the first selected IdSV is used. If nothing is returned, idSV stays
                        // 0 and the "no row selected" message is shown.
                        idSV = int.Parse(getSelectedFieldValues[0].ToString());
                    }

                    if (idSV > 0)
                    {
                        DataTable phongDataTable = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(this.lblIdPhongDialogSV.Text));
                        // Only a non-null table with zero rows counts as a missing room; a null
                        // table goes to the else branch. The student check below follows the same
                        // rule.
                        if (phongDataTable != null && phongDataTable.Rows.Count <= 0)
                        {
                            MessageBox.Show("[KTX] - Phòng này không còn tồn tại trong CSDL");
                        }
                        else
                        {
                            DataTable sinhVienDataTable = new SINHVIENBLL().SelectOnlyByIdSV(idSV);
                            if (sinhVienDataTable != null && sinhVienDataTable.Rows.Count <= 0)
                            {
                                MessageBox.Show("[KTX] - Sinh viên này không còn tồn tại trong CSDL");
                            }
                            else
                            {
                                idSV = int.Parse(sinhVienDataTable.Rows[0]["IdSV"].ToString());
                                int idPhongInHostel = int.Parse(lblIdPhongDialogSV.Text);
                                // The first row of the student's open log entries is the one
                                // that gets closed below.
                                DataTable dataTableNhatKy = new NhatKyNoiTruDAL().SelectNoiTruByIdSV(idSV);
                                bool noiTru = false;
                                DateTime ngayRaHostel = DateTime.Now;
                                String ghiChuNhatKy = "Cán bộ quản lý tự xóa khỏi danh sách";
                                String ghiChu = "Ghi chú cập nhập ra khỏi KTX";

                                // The student record is updated first. The log entry is touched
                                // only when this call returns true, and it is closed with the
                                // current time as the leaving date and noiTru false.
                                if (new SINHVIENDAL().UpdateNoiTru(idSV, 6, 0, 0, null))
                                {
                                    MessageBox.Show("[KTX] - Đã xóa dữ liệu thành công");

                                    // When the student has no open log row, only the student
                                    // record changes; the success message has already been shown
                                    // by then.
                                    if (dataTableNhatKy != null && dataTableNhatKy.Rows.Count > 0)
                                    {
                                        new NhatKyNoiTruDAL().UpdateNoiTru(int.Parse(dataTableNhatKy.Rows[0]["MaNhatKy"].ToString()), ghiChuNhatKy, ngayRaHostel, ghiChu, noiTru);
                                    }

                                    grvListSinhVien.DataSource = new PHONGDAL().SelectListByIdPhong(idPhongInHostel);
                                    grvListSinhVien.DataBind();
                                    // The count label is recomputed from the SINHVIENBLL room list
                                    // rather than from the rows bound to the grid.
                                    DataTable soLuongSinhVienTrongPhongHienTai = new SINHVIENBLL().SelectListByIdPhong(idPhongInHostel);
                                    lblSoSVNoiTruDialogSV.Text = soLuongSinhVienTrongPhongHienTai.Rows.Count + "";
                                }
                                else
                                {
                                    MessageBox.Show("[KTX] - Không xóa dữ liệu được");
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("[KTX] - Không có dòng nào được chọn hoặc có lỗi xảy ra");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("[Error] - " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("[KTX] - Dữ liệu không hợp lệ");
            }
        }

        /// <summary>
        /// Adds a student to the room shown in the student dialog. It checks in order that the room
        /// exists, that the student exists, that the room has a free place and that the student has
        /// no log entry for this room. It then inserts a log entry, closes the earlier entry when
        /// this is a room change, moves the student and refreshes the list.
        /// </summary>
        protected void bntAddSVDialogSV_Click(object sender, EventArgs e)
        {
            try
            {
                string maSVInGridLookUp = this.GridLookupDialogSV.Text.Trim().ToUpper();
                // Only the part before the first ';' is used as the student code. Example: "sv01;
                // sv02" becomes "SV01; SV02" after trimming and upper-casing, and the split yields
                // "SV01".
                string[] maSVArray = maSVInGridLookUp.Split(';');
                string maSV = maSVArray[0];
                if (studenthostel.per.forever.project.studenthostel.Commom.Common.IsNotNull(maSV))
                {
                    DataTable phongDataTable = new PHONGBLL().SelectOnlyByIdPhong(int.Parse(this.lblIdPhongDialogSV.Text));
                    if (phongDataTable != null && phongDataTable.Rows.Count <= 0)
                    {
                        MessageBox.Show("[KTX] - Phòng này không còn tồn tại trong CSDL");
                    }
                    else
                    {
                        DataTable sinhVienDataTable = new SINHVIENBLL().SelectOnlyByMaSV(maSV);
                        if (sinhVienDataTable != null && sinhVienDataTable.Rows.Count <= 0)
                        {
                            MessageBox.Show("[KTX] - Sinh viên này không còn tồn tại trong CSDL");
                        }
                        else
                        {
                            int idSV = int.Parse(sinhVienDataTable.Rows[0]["IdSV"].ToString());
                            int idPhongInHostel = int.Parse(this.lblIdPhongDialogSV.Text);
                            // Any log row for this student and this room means the student is
                            // treated as already in the room, and the add is refused.
                            DataTable nhatKyNoiTruDataTable = new NhatKyNoiTruBLL().SelectListByIdSVAndIdPhong(idSV, idPhongInHostel);
                            DataTable sinhVienInRoomDataTable = new SINHVIENBLL().SelectListByIdPhong(idPhongInHostel);

                            // The room's SoLuongToiDa must exceed the current student count.
                            // Example: a maximum of 4 with 4 students gives 4 > 4, which is false,
                            // so the room-full message is shown; with 3 students the add goes
                            // ahead.
                            if (int.Parse(phongDataTable.Rows[0]["SoLuongToiDa"].ToString()) > sinhVienInRoomDataTable.Rows.Count)
                            {
                                if (nhatKyNoiTruDataTable.Rows.Count <= 0)
                                {
                                    DataTable dataTableNhatKy = new NhatKyNoiTruDAL().SelectNoiTruByIdSV(idSV);
                                    DateTime rightNow = DateTime.Now;
                                    bool noiTru = false;
                                    // An IdTrangThai of "1" gives the reason "Chuyển phòng" and
                                    // any other value gives "Xin vào". The same "1" test decides
                                    // below whether an earlier log entry is closed.
                                    String lyDoVaoHostel = sinhVienDataTable.Rows[0]["IdTrangThai"].ToString().Equals("1") ? "Chuyển phòng" : "Xin vào";

                                    // The new log entry gets the current time, a true flag and an
                                    // empty note. If the insert fails, nothing else is changed.
                                    if (new NhatKyNoiTruDAL().Insert(idSV, idPhongInHostel, rightNow, lyDoVaoHostel, true, ""))
                                    {
                                        // For a room change, the student's earlier log entry is
                                        // closed, if there is one. That entry comes from
                                        // dataTableNhatKy, read before the insert.
                                        if (sinhVienDataTable.Rows[0]["IdTrangThai"].ToString().Equals("1") && dataTableNhatKy != null && dataTableNhatKy.Rows.Count > 0)
                                        {
                                            DateTime updateDateTime = DateTime.Now;
                                            String updateReason = "[KTX] - Chuyển phòng";
                                            String updateNote = "[KTX] - Ghi chú cập nhập chuyển phòng";
                                            new NhatKyNoiTruDAL().UpdateNoiTru(int.Parse(dataTableNhatKy.Rows[0]["MaNhatKy"].ToString()), updateReason, updateDateTime, updateNote, noiTru);
                                        }

                                        DateTime dateTime = DateTime.Now;
                                        // The student record is moved to the new room only after
                                        // the log insert has succeeded, and a failed move is
                                        // reported as such.
                                        bool daChuyen = new SINHVIENDAL().UpdateNoiTru(idSV, 1, 0, idPhongInHostel, dateTime);
                                        // The list and the count are refreshed whether or not the
                                        // move succeeded, and only the message depends on
                                        // daChuyen.
                                        grvListSinhVien.DataSource = new PHONGDAL().SelectListByIdPhong(idPhongInHostel);
                                        grvListSinhVien.DataBind();
                                        DataTable soLuongSinhVienTrongPhongHienTai = new SINHVIENBLL().SelectListByIdPhong(idPhongInHostel);
                                        lblSoSVNoiTruDialogSV.Text = soLuongSinhVienTrongPhongHienTai.Rows.Count + "";
                                        MessageBox.Show(daChuyen ? "[KTX] - Đã thêm dữ liệu thành công" : "[KTX] - Không thêm dữ liệu được");
                                    }
                                    else
                                    {
                                        MessageBox.Show("[KTX] - Không thêm dữ liệu được");
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("[KTX] - Sinh viên này đã thuộc về phòng này");
                                }
                            }
                            else
                            {
                                MessageBox.Show("[KTX] - Bạn không thể thêm sinh viên này vào phòng do đã đủ chỗ");
                            }
                        }
                    }
                }
                else
                {
                    GridLookupDialogSV.Focus();
                    MessageBox.Show("[KTX] - Dữ liệu không hợp lệ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
            this.bntEditSaveDialog.Visible = true;
            this.lblIdPhongDialog.Visible = true;
        }

        /// <summary>
        /// Deletes the first selected room. It refuses while any log row or student is linked to
        /// the room, and after a successful delete it re-runs the search. If no id above 0 is read,
        /// no message is shown at all.
        /// </summary>
        protected void lbtDeletes_Click(object sender, EventArgs e)
        {
            int row = GridChange.Selection.Count;
            if (row > 0)
            {
                List<object> getSelectedFieldValues = GridChange.GetSelectedFieldValues("IdPhong");
                int idPhong = 0;
                foreach (object value in getSelectedFieldValues)
                {
                    idPhong = int.Parse(value.ToString());
                    break;
                }

                if (idPhong > 0)
                {
                    DataTable phongDataTable = new PHONGBLL().SelectOnlyByIdPhong(idPhong);
                    if (phongDataTable != null && phongDataTable.Rows.Count <= 0)
                    {
                        MessageBox.Show("[KTX] - Phòng này không còn tồn tại trong CSDL");
                    }
                    else
                    {
                        DataTable nhatKyNoiTruDataTable = new NhatKyNoiTruBLL().SelectListByIdPhong(idPhong);
                        DataTable sinhVienDataTable = new SINHVIENBLL().SelectListByIdPhong(idPhong);
                        // A row from either query blocks the delete, so log history for the room
                        // stops it even when no student is currently assigned.
                        if (nhatKyNoiTruDataTable.Rows.Count > 0 || sinhVienDataTable.Rows.Count > 0)
                        {
                            MessageBox.Show("[KTX] - Vẫn còn sinh viên trong phòng này, cần xóa hết dữ liệu của sinh viên phòng này trước");
                        }
                        else
                        {
                            if (new PHONGBLL().DeleteOnlyByIdPhong(idPhong))
                            {
                                OnSearch();
                                MessageBox.Show("[KTX] - Đã xóa dữ liệu thành công");
                            }
                            else
                            {
                                // A false result from the delete is reported as the room still
                                // being referenced by other records.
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

        /// <summary>
        /// Saves edits to the room whose id is in lblIdPhongDialog. Each Common check that returns
        /// true stops the save at once. It then confirms the room still exists, rejects a new name
        /// already used by another room, updates the record and re-runs the search.
        /// </summary>
        protected void bntEditSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is upper-cased before comparison. Example: a stored "a101" and a typed
                // "A101 " both become "A101", so the name counts as unchanged.
                string tenPhongDialog = this.txtTenPhongDialog.Text.Trim().ToUpper();
                int idPhongDialog = int.Parse(this.lblIdPhongDialog.Text.Trim());
                if (studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(this.txtTenPhongDialog, "tên phòng") || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(this.txtSoLuongToiDaDialog, "số lượng tối đa") || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbTenKhuVucDialog, "tên khu vực") || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbLoaiPhongDialog, "loại phòng") || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbKieuPhongDialog, "kiểu phòng"))
                {
                    return;
                }

                DataTable phongDataTable = new PHONGBLL().SelectOnlyByIdPhong(idPhongDialog);
                if (phongDataTable != null && phongDataTable.Rows.Count <= 0)
                {
                    MessageBox.Show("[KTX] - Phòng này không còn tồn tại trong CSDL");
                }
                else
                {
                    // The uniqueness lookup runs only when the name has changed, so a room keeping
                    // its own name is never rejected as a duplicate of itself.
                    if (!phongDataTable.Rows[0]["TenPhong"].ToString().ToUpper().Equals(tenPhongDialog) && new PHONGBLL().SelectOnlyByTenPhong(tenPhongDialog).Rows.Count > 0)
                    {
                        MessageBox.Show("[KTX] - Tên phòng đã tồn tại với bản ghi khác, vui lòng kiểm tra lại");
                    }
                    else
                    {
                        string tenPhong = this.txtTenPhongDialog.Text.Trim().ToUpper();
                        int idKhuVuc = int.Parse(this.cbbTenKhuVucDialog.Value.ToString());
                        int soLuongToiDa = int.Parse(this.txtSoLuongToiDaDialog.Text.Trim());
                        int idBGHD = int.Parse(this.cbbLoaiPhongDialog.Value.ToString());
                        bool trangThaiXoa = false;
                        int kieuPhong = int.Parse(this.cbbKieuPhongDialog.Value.ToString());
                        int idPhong = int.Parse(this.lblIdPhongDialog.Text);
                        // On success the dialog is closed after OnSearch has rebound the grid with
                        // the edited row.
                        if (new PHONGBLL().UpdateOnlyByIdPhong(tenPhong, idKhuVuc, soLuongToiDa, idBGHD, kieuPhong, trangThaiXoa, idPhong))
                        {
                            OnSearch();
                            dialogForm.ShowOnPageLoad = false;
                            MessageBox.Show("[KTX] - Đã sửa dữ liệu thành công");
                        }
                        else
                        {
                            MessageBox.Show("[KTX] - Không sửa dữ liệu được");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
            // These two controls are hidden after every save attempt, whether it succeeded, failed
            // or threw.
            this.bntNewSaveDialog.Visible = false;
            this.lblIdPhongDialog.Visible = false;
        }

        /// <summary>
        /// Creates a room. The checks are joined with &amp;&amp; and each one is negated, so every
        /// check must return false for the save to go on. CheckIsInteger is applied to the capacity
        /// before int.Parse reads it. The new name must not match an existing room, and the name is
        /// stored upper-cased.
        /// </summary>
        protected void bntNewSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                string tenPhongDialog = this.txtTenPhongDialog.Text.Trim();
                if (!studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(this.txtTenPhongDialog, "tên phòng") && !studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(this.txtSoLuongToiDaDialog, "số lượng tối đa") && !studenthostel.per.forever.project.studenthostel.Commom.Common.CheckIsInteger(this.txtSoLuongToiDaDialog.Text.Trim(), "số lượng tối đa") && !studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbTenKhuVucDialog, "tên khu vực") && !studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbLoaiPhongDialog, "loại phòng") && !studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(this.cbbKieuPhongDialog, "kiểu phòng"))
                {
                    if (new PHONGBLL().SelectOnlyByTenPhong(tenPhongDialog).Rows.Count > 0)
                    {
                        MessageBox.Show("[KTX] - Tên phòng này đã tồn tại với bản ghi khác");
                    }
                    else
                    {
                        string tenPhong = this.txtTenPhongDialog.Text.Trim().ToUpper();
                        int idKhuVuc = int.Parse(this.cbbTenKhuVucDialog.Value.ToString());
                        int soLuongToiDa = int.Parse(this.txtSoLuongToiDaDialog.Text.Trim());
                        int idBGHD = int.Parse(this.cbbLoaiPhongDialog.Value.ToString());
                        int kieuPhong = int.Parse(this.cbbKieuPhongDialog.Value.ToString());
                        bool trangThaiXoa = false;
                        // trangThaiXoa is written as false for every new room.
                        if (new PHONGBLL().Insert(tenPhong, idKhuVuc, soLuongToiDa, idBGHD, kieuPhong, trangThaiXoa))
                        {
                            // After a successful insert the grid is rebound before the dialog
                            // closes, so the new room appears in the current search results when
                            // it matches the filters.
                            OnSearch();
                            dialogForm.ShowOnPageLoad = false;
                            MessageBox.Show("[KTX] - Đã thêm dữ liệu thành công");
                        }
                        else
                        {
                            MessageBox.Show("[KTX] - Không thêm dữ liệu được");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("[KTX] - Dữ liệu không hợp lệ");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }
            this.bntEditSaveDialog.Visible = false;
            this.lblIdPhongDialog.Visible = false;
        }

        protected void GridLookupDialogSV_ValueChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The logger is used by OnSearch to record search failures next to the message shown to
        /// the user.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(KhuVucDAL));
    }
}
