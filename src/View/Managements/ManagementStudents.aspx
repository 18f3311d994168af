<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Managements.ManagementStudents" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Quản lý sinh viên</h1>
            <table>
                <tr>
                    <td>Mã sinh viên</td><td><dx:ASPxTextBox ID="txtMaSVSearch" runat="server" /></td>
                    <td>CMND</td><td><dx:ASPxTextBox ID="txtCMNDSearch" runat="server" /></td>
                    <td>Họ và tên</td><td><dx:ASPxTextBox ID="txtHoTenSearch" runat="server" /></td>
                </tr>
                <tr>
                    <td>Email</td><td><dx:ASPxTextBox ID="txtEmailSearch" runat="server" /></td>
                    <td>Giới tính</td>
                    <td>
                        <dx:ASPxComboBox ID="cbbGioiTinhSearch" runat="server" SelectedIndex="0">
                            <Items>
                                <dx:ListEditItem Text="-- Tất cả --" Value="-1" />
                                <dx:ListEditItem Text="Nam" Value="1" />
                                <dx:ListEditItem Text="Nữ" Value="0" />
                            </Items>
                        </dx:ASPxComboBox>
                    </td>
                    <td>Số điện thoại</td><td><dx:ASPxTextBox ID="txtSDTSearch" runat="server" /></td>
                </tr>
                <tr>
                    <td>Dân tộc</td><td><dx:ASPxComboBox ID="cbbDanTocSearch" runat="server" /></td>
                    <td>Tôn giáo</td><td><dx:ASPxComboBox ID="cbbTonGiaoSearch" runat="server" /></td>
                    <td>Ngày vào ký túc xá</td><td><dx:ASPxDateEdit ID="dtChosseInputDateSearch" runat="server" /></td>
                </tr>
                <tr>
                    <td>Trạng thái</td><td><dx:ASPxComboBox ID="cbbLoaiSinhVienSearch" runat="server" /></td>
                    <td>Khu vực</td><td><dx:ASPxComboBox ID="cbbKhuVucSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhuVucSearch_SelectedIndexChanged" /></td>
                    <td>Phòng</td><td><dx:ASPxComboBox ID="cbbPhongSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbPhongSearch_SelectedIndexChanged" /></td>
                </tr>
                <tr>
                    <td>Khoa</td><td><dx:ASPxComboBox ID="cbbKhoaSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhoaSearch_SelectedIndexChanged" /></td>
                    <td>Lớp</td><td><dx:ASPxComboBox ID="cbbLopSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLopSearch_SelectedIndexChanged" /></td>
                    <td>Tỉnh</td><td><dx:ASPxComboBox ID="cbbTinhSearch" runat="server" /></td>
                </tr>
            </table>
            <dx:ASPxButton ID="bntSearch" runat="server" Text="Tìm kiếm" OnClick="bntSearch_Click" />
            <dx:ASPxButton ID="bntExport" runat="server" Text="Xuất dữ liệu" />
            <div>
                Số dòng một trang:
                <asp:DropDownList ID="ddlPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPageSize_SelectedIndexChanged">
                    <asp:ListItem Value="10" />
                    <asp:ListItem Value="20" />
                    <asp:ListItem Value="50" />
                    <asp:ListItem Value="All" Text="Tất cả" />
                </asp:DropDownList>
                <asp:Image ID="Image1" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
                <asp:LinkButton ID="lkbtAddNew" runat="server" Text="Thêm mới" OnClick="lkbtAddNew_Click" />
                <asp:Image ID="ImageEdit" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
                <asp:LinkButton ID="lkbtEditShow" runat="server" Text="Sửa" OnClick="lkbtEditShow_Click" />
                <asp:Image ID="Image2" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
                <asp:LinkButton ID="lbtDeletes" runat="server" Text="Xóa" OnClick="lbtDeletes_Click" />
            </div>
            <dx:ASPxGridView ID="GridChange" runat="server" KeyFieldName="IdSV" OnPageIndexChanged="GridChange_PageIndexChanged">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                    <dx:GridViewDataTextColumn FieldName="MaSV" Caption="Mã sinh viên" />
                    <dx:GridViewDataTextColumn FieldName="HoTen" Caption="Họ và tên" />
                    <dx:GridViewDataTextColumn FieldName="NgaySinh" Caption="Ngày sinh" />
                    <dx:GridViewDataTextColumn FieldName="GioiTinh" Caption="Giới tính" />
                    <dx:GridViewDataTextColumn FieldName="CMND" Caption="CMND" />
                    <dx:GridViewDataTextColumn FieldName="Email" Caption="Email" />
                    <dx:GridViewDataTextColumn FieldName="SDT" Caption="Số điện thoại" />
                    <dx:GridViewDataTextColumn FieldName="DanToc" Caption="Dân tộc" />
                    <dx:GridViewDataTextColumn FieldName="TonGiao" Caption="Tôn giáo" />
                    <dx:GridViewDataTextColumn FieldName="Tinh" Caption="Tỉnh" />
                    <dx:GridViewDataTextColumn FieldName="TenLop" Caption="Lớp" />
                    <dx:GridViewDataTextColumn FieldName="TenKhoa" Caption="Khoa" />
                    <dx:GridViewDataTextColumn FieldName="TenTrangThai" Caption="Trạng thái" />
                    <dx:GridViewDataTextColumn FieldName="TenPhong" Caption="Phòng" />
                    <dx:GridViewDataTextColumn FieldName="TenKhuVuc" Caption="Khu vực" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxPopupControl ID="dialogForm" runat="server" HeaderText="Sinh viên">
                <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                    <dx:ASPxPanel ID="Panel1" runat="server">
                        <dx:PanelContent ID="PanelContent1" runat="server">
                            <table>
                                <tr>
                                    <td>Mã sinh viên</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtMaSVDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMaSVDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập mã sinh viên" Display="Dynamic" />
                                    </td>
                                    <td>CMND</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtCMNDDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCMNDDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập CMND" Display="Dynamic" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Họ và tên</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtHoTenDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtHoTenDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập họ và tên" Display="Dynamic" />
                                        <dx:ASPxTextBox ID="txtIdSV" runat="server" Visible="false" />
                                    </td>
                                    <td>Ngày sinh</td>
                                    <td>
                                        <dx:ASPxDateEdit ID="txtNgaySinhDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtNgaySinhDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập ngày sinh" Display="Dynamic" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Email</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtEmailDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtEmailDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập email" Display="Dynamic" />
                                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmailDialog" ValidationGroup="SinhVien"
                                            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không đúng định dạng" Display="Dynamic" />
                                    </td>
                                    <td>Giới tính</td>
                                    <td>
                                        <dx:ASPxComboBox ID="cbbGioiTinhDialog" runat="server" SelectedIndex="0">
                                            <Items>
                                                <dx:ListEditItem Text="Nam" Value="1" />
                                                <dx:ListEditItem Text="Nữ" Value="0" />
                                            </Items>
                                        </dx:ASPxComboBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td>Số điện thoại</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtSDTDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtSDTDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập số điện thoại" Display="Dynamic" />
                                        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtSDTDialog" ValidationGroup="SinhVien"
                                            ValidationExpression="\d{9,11}" ErrorMessage="Số điện thoại gồm 9 đến 11 chữ số" Display="Dynamic" />
                                    </td>
                                    <td>Thân nhân</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtThanNhanDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtThanNhanDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập thân nhân" Display="Dynamic" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Số điện thoại gia đình</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtSDTGiaDinhDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtSDTGiaDinhDialog" ValidationGroup="SinhVien" ErrorMessage="Chưa nhập số điện thoại gia đình" Display="Dynamic" />
                                        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtSDTGiaDinhDialog" ValidationGroup="SinhVien"
                                            ValidationExpression="\d{9,11}" ErrorMessage="Số điện thoại gồm 9 đến 11 chữ số" Display="Dynamic" />
                                    </td>
                                    <td>Ngày vào ký túc xá</td>
                                    <td><dx:ASPxDateEdit ID="dtChosseInputDateDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Trạng thái</td><td><dx:ASPxComboBox ID="cbbLoaiSinhVienDialog" runat="server" /></td>
                                    <td>Khu vực</td><td><dx:ASPxComboBox ID="cbbKhuVucDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhuVucDialog_SelectedIndexChanged" /></td>
                                </tr>
                                <tr>
                                    <td>Phòng</td><td><dx:ASPxComboBox ID="cbbPhongDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbPhongDialog_SelectedIndexChanged" /></td>
                                    <td>Khoa</td><td><dx:ASPxComboBox ID="cbbKhoaDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhoaDialog_SelectedIndexChanged" /></td>
                                </tr>
                                <tr>
                                    <td>Lớp</td><td><dx:ASPxComboBox ID="cbbLopDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLopDialog_SelectedIndexChanged" /></td>
                                    <td>Dân tộc</td><td><dx:ASPxComboBox ID="cbbDanTocDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Tôn giáo</td><td><dx:ASPxComboBox ID="cbbTonGiaoDialog" runat="server" /></td>
                                    <td>Tỉnh</td><td><dx:ASPxComboBox ID="cbbTinhDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Quê quán chi tiết</td><td colspan="3"><dx:ASPxMemo ID="txtQueQuanChiTietDialog" runat="server" rows="2" cols="60" /></td>
                                </tr>
                                <tr>
                                    <td>Ghi chú</td><td colspan="3"><dx:ASPxMemo ID="txtGhiChuDialog" runat="server" rows="2" cols="60" /></td>
                                </tr>
                            </table>
                            <dx:ASPxButton ID="bntEditSaveDialog" runat="server" Text="Lưu" ValidationGroup="SinhVien" OnClick="bntEditSaveDialog_Click" />
                            <dx:ASPxButton ID="bntAddSaveDialog" runat="server" Text="Lưu" ValidationGroup="SinhVien" OnClick="bntNewSaveDialog_Click" />
                            <dx:ASPxButton ID="bntCancelDialog" runat="server" Text="Hủy" CausesValidation="false" OnClick="bntCancelDialog__Click" />
                        </dx:PanelContent>
                    </dx:ASPxPanel>
                </dx:PopupControlContentControl>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
