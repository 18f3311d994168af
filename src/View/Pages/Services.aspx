<%@ Page Language="C#" MasterPageFile="~/PageHome.master" AutoEventWireup="true" Inherits="studenthostel.View.Pages.Services" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h1>Dịch vụ</h1>
    <p>Các dịch vụ của ký túc xá: chỗ ở theo loại phòng, điện và nước sinh hoạt tính theo chỉ số công tơ.</p>
</asp:Content>
