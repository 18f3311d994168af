<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Pages.Registry" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Đăng ký nội trú</h1>
            <table>
                <tr><td>Mã sinh viên</td><td><dx:ASPxTextBox ID="txtMaSV" runat="server" /><dx:ASPxTextBox ID="txtIdSV" runat="server" Visible="false" /></td></tr>
                <tr><td>CMND</td><td><dx:ASPxTextBox ID="txtCMND" runat="server" /></td></tr>
                <tr><td>Họ và tên</td><td><dx:ASPxTextBox ID="txtHoTen" runat="server" /></td></tr>
                <tr><td>Ngày sinh</td><td><dx:ASPxDateEdit ID="txtNgaySinh" runat="server" /> (tháng/ngày/năm)</td></tr>
                <tr><td>Email</td><td><dx:ASPxTextBox ID="txtEmail" runat="server" /></td></tr>
                <tr>
                    <td>Giới tính</td>
                    <td>
                        <dx:ASPxComboBox ID="cbbGioiTinh" runat="server" SelectedIndex="0">
                            <Items>
                                <dx:ListEditItem Text="Nam" Value="1" />
                                <dx:ListEditItem Text="Nữ" Value="0" />
                            </Items>
                        </dx:ASPxComboBox>
                    </td>
                </tr>
                <tr><td>Số điện thoại</td><td><dx:ASPxTextBox ID="txtSDT" runat="server" /></td></tr>
                <tr><td>Họ và tên thân nhân</td><td><dx:ASPxTextBox ID="txtThanNhan" runat="server" /></td></tr>
                <tr><td>Số điện thoại gia đình</td><td><dx:ASPxTextBox ID="txtSDTGiaDinh" runat="server" /></td></tr>
                <tr><td>Khoa</td><td><dx:ASPxComboBox ID="cbbKhoa" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhoa_SelectedIndexChanged" /></td></tr>
                <tr><td>Lớp</td><td><dx:ASPxComboBox ID="cbbLop" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLop_SelectedIndexChanged" /></td></tr>
                <tr><td>Dân tộc</td><td><dx:ASPxComboBox ID="cbbDanToc" runat="server" /></td></tr>
                <tr><td>Tôn giáo</td><td><dx:ASPxComboBox ID="cbbTonGiao" runat="server" /></td></tr>
                <tr><td>Tỉnh</td><td><dx:ASPxComboBox ID="cbbTinh" runat="server" /></td></tr>
                <tr><td>Quê quán chi tiết</td><td><dx:ASPxMemo ID="txtQueQuanChiTiet" runat="server" rows="3" cols="60" /></td></tr>
                <tr><td>Ghi chú</td><td><dx:ASPxMemo ID="txtGhiChu" runat="server" rows="3" cols="60" /></td></tr>
            </table>
            <asp:CheckBox ID="chkCheck" runat="server" Text="Tôi đã đọc nội quy ký túc xá" />
            <div>
                <dx:ASPxButton ID="bntAddSave" runat="server" Text="Đăng ký" OnClick="bntNewSave_Click" />
                <dx:ASPxButton ID="bntCancel" runat="server" Text="Hủy bỏ" OnClick="bntCancel_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
