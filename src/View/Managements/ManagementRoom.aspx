<%@ Page Language="C#" MasterPageFile="~/Page.master" AutoEventWireup="true" Inherits="studenthostel.View.Managements.ManagementRoom" %>
<asp:Content ContentPlaceHolderID="content" runat="server">
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <h1>Quản lý phòng</h1>
            <table>
                <tr>
                    <td><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="Tên phòng" /></td>
                    <td><dx:ASPxTextBox ID="txtTenPhongSearch" runat="server" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="Khu vực" /></td>
                    <td><dx:ASPxComboBox ID="cbbTenKhuVucSearch" runat="server" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="Số lượng tối đa" /></td>
                    <td><dx:ASPxTextBox ID="txtSoLuongToiDaSearch" runat="server" /></td>
                </tr>
                <tr>
                    <td><dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="Loại phòng" /></td>
                    <td><dx:ASPxComboBox ID="cbbLoaiPhongSearch" runat="server" /></td>
                    <td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Kiểu phòng" /></td>
                    <td>
                        <dx:ASPxComboBox ID="cbbKieuPhongSearch" runat="server" SelectedIndex="0">
                            <Items>
                                <dx:ListEditItem Text="-- Tất cả --" Value="-1" />
                                <dx:ListEditItem Text="Nam" Value="1" />
                                <dx:ListEditItem Text="Nữ" Value="0" />
                            </Items>
                        </dx:ASPxComboBox>
                    </td>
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
                <asp:Image ID="Image3" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
                <asp:LinkButton ID="lkbtListSVShow" runat="server" Text="Sinh viên trong phòng" OnClick="lkbtListSVShow_Click" />
                <asp:Image ID="Image2" runat="server" ImageUrl="data:image/gif;base64,R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7" AlternateText="" />
                <asp:LinkButton ID="lbtDeletes" runat="server" Text="Xóa" OnClick="lbtDeletes_Click" />
            </div>
            <dx:ASPxGridView ID="GridChange" runat="server" KeyFieldName="IdPhong" OnPageIndexChanged="GridChange_PageIndexChanged">
                <Columns>
                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                    <dx:GridViewDataTextColumn FieldName="TenPhong" Caption="Tên phòng" />
                    <dx:GridViewDataTextColumn FieldName="TenKhuVuc" Caption="Khu vực" />
                    <dx:GridViewDataTextColumn FieldName="SoLuongToiDa" Caption="Số lượng tối đa" />
                    <dx:GridViewDataTextColumn FieldName="TenBG" Caption="Loại phòng" />
                    <dx:GridViewDataTextColumn FieldName="TongSV" Caption="Số sinh viên" />
                    <dx:GridViewDataTextColumn FieldName="LoaiPhong" Caption="Kiểu phòng" />
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxPopupControl ID="dialogForm" runat="server" HeaderText="Phòng">
                <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server">
                    <dx:ASPxPanel ID="Panel1" runat="server">
                        <dx:PanelContent ID="PanelContent1" runat="server">
                            <table>
                                <tr>
                                    <td>Tên phòng</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtTenPhongDialog" runat="server" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTenPhongDialog" ValidationGroup="Phong" ErrorMessage="Chưa nhập tên phòng" Display="Dynamic" />
                                        <dx:ASPxTextBox ID="lblIdPhongDialog" runat="server" Visible="false" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Số lượng tối đa</td>
                                    <td>
                                        <dx:ASPxTextBox ID="txtSoLuongToiDaDialog" runat="server" />
                                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtSoLuongToiDaDialog" ValidationGroup="Phong"
                                            ValidationExpression="\d{1,2}" ErrorMessage="Số nguyên dương, nhiều nhất 2 chữ số" Display="Dynamic" />
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtSoLuongToiDaDialog" ValidationGroup="Phong" ErrorMessage="Chưa nhập số lượng tối đa" Display="Dynamic" />
                                    </td>
                                </tr>
                                <tr>
                                    <td>Kiểu phòng</td>
                                    <td>
                                        <dx:ASPxComboBox ID="cbbKieuPhongDialog" runat="server" SelectedIndex="0">
                                            <Items>
                                                <dx:ListEditItem Text="Nam" Value="1" />
                                                <dx:ListEditItem Text="Nữ" Value="0" />
                                            </Items>
                                        </dx:ASPxComboBox>
                                    </td>
                                </tr>
                                <tr><td>Khu vực</td><td><dx:ASPxComboBox ID="cbbTenKhuVucDialog" runat="server" /></td></tr>
                                <tr><td>Loại phòng</td><td><dx:ASPxComboBox ID="cbbLoaiPhongDialog" runat="server" /></td></tr>
                                <tr>
                                    <td><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Số sinh viên nội trú" /></td>
                                    <td><dx:ASPxLabel ID="txtSoSVNoiTruDialog" runat="server" /></td>
                                </tr>
                            </table>
                            <dx:ASPxButton ID="bntEditSaveDialog" runat="server" Text="Lưu" ValidationGroup="Phong" OnClick="bntEditSaveDialog_Click" />
                            <dx:ASPxButton ID="bntNewSaveDialog" runat="server" Text="Lưu" ValidationGroup="Phong" OnClick="bntNewSaveDialog_Click" />
                            <dx:ASPxButton ID="bntShowListSV" runat="server" Text="Danh sách sinh viên" CausesValidation="false" />
                            <dx:ASPxButton ID="bntCancelDialog" runat="server" Text="Hủy" CausesValidation="false" OnClick="bntCancelDialog__Click" />
                        </dx:PanelContent>
                    </dx:ASPxPanel>
                </dx:PopupControlContentControl>
            </dx:ASPxPopupControl>
            <dx:ASPxPopupControl ID="dialogFormSV" runat="server" HeaderText="Sinh viên trong phòng">
                <dx:PopupControlContentControl ID="PopupControlContentControl2" runat="server">
                    <dx:ASPxPanel ID="ASPxPanel1" runat="server">
                        <dx:PanelContent ID="PanelContent2" runat="server">
                            <table>
                                <tr>
                                    <td>Phòng</td>
                                    <td><dx:ASPxLabel ID="lblTenPhongDialogSV" runat="server" /><dx:ASPxTextBox ID="lblIdPhongDialogSV" runat="server" Visible="false" /></td>
                                    <td>Khu vực</td>
                                    <td><dx:ASPxLabel ID="lblTenKhuVucDialogSV" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Số sinh viên nội trú</td>
                                    <td><dx:ASPxLabel ID="lblSoSVNoiTruDialogSV" runat="server" /></td>
                                    <td>Số lượng tối đa</td>
                                    <td><dx:ASPxLabel ID="lblSoLuongToiDaDialogSV" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>Loại phòng</td>
                                    <td><dx:ASPxLabel ID="lblLoaiPhongDialogSV" runat="server" /></td>
                                    <td>Kiểu phòng</td>
                                    <td><dx:ASPxLabel ID="lblKieuPhongDialogSV" runat="server" /></td>
                                </tr>
                            </table>
                            <div>
                                Mã sinh viên (nhập hoặc chọn trong danh sách, nhiều mã cách nhau bởi ';'):
                                <dx:ASPxGridLookup ID="GridLookupDialogSV" runat="server" KeyFieldName="MaSV" OnValueChanged="GridLookupDialogSV_ValueChanged">
                                    <Columns>
                                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                                        <dx:GridViewDataTextColumn FieldName="MaSV" Caption="Mã sinh viên" />
                                        <dx:GridViewDataTextColumn FieldName="HoTen" Caption="Họ và tên" />
                                        <dx:GridViewDataTextColumn FieldName="GioiTinh" Caption="Giới tính" />
                                        <dx:GridViewDataTextColumn FieldName="TenLop" Caption="Lớp" />
                                        <dx:GridViewDataTextColumn FieldName="TenTrangThai" Caption="Trạng thái" />
                                    </Columns>
                                </dx:ASPxGridLookup>
                                <dx:ASPxButton ID="bntAddSVDialogSV" runat="server" Text="Thêm vào phòng" OnClick="bntAddSVDialogSV_Click" />
                                <dx:ASPxButton ID="bntDeleteSVDialogSV" runat="server" Text="Xóa khỏi phòng" OnClick="bntDeleteSVDialogSV_Click" />
                            </div>
                            <dx:ASPxGridView ID="grvListSinhVien" runat="server" KeyFieldName="IdSV">
                                <Columns>
                                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" Caption="Chọn" />
                                    <dx:GridViewDataTextColumn FieldName="MaSV" Caption="Mã sinh viên" />
                                    <dx:GridViewDataTextColumn FieldName="HoTen" Caption="Họ và tên" />
                                    <dx:GridViewDataTextColumn FieldName="GioiTinh" Caption="Giới tính" />
                                    <dx:GridViewDataTextColumn FieldName="SDT" Caption="Số điện thoại" />
                                </Columns>
                            </dx:ASPxGridView>
                            <dx:ASPxButton ID="ASPxButton5" runat="server" Text="Tải lại" />
                        </dx:PanelContent>
                    </dx:ASPxPanel>
                </dx:PopupControlContentControl>
            </dx:ASPxPopupControl>
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</asp:Content>
