<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Pages.Contacts" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Liên hệ</h1>
            <table>
                <tr>
                    <td>Tiêu đề</td>
                    <td>
                        <dx:ASPxTextBox ID="txtTieuDe" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtTieuDe" ValidationGroup="LienHe" ErrorMessage="Chưa nhập tiêu đề" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Họ và tên</td>
                    <td>
                        <dx:ASPxTextBox ID="txtHoTen" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtHoTen" ValidationGroup="LienHe" ErrorMessage="Chưa nhập họ và tên" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Email</td>
                    <td>
                        <dx:ASPxTextBox ID="txtEmail" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEmail" ValidationGroup="LienHe" ErrorMessage="Chưa nhập email" Display="Dynamic" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationGroup="LienHe"
                            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email không đúng định dạng" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Số điện thoại</td>
                    <td>
                        <dx:ASPxTextBox ID="txtPhone" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPhone" ValidationGroup="LienHe" ErrorMessage="Chưa nhập số điện thoại" Display="Dynamic" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ValidationGroup="LienHe"
                            ValidationExpression="\d{9,11}" ErrorMessage="Số điện thoại gồm 9 đến 11 chữ số" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Nội dung</td>
                    <td>
                        <dx:ASPxMemo ID="txtNoiDung" runat="server" rows="6" cols="60" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtNoiDung" ValidationGroup="LienHe" ErrorMessage="Chưa nhập nội dung" Display="Dynamic" />
                    </td>
                </tr>
            </table>
            <dx:ASPxButton ID="bntSubmit" runat="server" Text="Gửi" ValidationGroup="LienHe" OnClick="bntSubmit_Click" />
            <dx:ASPxButton ID="bntReset" runat="server" Text="Nhập lại" CausesValidation="false" OnClick="bntReset_Click" />
            <h2>Bình chọn</h2>
            <p>Bạn thấy dịch vụ của ký túc xá thế nào?</p>
            <asp:RadioButtonList ID="RadioButtonList1" runat="server">
                <asp:ListItem Text="Rất tốt" Value="1" />
                <asp:ListItem Text="Tốt" Value="2" />
                <asp:ListItem Text="Bình thường" Value="3" />
                <asp:ListItem Text="Chưa tốt" Value="4" />
            </asp:RadioButtonList>
            <asp:LinkButton ID="lkbBinhChon" runat="server" Text="Bình chọn" CausesValidation="false" />
            <asp:LinkButton ID="LinkXemKetQua" runat="server" Text="Xem kết quả" CausesValidation="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
