<%@ Page Language="C#" MasterPageFile="~/PageHome.master" AutoEventWireup="true" Inherits="studenthostel.View.Pages.Information" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h1>Thông tin</h1>
    <p>Trang thông tin dành cho sinh viên nội trú: thông báo, nội quy và lịch thu tiền phòng, điện, nước.</p>
</asp:Content>
