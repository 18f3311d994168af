<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Managements.ManagementBills" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Quản lý hóa đơn</h1>
            <table>
                <tr>
                    <td>Mã hóa đơn</td><td><dx:ASPxTextBox ID="txtMaHDSearch" runat="server" /></td>
                    <td>Cán bộ thu tiền</td><td><dx:ASPxComboBox ID="cbbCBQLSearch" runat="server" /></td>
                    <td>Trạng thái</td>
                    <td>
                        <dx:ASPxComboBox ID="cbbTrangThaiHoaDonSearch" runat="server" SelectedIndex="0">
                            <Items>
                                <dx:ListEditItem Text="-- Xin lựa chọn --" Value="0" />
                                <dx:ListEditItem Text="Đã thu tiền" Value="1" />
                            </Items>
                        </dx:ASPxComboBox>
                    </td>
                </tr>
                <tr>
                    <td>Loại hóa đơn</td><td><dx:ASPxComboBox ID="cbbLoaiHoaDonSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLoaiHoaDonSearch_SelectedIndexChanged" /></td>
                    <td>Biểu giá</td><td><dx:ASPxComboBox ID="cbbLoaiBieuGiaHoaDonSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLoaiBieuGiaHoaDonSearch_SelectedIndexChanged" /></td>
                    <td>Khu vực</td><td><dx:ASPxComboBox ID="cbbKhuVucSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhuVucSearch_SelectedIndexChanged" /></td>
                </tr>
                <tr>
                    <td>Ngày bắt đầu</td><td><dx:ASPxDateEdit ID="dateNgayBatDauSearch" runat="server" /></td>
                    <td>Ngày kết thúc</td><td><dx:ASPxDateEdit ID="dateNgayKetThucSearch" runat="server" /></td>
                    <td>Phòng</td><td><dx:ASPxComboBox ID="cbbPhongSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbPhongSearch_SelectedIndexChanged" /></td>
                </tr>
                <tr>
                    <td>Ngày lập hóa đơn</td><td><dx:ASPxDateEdit ID="dateNgayTaoHoaDonSearch" runat="server" /></td>
                    <td>Ngày thu tiền</td><td><dx:ASPxDateEdit ID="dateNgayThuTienSearch" runat="server" /></td>
                    <td colspan="2">
                        <dx:ASPxButton ID="bntSearch" runat="server" Text="Tìm kiếm" OnClick="bntSearch_Click" />
                        <dx:ASPxButton ID="bntExport" runat="server" Text="Xuất dữ liệu" />
                    </td>
                </tr>
            </table>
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
            <dx:ASPxGridView ID="GridChange" runat="server" KeyFieldName="IdHD" OnPageIndexChanged="GridChange_PageIndexChanged">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                    <dx:GridViewDataTextColumn FieldName="MaHD" Caption="Mã hóa đơn" />
                    <dx:GridViewDataTextColumn FieldName="TenLoaiHoaDon" Caption="Loại hóa đơn" />
                    <dx:GridViewDataTextColumn FieldName="TenBG" Caption="Biểu giá" />
                    <dx:GridViewDataTextColumn FieldName="TenPhong" Caption="Phòng" />
                    <dx:GridViewDataTextColumn FieldName="TenKhuVuc" Caption="Khu vực" />
                    <dx:GridViewDataTextColumn FieldName="HoTenCBQL" Caption="Cán bộ" />
                    <dx:GridViewDataTextColumn FieldName="ThanhTien" Caption="Thành tiền" />
                    <dx:GridViewDataTextColumn FieldName="TgBatDau" Caption="Ngày bắt đầu" />
                    <dx:GridViewDataTextColumn FieldName="TgKetThuc" Caption="Ngày kết thúc" />
                    <dx:GridViewDataTextColumn FieldName="NgayLapBieu" Caption="Ngày lập" />
                    <dx:GridViewDataTextColumn FieldName="NgayThu" Caption="Ngày thu" />
                    <dx:GridViewDataTextColumn FieldName="TrangThai" Caption="Trạng thái" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxPopupControl ID="dialogForm" runat="server" HeaderText="Hóa đơn">
                <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                    <dx:ASPxPanel ID="Panel1" runat="server">
                        <dx:PanelContent ID="PanelContent1" runat="server">
                            <table>
                                <tr>
                                    <td>Mã hóa đơn</td><td><dx:ASPxTextBox ID="txtMaHDDialog" runat="server" /><dx:ASPxTextBox ID="txtIdHD" runat="server" Visible="false" /></td>
                                    <td>Cán bộ thu tiền</td><td><dx:ASPxComboBox ID="cbbCBQLDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Loại hóa đơn</td><td><dx:ASPxComboBox ID="cbbLoaiHoaDonDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLoaiHoaDonDialog_SelectedIndexChanged" /></td>
                                    <td>Biểu giá</td><td><dx:ASPxComboBox ID="cbbLoaiBieuGiaHoaDonDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbLoaiBieuGiaHoaDonDialog_SelectedIndexChanged" /> <dx:ASPxLabel ID="lblDonViDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Khu vực</td><td><dx:ASPxComboBox ID="cbbKhuVucDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbKhuVucDialog_SelectedIndexChanged" /></td>
                                    <td>Phòng</td><td><dx:ASPxComboBox ID="cbbPhongDialog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbbPhongDialog_SelectedIndexChanged" /></td>
                                </tr>
                                <tr>
                                    <td>Trạng thái</td>
                                    <td>
                                        <dx:ASPxComboBox ID="cbbTrangThaiHoaDonDialog" runat="server" SelectedIndex="0" OnSelectedIndexChanged="cbbTrangThaiHoaDonDialog_SelectedIndexChanged">
                                            <Items>
                                                <dx:ListEditItem Text="Chưa thu tiền" Value="0" />
                                                <dx:ListEditItem Text="Đã thu tiền" Value="1" />
                                            </Items>
                                        </dx:ASPxComboBox>
                                    </td>
                                </tr>
                            </table>
                            <dx:ASPxPanel ID="pnlHDNoiTruDialog" runat="server" Visible="false">
                                Số lượng thực tế <dx:ASPxTextBox ID="txtSoLuongThucTeDialog" runat="server" />
                                Số lượng tối đa <dx:ASPxTextBox ID="txtSoLuongToiDaDialog" runat="server" />
                            </dx:ASPxPanel>
                            <dx:ASPxPanel ID="pnlHDSinhHoatDialog" runat="server" Visible="false">
                                Chỉ số trước <dx:ASPxTextBox ID="txtChiSoTruocDialog" runat="server" />
                                Chỉ số sau <dx:ASPxTextBox ID="txtChiSoSauDialog" runat="server" />
                                Hiệu số <dx:ASPxTextBox ID="txtHieuSoDialog" runat="server" />
                            </dx:ASPxPanel>
                            <table>
                                <tr>
                                    <td>Ngày bắt đầu</td><td><dx:ASPxDateEdit ID="dateNgayBatDauDialog" runat="server" /></td>
                                    <td>Ngày kết thúc</td><td><dx:ASPxDateEdit ID="dateNgayKetThucDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Ngày lập hóa đơn</td><td><dx:ASPxDateEdit ID="dateNgayTaoHoaDonDialog" runat="server" /></td>
                                    <td>Ngày thu tiền</td><td><dx:ASPxDateEdit ID="dateNgayThuTienDialog" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Ghi chú</td><td colspan="3"><dx:ASPxMemo ID="txtGhiChuDialog" runat="server" rows="2" cols="60" /></td>
                                </tr>
                            </table>
                            <dx:ASPxButton ID="bntNewSaveDialog" runat="server" Text="Lưu" OnClick="bntNewSaveDialog_Click" />
                            <dx:ASPxButton ID="bntEditSaveDialog" runat="server" Text="Lưu" OnClick="bntEditSaveDialog_Click" />
                            <dx:ASPxButton ID="bntCancel" runat="server" Text="Hủy" OnClick="bntCancel_Click" />
                        </dx:PanelContent>
                    </dx:ASPxPanel>
                </dx:PopupControlContentControl>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
