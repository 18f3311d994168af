/*
 * Lists the KhuVuc rows from KhuVucBLL in GridChange and lets the user add, edit and delete them
 * through the dialogForm popup. The first GET binds the grid and fills the CanBo combobox; later
 * postbacks rebind the grid through LoadData after a paging change or a successful save or delete.
 * Add and edit share one dialog, and which save button is left visible decides whether
 * bntNewSaveDialog_Click or bntEditSaveDialog_Click runs. lblIdKhuVucDialog carries the edited
 * row's id from the edit-show postback to the save postback. The stt counter is reset from the
 * page index and page size before each paging reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using log4net;
using StudentHostel.BusinessLogicLayer;
using per.forever.project.studenthostel.Commom;

namespace studenthostel.View.Managements
{
    public partial class ManagementArea : System.Web.UI.Page
    {
        /// <summary>
        /// Only LoadData's catch block writes to this logger; the save and delete handlers show
        /// errors without logging them.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(KhuVucBLL));
        /// <summary>
        /// Holds the next row number that get_stt returns. A new page instance is created on each
        /// request, so it starts at 1 unless a paging handler sets it to pageIndex * pageSize + 1
        /// before LoadData.
        /// </summary>
        private int stt = 1;
        /// <summary>
        /// This is a separate counter for get_sttGridviewDialog, and nothing in this class resets
        /// it.
        /// </summary>
        private int sttGridviewDialog = 1;
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on the first request only. Postbacks skip it, and each handler that
            // changes data or paging calls LoadData itself.
            if (!IsPostBack)
            {
                LoadData();
                SelectAllCanBo();
            }
        }
        #endregion

        #region Config GridView
        /// <summary>
        /// Every handler reloads through this wrapper, so a failure while binding is logged and
        /// shown as a message instead of escaping the event.
        /// </summary>
        public void LoadData()
        {
            try
            {
                LoadGridView();
            }
            catch (Exception ex)
            {
                log.Error("[Error - ManagementArea] : ", ex);
                MessageBox.Show("[Error] - " + ex.Message);
            }
        }
        public void LoadGridView()
        {
            var dt = new KhuVucBLL().SelectAll();
            // The count is kept on the page because choosing "All" in ddlPageSize reads it back as
            // the page size.
            lblTotalRows.Text = dt.Rows.Count.ToString();

            GridChange.DataSource = dt;
            GridChange.DataBind();
        }
        public void LoadGridViewCanBo_KhuVuc()
        {
            var dt = new KhuVucBLL().SelectAll();

            GridChange.DataSource = dt;
            GridChange.DataBind();
        }

        # endregion

        # region btAddNew_Click
        /// <summary>
        /// Clears every dialog field and the stored id, and shows only the new-save button, so the
        /// next submit goes to bntNewSaveDialog_Click.
        /// </summary>
        protected void btAddNews_Click(object sender, EventArgs e)
        {
            txtTenKhuVucDialog.Text = "";
            txtTongSoPhongDialog.Text = "";
            txtSucChuaDialog.Text = "";
            txtSoSinhVienNoiTruDialog.Text = "";
            txtSoChoTrongDialog.Text = "";
            cbbCanBoQuanLyDialog.SelectedIndex = 0;
            lblIdKhuVucDialog.Text = "";
            bntEditSaveDialog.Visible = false;
            bntNewSaveDialog.Visible = true;
            dialogForm.HeaderText = "Thêm mới khu vực";
            dialogForm.ShowOnPageLoad = true;
        }

        #endregion

        # region bntCancelDialog__Click
        protected void bntCancelDialog__Click(object sender, EventArgs e)
        {
            // Hides the popup on the next render and saves nothing.
            dialogForm.ShowOnPageLoad = false;
        }

        #endregion

        # region SelectAllCanBo
        public void SelectAllCanBo()
        {
            CanBoBLL canBoBLL = new CanBoBLL();
            var dataTable = canBoBLL.SelectAll();

            // The table returned here replaces the raw CanBo table, and it is the one bound below
            // with IdCBQL as the value and HoTenCBQL as the text.
            dataTable = studenthostel.per.forever.project.studenthostel.Commom.Common.DataTableAddRowChoose("IdCBQL", "HoTenCBQL", "IdCBQL ASC", dataTable);

            cbbCanBoQuanLyDialog.DataSource = dataTable;
            cbbCanBoQuanLyDialog.ValueField = "IdCBQL";
            cbbCanBoQuanLyDialog.TextField = "HoTenCBQL";
            cbbCanBoQuanLyDialog.SelectedIndex = 0;
            cbbCanBoQuanLyDialog.DataBind();
        }
        #endregion

        # region get_stt
        public string get_stt()
        {
            // Post-increment returns the current value and then advances it, so successive calls
            // give "1", "2", "3" when stt starts at 1, or "21", "22" after a paging handler sets
            // it to 21.
            return Convert.ToString(stt++);
        }
        #endregion

        #region get_sttGridviewDialog
        public string get_sttGridviewDialog()
        {
            return Convert.ToString(sttGridviewDialog++);
        }
        #endregion

        #region select ddlPageSize_SelectedIndexChanged
        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pageSize = ddlPageSize.SelectedValue;
            // "All" uses the row count written by the last LoadGridView. For example, 37 rows give
            // a page size of 37, which fits everything on one page.
            if (pageSize.Equals("All"))
            {
                GridChange.SettingsPager.PageSize = int.Parse(lblTotalRows.Text);
            }
            else
            {
                GridChange.SettingsPager.PageSize = int.Parse(pageSize);
            }

            int indexTemp = GridChange.PageIndex;
            int pageSizeTemp = GridChange.SettingsPager.PageSize;
            // Row numbering continues across pages. For example, page index 1 with page size 20
            // gives 1 * 20 + 1 = 21 for the first row shown.
            this.stt = indexTemp * pageSizeTemp + 1;

            LoadData();
        }
        #endregion

        #region lkbtEditShow_Click
        protected void lkbtEditShow_Click(object sender, EventArgs e)
        {

            // Only grid selection is checked here; nothing requires exactly one selected row.
            var countSelectItem = GridChange.Selection.Count;
            if (countSelectItem > 0)
            {
                txtTongSoPhongDialog.Visible = true;
                txtSucChuaDialog.Visible = true;
                txtSoSinhVienNoiTruDialog.Visible = true;
                txtSoChoTrongDialog.Visible = true;
                lblTongSoPhongDialog.Visible = true;
                lblSucChuaDialog.Visible = true;
                lblSoSinhVienNoiTruDialog.Visible = true;
                lblSoChoTrongDialog.Visible = true;

                // The order of the field names fixes the indexes read below: 0 is the name, 1 is
                // the CanBo text, 2 to 5 are the counts, and 6 is the id.
                var list = GridChange.GetSelectedFieldValues("TenKhuVuc", "HoTenCBQL", "TongSoPhong", "SoLuongToiDa", "SoSVNoiTru", "SoChoTrong", "IdKhuVuc");
                foreach (object[] r in list)
                {
                    txtTenKhuVucDialog.Text = r[0].ToString();
                    cbbCanBoQuanLyDialog.Text = r[1].ToString();
                    txtTongSoPhongDialog.Text = r[2].ToString();
                    txtSucChuaDialog.Text = r[3].ToString();
                    txtSoSinhVienNoiTruDialog.Text = r[4].ToString();
                    txtSoChoTrongDialog.Text = r[5].ToString();
                    lblIdKhuVucDialog.Text = r[6].ToString();

                    // Only the first selected row fills the dialog, and any other selected rows
                    // are ignored.
                    break;// get first row to view
                }

                bntNewSaveDialog.Visible = false;
                bntEditSaveDialog.Visible = true;
                // The id is hidden but keeps its Text, which bntEditSaveDialog_Click parses on the
                // save postback.
                lblIdKhuVucDialog.Visible = false;
                dialogForm.ShowOnPageLoad = true;
            }
            else
            {
                MessageBox.Show("[KTX] - Bạn chưa chọn dòng dữ liệu nào để thao tác");
            }
        }

        #endregion

        #region lkbtAddNew_Click
        /// <summary>
        /// Hides the count fields because a new row only takes a name and a CanBo, the only two
        /// values Insert receives.
        /// </summary>
        protected void lkbtAddNew_Click(object sender, EventArgs e)
        {
            txtTenKhuVucDialog.Text = "";
            // Sets the combobox text rather than its index, unlike btAddNews_Click.
            cbbCanBoQuanLyDialog.Text = "-- Xin lựa chọn --";

            txtTongSoPhongDialog.Visible = false;
            txtSucChuaDialog.Visible = false;
            txtSoSinhVienNoiTruDialog.Visible = false;
            txtSoChoTrongDialog.Visible = false;
            lblTongSoPhongDialog.Visible = false;
            lblSucChuaDialog.Visible = false;
            lblSoSinhVienNoiTruDialog.Visible = false;
            lblSoChoTrongDialog.Visible = false;

            lblIdKhuVucDialog.Visible = false;

            bntEditSaveDialog.Visible = false;
            bntNewSaveDialog.Visible = true;
            dialogForm.ShowOnPageLoad = true;
        }

        #endregion

        #region GridChange_PageIndexChanged
        protected void GridChange_PageIndexChanged(object sender, EventArgs e)
        {
            int indexTemp = GridChange.PageIndex;
            int pageSizeTemp = GridChange.SettingsPager.PageSize;
            // Keeps the page-size dropdown in step with the grid's current page size.
            ddlPageSize.SelectedValue = pageSizeTemp.ToString();

            // Uses the same formula as ddlPageSize_SelectedIndexChanged, so the first row on page
            // index 2 with size 10 is numbered 21.
            this.stt = indexTemp * pageSizeTemp + 1;

            LoadData();
        }
        #endregion

        #region bntNewSaveDialog_Click
        protected void bntNewSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                var tenKhuVuc = txtTenKhuVucDialog.Text.Trim();

                // A true result from either check stops the save. Because of ||, the combobox
                // check is skipped once the text box check fails.
                if (studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(txtTenKhuVucDialog, "tên khu vực")
                    || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(cbbCanBoQuanLyDialog, "cán bộ quản lý khu vực"))
                {
                    return;
                }

                // Any existing row with the same trimmed name blocks the insert.
                if (new KhuVucBLL().SelectOnlyByTenKhuVuc(tenKhuVuc).Rows.Count > 0)
                {
                    MessageBox.Show("[KTX] - Tên khu vực đã tồn tại với bản ghi khác");
                    return;
                }

                bool isDelete = false;

                // The selected combobox Value is parsed as the CanBo id. If it is null or not
                // numeric, the exception lands in the catch below.
                if (new KhuVucBLL().Insert(isDelete, tenKhuVuc, int.Parse(cbbCanBoQuanLyDialog.Value.ToString())))
                {
                    LoadData();
                    dialogForm.ShowOnPageLoad = false;
                    MessageBox.Show("[KTX] - Đã thêm dữ liệu thành công");
                }
                else
                {
                    MessageBox.Show("[KTX] - Không thêm dữ liệu được");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }

            // Runs after success, failure or an exception, but not after the early returns above.
            bntEditSaveDialog.Visible = false;
            lblIdKhuVucDialog.Visible = false;
        }
        #endregion

        #region bntEditSaveDialog_Click
        protected void bntEditSaveDialog_Click(object sender, EventArgs e)
        {
            try
            {
                var tenKhuVuc = txtTenKhuVucDialog.Text.Trim();
                // The id is parsed before validation, so a blank or non-numeric label throws and
                // is reported by the catch.
                int IdKhuVuc = int.Parse(lblIdKhuVucDialog.Text);

                if (studenthostel.per.forever.project.studenthostel.Commom.Common.CheckTextBox(txtTenKhuVucDialog, "tên khu vực")
                    || studenthostel.per.forever.project.studenthostel.Commom.Common.CheckCombobox(cbbCanBoQuanLyDialog, "cán bộ quản lý khu vực"))
                {
                    return;
                }

                // The stored row is reloaded to compare names and to refill the count labels if
                // the update fails.
                DataTable rawData = new KhuVucBLL().SelectOnlyByIdKhuVuc(IdKhuVuc);

                // An empty result means the row was removed meanwhile. The name lookup only runs
                // when the name changed, so keeping name A never finds its own row, while renaming
                // A to an existing B is rejected.
                if (rawData != null && rawData.Rows.Count <= 0)
                {
                    MessageBox.Show("[KTX] - Khu vực này không còn tồn tại trong CSDL");
                    return;
                }
                else if (!(rawData.Rows[0]["TenKhuVuc"].ToString().Equals(tenKhuVuc)) && (new KhuVucBLL().SelectOnlyByTenKhuVuc(tenKhuVuc).Rows.Count > 0))
                {
                    MessageBox.Show("[KTX] - Tên khu vực đã tồn tại trong cơ sở dữ liệu");
                    return;
                }

                // Passes false as the first argument, the same value Insert receives as isDelete.
                if (new KhuVucBLL().UpdateOnlyByIdKhuVuc(false, tenKhuVuc, int.Parse(cbbCanBoQuanLyDialog.Value.ToString()), IdKhuVuc))
                {
                    LoadData();
                    dialogForm.ShowOnPageLoad = false;
                    MessageBox.Show("[KTX] - Đã sửa dữ liệu thành công");
                }
                else
                {
                    // After a failed update, the read-only count labels are refilled from the
                    // stored row, so the dialog still shows the current values.
                    txtSoChoTrongDialog.Text = rawData.Rows[0]["SoChoTrong"].ToString();
                    txtSoSinhVienNoiTruDialog.Text = rawData.Rows[0]["SoSVNoiTru"].ToString();
                    txtSucChuaDialog.Text = rawData.Rows[0]["SoLuongToiDa"].ToString();
                    txtTongSoPhongDialog.Text = rawData.Rows[0]["TongSoPhong"].ToString();
                    MessageBox.Show("[KTX] - Không sửa dữ liệu được");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("[Error] - " + ex.Message);
            }

            // Keeps the dialog in edit mode after the handler, whatever the outcome.
            bntNewSaveDialog.Visible = false;
            lblIdKhuVucDialog.Visible = false;
        }
        #endregion

        #region lbtDeletes_Click
        protected void lbtDeletes_Click(object sender, EventArgs e)
        {
            var countSelectItem = GridChange.Selection.Count;
            int IdKhuVuc = 0;
            if (countSelectItem > 0)
            {
                // Only the first selected row's id is used, even when several rows are selected.
                List<object> rawData = GridChange.GetSelectedFieldValues("IdKhuVuc");
                if (rawData.Count > 0)
                {
                    IdKhuVuc = int.Parse((rawData[0]).ToString());
                }

                // When no id could be read, IdKhuVuc stays 0 and the handler ends without any
                // message.
                if (IdKhuVuc > 0)
                {
                    DataTable khuVucDataTable = new KhuVucBLL().SelectOnlyByIdKhuVuc(IdKhuVuc);

                    if (khuVucDataTable != null && khuVucDataTable.Rows.Count <= 0)
                    {
                        MessageBox.Show("[KTX] - Khu vực này không còn tồn tại trong CSDL");
                    }
                    else
                    {
                        // Deletion is refused while PHONGBLL still returns rooms for this area.
                        if (new PHONGBLL().SelectListByIdKhuVuc(IdKhuVuc).Rows.Count > 0)
                        {
                            MessageBox.Show("[KTX] - Vẫn còn phòng trong khu vực này, cần xóa hết dữ liệu của các phòng thuộc khu vực này trước");
                        }
                        else
                        {
                            // A false result is reported as blocked by referencing records.
                            if (new KhuVucBLL().DeleteOnlyByIdKhuVuc(IdKhuVuc))
                            {
                                LoadData();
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
        #endregion
    }
}
