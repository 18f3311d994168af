/*
 * Drives the bill management page. It adds a boarding bill and a metered bill to a fresh room,
 * searches by code, room and end date, edits and pays a bill, and deletes one. It also checks that
 * a code used by another bill is refused on add and on edit. Search reopens the page for each
 * lookup, while AddBill fills the add dialog on the page it is given, so one page can take several
 * adds in a row.
 */
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class ManagementBillsTests
{
    const string Path = "/View/Managements/ManagementBills.aspx";

    static async Task<WebFormPage> Search(string code)
    {
        var page = await WebFormPage.Open(Path);
        // The page is opened afresh and searched by code alone, so the grid holds only bills with
        // that code.
        return await page.Post(new() { ["txtMaHDSearch"] = code }, "bntSearch");
    }

    static async Task AddBill(WebFormPage page, string code, string type, string room, string price = null, string before = null, string after = null)
    {
        // Type, room and price tier are chosen one by one with page.Choose before the other fields
        // are posted. Meter readings are sent only when before is given.
        await page.Post(target: "lkbtAddNew");
        await page.Choose("cbbLoaiHoaDonDialog", type);
        await page.Choose("cbbPhongDialog", room);
        if (price != null) await page.Choose("cbbLoaiBieuGiaHoaDonDialog", price);
        var values = new Dictionary<string, string>
        {
            ["txtMaHDDialog"] = code, ["cbbCBQLDialog"] = page.Option("cbbCBQLDialog", "Trần Thị Bình"), ["dateNgayBatDauDialog"] = "12/1/2026",
            ["dateNgayKetThucDialog"] = "12/31/2026", ["txtGhiChuDialog"] = "Tháng 12",
        };
        if (before != null)
        {
            values["txtChiSoTruocDialog"] = before;
            values["txtChiSoSauDialog"] = after;
        }
        await page.Post(values, "bntNewSaveDialog");
    }

    [Fact]
    public async Task BillsAreAddedWithTheirTotalsSearchedEditedPaidAndDeleted()
    {
        string area = Steps.Unique("Khu HĐ "), room = Steps.Unique("PH"), boarding = Steps.Unique("HDN"), metered = Steps.Unique("HDD");
        await Steps.AddArea(area);
        await Steps.AddRoom(room, area, "Nam", 4, "Phòng 4 người");
        var page = await WebFormPage.Open(Path);

        await AddBill(page, boarding, "Tiền phòng nội trú", room);
        Assert.Equal(new[] { "Đã thêm hóa đơn thành công!" }, page.Alerts());
        await AddBill(page, metered, "Tiền điện", room, "Điện sinh hoạt", "1200", "1250");
        Assert.Equal(new[] { "Đã thêm hóa đơn thành công!" }, page.Alerts());
        await page.Post(new() { ["txtMaHDSearch"] = boarding }, "bntSearch");
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        await page.Post(new() { ["txtGhiChuDialog"] = "Tháng 12 sửa" }, "bntEditSaveDialog");
        // Saving the edit shows the same text as an add.
        Assert.Equal(new[] { "Đã thêm hóa đơn thành công!" }, page.Alerts());

        page = await Search(boarding);
        // Columns 1 to 9 hold the code, type, room type, room, area, manager, total and the two
        // dates. A boarding bill for this four-person room totals 600000.
        Assert.Equal(new[] { boarding, "Tiền phòng nội trú", "Phòng 4 người", room, area, "Trần Thị Bình", "600000", "12/1/2026", "12/31/2026" },
            Assert.Single(page.Grid("GridChange"))[1..10]);
        // The code is cleared and the grid filtered by end date and room, which lists both bills
        // of the room, boarding first.
        await page.Post(new() { ["txtMaHDSearch"] = "", ["dateNgayKetThucSearch"] = "12/31/2026", ["cbbPhongSearch"] = page.Option("cbbPhongSearch", room) }, "bntSearch");
        Assert.Equal(new[] { boarding, metered }, page.Grid("GridChange").Select(r => r[1]));

        page = await Search(metered);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        Assert.Equal("3000 (kWh)", page.Text("lblDonViDialog"));
        string renamed = metered + "M";
        // txtMaHDSearch gets the new code in the same post, so the grid after saving still finds
        // the renamed bill.
        await page.Post(new()
        {
            ["txtMaHDDialog"] = renamed, ["txtMaHDSearch"] = renamed, ["txtGhiChuDialog"] = "Đã thu",
            ["cbbTrangThaiHoaDonDialog"] = page.Option("cbbTrangThaiHoaDonDialog", "Đã thu tiền"),
        }, "bntEditSaveDialog");
        // 50 units (1250 − 1200) at the 3000 shown above give 150000. Column 12 reads 1 once the
        // status is set to paid.
        Assert.Equal(new[] { renamed, "150000", "1" }, new[] { page.Grid("GridChange")[0][1], page.Grid("GridChange")[0][7], page.Grid("GridChange")[0][12] });
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // After payment the edit dialog has no save button and an empty code field, while the note
        // is still shown. The unpaid boarding bill below still opens with its code.
        Assert.False(page.Shows("bntEditSaveDialog"));
        Assert.True(page.Shows("txtGhiChuDialog"));
        Assert.Null(page.Value("txtMaHDDialog"));
        await page.Post(new() { ["txtMaHDSearch"] = boarding }, "bntSearch");
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        Assert.Equal(boarding, page.Value("txtMaHDDialog"));

        page = await Search(boarding);
        await page.Post(target: "lbtDeletes", ticks: ("GridChange", 0));
        Assert.Equal(new[] { "[KTX] - Đã xóa dữ liệu thành công" }, page.Alerts());
        Assert.Empty(page.Grid("GridChange"));
    }

    [Fact]
    public async Task CodeOfAnotherBillIsRefused()
    {
        string area = Steps.Unique("Khu Mã "), room = Steps.Unique("PC"), code = Steps.Unique("HDC");
        await Steps.AddArea(area);
        await Steps.AddRoom(room, area);
        var page = await WebFormPage.Open(Path);
        await AddBill(page, code, "Tiền nước", room, "Nước sinh hoạt", "10", "25");

        // The same code is sent again with new readings and is refused.
        await AddBill(page, code, "Tiền nước", room, "Nước sinh hoạt", "25", "40");

        Assert.Equal(new[] { "[KTX] - Mã hóa đơn này đã được sử dụng với một hóa đơn khác" }, page.Alerts());
        // The one bill left keeps the first readings: 15 units (25 − 10) at 8000 each give 120000.
        Assert.Equal("120000", Assert.Single((await Search(code)).Grid("GridChange"))[7]);

        string other = Steps.Unique("HDC");
        await AddBill(page, other, "Tiền nước", room, "Nước sinh hoạt", "25", "40");
        page = await Search(other);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // Renaming another bill to the taken code is refused as well, and that bill keeps its own
        // code.
        await page.Post(new() { ["txtMaHDDialog"] = code }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Mã hóa đơn này đã được sử dụng với một hóa đơn khác" }, page.Alerts());
        Assert.Single((await Search(other)).Grid("GridChange"));
    }
}
