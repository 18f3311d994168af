/*
 * Registers a new hostel student from a single form. On first load the five lookup combo boxes are
 * filled, and the faculty and class combos keep each other in step when either changes. The save
 * handler validates every field in a fixed order and rejects the entry when the duplicate lookup
 * on student code, ID card, email and phone returns any row. Otherwise it inserts the record with
 * fixed defaults and then sends a confirmation email. The cancel handler returns every input to a
 * blank or first-item state, and all feedback, including any exception thrown while saving, goes
 * through MessageBox.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using StudentHostel.BusinessLogicLayer;
using StudentHostel.DataObjectLayer;
using System.Data;
using per.forever.project.studenthostel.Commom;
using studenthostel.per.forever.project.studenthostel.Commom;
using DevExpress.Web.ASPxEditors;

namespace studenthostel.View.Pages
{
    public partial class Registry : System.Web.UI.Page
    {
        #region Method
        /// <summary>
        /// Hàm được sử dụng để load combobox
        /// </summary>
        public void LoadCombobox()
        {
            #region Load combobox
            // Ethnicity, religion and province combos use the name column as both value and text,
            // so the saved record holds the name itself. Class and faculty use their numeric ids
            // as value, which the save handler parses back to int.
            DataTable dtDanToc = new DanTocBLL().SelectAll();
            dtDanToc = Common.DataTableAddRowChoose("TenDanToc", "TenDanToc", "IdDanToc ASC", dtDanToc);
            cbbDanToc.DataSource = dtDanToc;
            cbbDanToc.ValueField = "TenDanToc";
            cbbDanToc.TextField = "TenDanToc";
            // Ethnicity and religion get a prompt text instead of a selected index, while the
            // other three combos start on item 0.
            cbbDanToc.Text = "-- Xin lựa chọn --";
            cbbDanToc.DataBind();
            DataTable dtTonGiao = new TonGiaoBLL().SelectAll();
            dtTonGiao = Common.DataTableAddRowChoose("TenTonGiao", "TenTonGiao", "IdTonGiao ASC", dtTonGiao);
            cbbTonGiao.DataSource = dtTonGiao;
            cbbTonGiao.ValueField = "TenTonGiao";
            cbbTonGiao.TextField = "TenTonGiao";
            cbbTonGiao.Text = "-- Xin lựa chọn --";
            cbbTonGiao.DataBind();
            DataTable dtLop = new LopBLL().SelectAll();
            dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
            cbbLop.DataSource = dtLop;
            cbbLop.ValueField = "IdLop";
            cbbLop.TextField = "TenLop";
            // Item 0 is treated elsewhere as nothing chosen; for example, the faculty handler
            // filters classes only when its index is above 0.
            cbbLop.SelectedIndex = 0;
            cbbLop.DataBind();
            DataTable dtKhoa = new KhoaBLL().SelectAll();
            dtKhoa = Common.DataTableAddRowChoose("IdKhoa", "TenKhoa", "IdKhoa ASC", dtKhoa);
            cbbKhoa.DataSource = dtKhoa;
            cbbKhoa.ValueField = "IdKhoa";
            cbbKhoa.TextField = "TenKhoa";
            cbbKhoa.SelectedIndex = 0;
            cbbKhoa.DataBind();
            DataTable dtTinh = new TinhBLL().SelectAll();
            dtTinh = Common.DataTableAddRowChoose("TenTinh", "TenTinh", "IdTinh ASC", dtTinh);
            cbbTinh.DataSource = dtTinh;
            cbbTinh.ValueField = "TenTinh";
            cbbTinh.TextField = "TenTinh";
            cbbTinh.SelectedIndex = 0;
            cbbTinh.DataBind();
            #endregion
        }
        #endregion

        #region Event
        /// <summary>
        /// Hàm được sử để tải trang web
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Combos are bound only on the first request. Binding again on a postback would reset
            // class, faculty and province to item 0 and lose the user's choices.
            if (IsPostBack == false)
            {
                LoadCombobox();
            }
        }
        /// <summary>
        /// Event hủy bỏ chức năng Thêm mới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void bntCancel_Click(object sender, EventArgs e)
        {
            txtMaSV.Text = "";
            txtHoTen.Text = "";
            txtCMND.Text = "";
            // The birth date is reset to the current date and time rather than cleared.
            txtNgaySinh.Date = DateTime.Now;
            txtEmail.Text = "";
            txtSDT.Text = "";
            // Every combo goes back to item 0. The notes memo is cleared below but is not checked
            // by the save handler.
            cbbGioiTinh.SelectedIndex = 0;
            txtThanNhan.Text = "";
            txtSDTGiaDinh.Text = "";
            cbbTinh.SelectedIndex = 0;
            cbbTonGiao.SelectedIndex = 0;
            cbbDanToc.SelectedIndex = 0;
            cbbLop.SelectedIndex = 0;
            cbbKhoa.SelectedIndex = 0;
            txtQueQuanChiTiet.Text = "";
            txtGhiChu.Text = "";
        }
        /// <summary>
        /// Event được sử dụng để lưu lại dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void bntNewSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region Check text box
                // Each check must return false for the next one to run, so the chain stops at the
                // first check that returns true. The block below executes only when all sixteen
                // checks return false, and the email is checked twice: first for presence, then
                // for format.
                if (Common.CheckTextBox(txtMaSV, "mã sinh viên") == false)
                    if (Common.CheckTextBox(txtCMND, "CMND") == false)
                        if (Common.CheckTextBox(txtHoTen, "họ và tên") == false)
                            if (Common.CheckTextBox(txtEmail, "email") == false)
                                if (Common.CheckIsEmail(txtEmail.Text, "email") == false)
                                    if (Common.CheckTextBox(txtSDT, "số điện thoại") == false)
                                        if (Common.CheckTextBox(txtSDTGiaDinh, "số điện thoại của gia đình") == false)
                                            if (Common.CheckTextBox(txtThanNhan, "họ và tên của thân nhân") == false)
                                                if (Common.CheckDateEdit(txtNgaySinh, "ngày sinh") == false)
                                                    if (Common.CheckCombobox(cbbGioiTinh, "giới tính") == false)
                                                        if (Common.CheckCombobox(cbbKhoa, "khoa") == false)
                                                            if (Common.CheckCombobox(cbbLop, "lớp") == false)
                                                                if (Common.CheckCombobox(cbbDanToc, "dân tộc") == false)
                                                                    if (Common.CheckCombobox(cbbTonGiao, "tôn giáo") == false)
                                                                        if (Common.CheckCombobox(cbbTinh, "tỉnh") == false)
                                 if (Common.CheckMemo(txtQueQuanChiTiet, "quê quán chi tiết") == false)
                #endregion
                                  {
                    #region Get Data
                    string strMaSV = txtMaSV.Text;
                    string strHoTen = txtHoTen.Text;
                    string strCMND = txtCMND.Text;
                    DateTime dtNgaySinh = txtNgaySinh.Date;
                    string strEmail = txtEmail.Text;
                    string strSDT = txtSDT.Text;
                    // Gender, class and faculty values are parsed with int.Parse. A null value or
                    // non-numeric text throws, and the exception is handled by the catch below.
                    int iGioiTinh = int.Parse(cbbGioiTinh.Value.ToString());
                    string strHoTenCuaThanNhan = txtThanNhan.Text;
                    string strSDTCuaGiaDinh = txtSDTGiaDinh.Text;
                    string strTenTinh = cbbTinh.Value.ToString();
                    string strTenTonGiao = cbbTonGiao.Value.ToString();
                    string strTenDanToc = cbbDanToc.Value.ToString();
                    int iIDLop = int.Parse(cbbLop.Value.ToString());
                    int iIDKhoa = int.Parse(cbbKhoa.Value.ToString());
                    string strQueQuanChiTiet = txtQueQuanChiTiet.Text;
                    string strGhiChu = txtGhiChu.Text;
                    #endregion
                    #region Check
                    // Looks up existing students by student code, ID card, email and phone. Any
                    // returned row blocks the insert and shows the message instead.
                    DataTable dtCheck = new SINHVIENBLL().SelectByValidate(strMaSV, strCMND, strEmail, strSDT);
                    if (dtCheck.Rows.Count > 0)
                    {
                        MessageBox.Show("[KTX] - Đã có 1 trong 4 trường dữ liệu {Mã sinh viên, CMND, Email, Số điện thoại} được được sử dụng,\n Nếu bạn từng xin vào nội trú xin vui lòng liên hệ lại với Ban quản lý để được hỗ trợ");
                    }
                    else
                    {
                        #region Set giá trị vào đối tượng
                        // Every record saved here is stored with the delete flag at 0, a fixed
                        // nationality and a fixed status id of 2.
                        int iIsDelete = 0;
                        string strQuocTich = "Việt Nam";
                        int iIdTrangThai = 2;
                        // A gender combo value of 1 maps to true; any other number, for example 0,
                        // maps to false.
                        bool bGioiTinh = iGioiTinh == 1;
                        // The insert goes straight to the data layer, with one argument generated
                        // from the student code through MD5HashGenerator.GenerateKey. The email is
                        // sent only when this call returns true.
                        if (new SINHVIENDAL().InsertInput(strCMND, strTenDanToc, strEmail, strGhiChu, bGioiTinh, strHoTen, iIDLop, iIdTrangThai, iIsDelete, strMaSV, MD5HashGenerator.GenerateKey(strMaSV), dtNgaySinh, strQueQuanChiTiet, strQuocTich, strSDT, strSDTCuaGiaDinh, strHoTenCuaThanNhan, strTenTinh, strTenTonGiao) == true)
                        {
                            #region Send Email to admin
                            // Recipient name and address are read again from the form, and CC, BCC
                            // and attachment are passed as empty strings.
                            string strHoTenText = txtHoTen.Text;
                            string strToEmail = txtEmail.Text;
                            string strCCEmail = "";
                            string strBCCEmail = "";
                            string strFromEmail = "noreply@hostel.example";
                            string strSubject = "Đăng ký vào ký túc xá online thành công!";
                            string concatStrMessage = "Xin chào Bạn!. Bạn đã đăng ký vào KTX của chúng tôi thành công!.";
                            string strAttachmentPath = "";
                            SendMail sendMail = new SendMail();
                            // Sending happens after the row is inserted, so an exception here
                            // reaches the catch and reports an error even though the student was
                            // saved.
                            sendMail.SendEmail(strHoTenText, strToEmail, strBCCEmail, strCCEmail,
                                                     strFromEmail, strSubject, concatStrMessage, strAttachmentPath);
                            #endregion
                            MessageBox.Show("[KTX] - Đã thêm dữ liệu thành công");
                        }
                        else
                        {
                            MessageBox.Show("[KTX] - Không thêm dữ liệu được");
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the data layer or mail sending is shown as a message
                // rather than propagating out of the handler.
                MessageBox.Show("[Error] - " + ex.Message);
            }

        }
        /// <summary>
        /// Event được sử dụng để hiện lên combobox lớp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cbbKhoa_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtLop=null;
            // Above index 0, only the classes of the chosen faculty are loaded; otherwise all
            // classes are loaded. In both branches the class combo is rebuilt and reset to item 0,
            // so a previously chosen class is dropped.
            if (cbbKhoa.SelectedIndex > 0)
            {
                dtLop = new LopBLL().SelectListByIdKhoa(int.Parse(cbbKhoa.Value.ToString()));
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLop.DataSource = dtLop;
                cbbLop.ValueField = "IdLop";
                cbbLop.TextField = "TenLop";
                cbbLop.SelectedIndex = 0;
                cbbLop.DataBind();
            }
            else
            {
                dtLop = new LopBLL().SelectAll();
                dtLop = Common.DataTableAddRowChoose("IdLop", "TenLop", "IdLop ASC", dtLop);
                cbbLop.DataSource = dtLop;
                cbbLop.ValueField = "IdLop";
                cbbLop.TextField = "TenLop";
                cbbLop.SelectedIndex = 0;
                cbbLop.DataBind();
            }
        }
        /// <summary>
        /// Event được sử dụng để hiển thị combobox khoa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cbbLop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the class prompt resets faculty to item 0. Choosing a real class looks up
            // that class and selects the faculty item that matches its IdKhoa.
            if (cbbLop.SelectedIndex == 0)
            {
                cbbKhoa.SelectedIndex = 0;
            }
            else
            {
                var dt = new LopBLL().SelectOnlyByIdLop(int.Parse(cbbLop.Value.ToString()));
                if (dt.Rows.Count > 0)
                {
                    // Items are compared as strings against the first row's IdKhoa. The loop does
                    // not break, so with duplicate values the last match wins, and with no match
                    // the faculty selection is left unchanged.
                    for (int i = 0; i < cbbKhoa.Items.Count; i++)
                    {
                        if (cbbKhoa.Items[i].Value.ToString().Equals(dt.Rows[0]["IdKhoa"].ToString()))
                            cbbKhoa.SelectedIndex = i;
                    }
                }
            }
        }
        /// <summary>
        /// Event chưa dùng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void txtMaSV_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
