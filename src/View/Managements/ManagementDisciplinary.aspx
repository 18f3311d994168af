<%@ Page Language="C#" MasterPageFile="~/PageHome.master" AutoEventWireup="true" Inherits="studenthostel.View.Managements.ManagementDisciplinary" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h1>Quản lý kỷ luật</h1>
    <div>
        Số dòng:
        <asp:DropDownList ID="ddlPageSize" runat="server">
            <asp:ListItem Value="10" />
            <asp:ListItem Value="20" />
            <asp:ListItem Value="50" />
            <asp:ListItem Value="All" Text="Tất cả" />
        </asp:DropDownList>
        <asp:Image ID="Image1" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
        <asp:LinkButton ID="lkbtAddNew" runat="server" Text="Thêm mới" />
        <asp:Image ID="ImageEdit" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
        <asp:LinkButton ID="lkbtEditShow" runat="server" Text="Sửa" />
        <asp:Image ID="Image2" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
        <asp:LinkButton ID="lbtDeletes" runat="server" Text="Xóa" />
    </div>
</asp:Content>
