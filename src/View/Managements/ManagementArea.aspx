<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Managements.ManagementArea" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Quản lý khu vực</h1>
            <div>
                Tổng số khu vực: <asp:Label ID="lblTotalRows" runat="server" />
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
            <dx:ASPxGridView ID="GridChange" runat="server" KeyFieldName="IdKhuVuc" OnPageIndexChanged="GridChange_PageIndexChanged">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                    <dx:GridViewDataTextColumn Caption="STT">
                        <DataItemTemplate><%# get_stt() %></DataItemTemplate>
                    </dx:GridViewDataTextColumn>
                    <dx:GridViewDataTextColumn FieldName="TenKhuVuc" Caption="Tên khu vực" />
                    <dx:GridViewDataTextColumn FieldName="HoTenCBQL" Caption="Cán bộ quản lý" />
                    <dx:GridViewDataTextColumn FieldName="TongSoPhong" Caption="Tổng số phòng" />
                    <dx:GridViewDataTextColumn FieldName="SoLuongToiDa" Caption="Sức chứa" />
                    <dx:GridViewDataTextColumn FieldName="SoSVNoiTru" Caption="Số sinh viên nội trú" />
                    <dx:GridViewDataTextColumn FieldName="SoChoTrong" Caption="Số chỗ trống" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxPopupControl ID="dialogForm" runat="server" HeaderText="Khu vực">
                <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                    <dx:ASPxPanel ID="Panel1" runat="server">
                        <dx:PanelContent ID="PanelContent1" runat="server">
                            <table>
                                <tr>
                                    <td><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Tên khu vực" /></td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtTenKhuVucDialog" runat="server" />
                                        <dx:ASPxTextBox ID="lblIdKhuVucDialog" runat="server" Visible="false" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Cán bộ quản lý</td>
                                    <td><dx:ASPxComboBox ID="cbbCanBoQuanLyDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td><dx:ASPxLabel ID="lblTongSoPhongDialog" runat="server" Text="Tổng số phòng" /></td>
                                    <td><dx:ASPxLabel ID="txtTongSoPhongDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td><dx:ASPxLabel ID="lblSoChoTrongDialog" runat="server" Text="Số chỗ trống" /></td>
                                    <td><dx:ASPxLabel ID="txtSoChoTrongDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td><dx:ASPxLabel ID="lblSucChuaDialog" runat="server" Text="Sức chứa" /></td>
                                    <td><dx:ASPxLabel ID="txtSucChuaDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td><dx:ASPxLabel ID="lblSoSinhVienNoiTruDialog" runat="server" Text="Số sinh viên nội trú" /></td>
                                    <td><dx:ASPxLabel ID="txtSoSinhVienNoiTruDialog" runat="server" /></td>
                                </tr>
                            </table>
                            <dx:ASPxButton ID="bntEditSaveDialog" runat="server" Text="Lưu" OnClick="bntEditSaveDialog_Click" />
                            <dx:ASPxButton ID="bntNewSaveDialog" runat="server" Text="Lưu" OnClick="bntNewSaveDialog_Click" />
                            <dx:ASPxButton ID="bntCancelDialog" runat="server" Text="Hủy" OnClick="bntCancelDialog__Click" />
                        </dx:PanelContent>
                    </dx:ASPxPanel>
                </dx:PopupControlContentControl>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
