<%@ Page Language="C#" MasterPageFile="~/PageHome.master" AutoEventWireup="true" Inherits="studenthostel.View.Pages.Introduce" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
    <h1>Giới thiệu</h1>
    <p>Trang giới thiệu ký túc xá: các khu nội trú, số phòng và sức chứa, và Ban quản lý phụ trách.</p>
</asp:Content>
