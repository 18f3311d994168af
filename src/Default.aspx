<%@ Page Language="C#" MasterPageFile="~/PageHome.master" AutoEventWireup="true" Inherits="studenthostel.Home" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h1>Ký túc xá sinh viên</h1>
    <p>Chào mừng bạn đến với trang thông tin của ký túc xá. Sinh viên có thể đăng ký nội trú trực tuyến,
        Ban quản lý quản lý khu vực, phòng, sinh viên và hóa đơn qua các trang ở trên.</p>
</asp:Content>
