/*
 * Exercises the student management page. Students arrive either through the public Registry form
 * (Steps.Register) or through this page's add dialog (AddStudent). The tests search them by code
 * and by ethnicity, edit notes and rooms, and refuse a borrowed e-mail. They also refuse to delete
 * a former resident and check paging of the grid. Every post reuses the hidden fields of the page
 * it came from, so dialogs are opened and dependent lists chosen, in order, before a save.
 */
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class ManagementStudentsTests
{
    const string Path = "/View/Managements/ManagementStudents.aspx";

    /// <summary>
    /// A fresh page is opened for each search so no earlier filter or dialog is carried into the
    /// post.
    /// </summary>
    static async Task<WebFormPage> Search(string code)
    {
        var page = await WebFormPage.Open(Path);
        return await page.Post(new() { ["txtMaSVSearch"] = code }, "bntSearch");
    }

    /// <summary>
    /// Opens the add dialog, optionally chooses an area then a room, chooses faculty then class,
    /// and saves fields derived from the code; it asserts the single success message.
    /// </summary>
    static async Task AddStudent(WebFormPage page, string code, string state, string ethnicity, string area = null, string room = null)
    {
        await page.Post(target: "lkbtAddNew");
        // Area and room go together: the room is chosen only after the area's postback has
        // reloaded the page, so Option reads the room list from the new HTML.
        if (area != null)
        {
            await page.Choose("cbbKhuVucDialog", area);
            await page.Choose("cbbPhongDialog", room);
        }
        await page.Choose("cbbKhoaDialog", "Cơ khí");
        await page.Choose("cbbLopDialog", "CK1");
        // Keeps only the digits, unpadded: "SA012" gives "012", so the ID card is "0450012" and
        // the phone "0933000012".
        string digits = new string(code.Where(char.IsDigit).ToArray());
        await page.Post(new()
        {
            ["txtMaSVDialog"] = code, ["txtCMNDDialog"] = "0450" + digits, ["txtHoTenDialog"] = "Vũ Văn Quản", ["txtNgaySinhDialog"] = "3/4/2002",
            ["txtEmailDialog"] = code.ToLowerInvariant() + "@admin.example", ["cbbGioiTinhDialog"] = page.Option("cbbGioiTinhDialog", "Nam"),
            ["txtSDTDialog"] = "0933000" + digits, ["txtThanNhanDialog"] = "Vũ Văn Cha", ["txtSDTGiaDinhDialog"] = "0944000" + digits,
            ["cbbLoaiSinhVienDialog"] = page.Option("cbbLoaiSinhVienDialog", state), ["cbbDanTocDialog"] = page.Option("cbbDanTocDialog", ethnicity),
            ["cbbTonGiaoDialog"] = page.Option("cbbTonGiaoDialog", "Công giáo"), ["cbbTinhDialog"] = page.Option("cbbTinhDialog", "Đà Nẵng"),
            ["txtQueQuanChiTietDialog"] = "Hải Châu", ["txtGhiChuDialog"] = "",
        }, "bntAddSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, page.Alerts());
    }

    [Fact]
    public async Task StudentsAreAddedSearchedEditedAndDeleted()
    {
        // gone is created and then deleted at once, so the rest of the test runs with a deleted
        // room in the same area as room.
        string area = Steps.Unique("Khu SV "), gone = Steps.Unique("PS"), room = Steps.Unique("PS"), resident = Steps.Unique("SA"), waiting = Steps.Unique("SA"), registered = Steps.Unique("SA");
        await Steps.AddArea(area);
        await Steps.AddRoom(gone, area);
        await Steps.AddRoom(room, area);
        var rooms = await WebFormPage.Open("/View/Managements/ManagementRoom.aspx");
        await rooms.Post(new() { ["txtTenPhongSearch"] = gone }, "bntSearch");
        // Ticks the first row of the search for gone before pressing the delete link.
        await rooms.Post(target: "lbtDeletes", ticks: ("GridChange", 0));
        await Steps.Register(registered);
        var page = await WebFormPage.Open(Path);
        // resident is added straight into room as living in the hostel; waiting below has no area
        // or room.
        await AddStudent(page, resident, "Đang nội trú", "Mường", area, room);
        await AddStudent(page, waiting, "Chờ xét duyệt", "Kinh");
        // registered came in through the Registry form; its note is edited here by searching its
        // code and opening the edit dialog.
        await page.Post(new() { ["txtMaSVSearch"] = registered }, "bntSearch");
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        await page.Post(new() { ["txtGhiChuDialog"] = "Đã gọi điện" }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã sửa dữ liệu thành công" }, page.Alerts());
        // The search box's value would otherwise be posted again with the next search, so an empty
        // search clears the code filter first.
        await page.Post(new() { ["txtMaSVSearch"] = "" }, "bntSearch");

        // Assert.Single expects resident to be the only student of that ethnicity, and among the
        // shown tests only resident is given it.
        await page.Post(new() { ["cbbDanTocSearch"] = page.Option("cbbDanTocSearch", "Mường") }, "bntSearch");
        var row = Assert.Single(page.Grid("GridChange"));
        // row[1..2] is the code cell and row[8..] the cells from ethnicity on: ethnicity,
        // religion, province, class, faculty, state, room, area.
        Assert.Equal(new[] { resident, "Mường", "Công giáo", "Đà Nẵng", "CK1", "Cơ khí", "Đang nội trú", room, area }, row[1..2].Concat(row[8..]).ToArray());

        page = await Search(resident);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // The edit dialog must open with the stored room and area already selected, compared as
        // the values the two lists post.
        Assert.Equal(new[] { page.Option("cbbPhongDialog", room), page.Option("cbbKhuVucDialog", area) }, new[] { page.Value("cbbPhongDialog"), page.Value("cbbKhuVucDialog") });
        await page.Post(new() { ["txtGhiChuDialog"] = "Ở gần cửa sổ" }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã sửa dữ liệu thành công" }, page.Alerts());
        // Saving only a note keeps the state, room and area in the last three cells.
        Assert.Equal(new[] { "Đang nội trú", room, area }, Assert.Single(page.Grid("GridChange"))[^3..]);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // Reopening the dialog shows the saved note.
        Assert.Equal("Ở gần cửa sổ", page.Value("txtGhiChuDialog"));

        page = await Search(waiting);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // The e-mail is the one AddStudent derived from the code.
        Assert.Equal(waiting.ToLowerInvariant() + "@admin.example", page.Value("txtEmailDialog"));
        await page.Choose("cbbKhuVucDialog", area);
        await page.Choose("cbbPhongDialog", room);
        // Area and room are chosen through postbacks, then the state is changed in the same save
        // that moves the waiting student into the room.
        await page.Post(new() { ["cbbLoaiSinhVienDialog"] = page.Option("cbbLoaiSinhVienDialog", "Đang nội trú") }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã sửa dữ liệu thành công" }, page.Alerts());
        Assert.Equal(new[] { "Đang nội trú", room, area }, Assert.Single(page.Grid("GridChange"))[^3..]);

        page = await Search(registered);
        // registered never lived in a room, so its delete succeeds, unlike the last-but-one test.
        await page.Post(target: "lbtDeletes", ticks: ("GridChange", 0));
        Assert.Equal(new[] { "[KTX] - Đã xóa dữ liệu thành công" }, page.Alerts());
        Assert.Empty(page.Grid("GridChange"));
    }

    [Fact]
    public async Task EditWithTheEmailOfAnotherStudentIsRefused()
    {
        string first = Steps.Unique("SE"), second = Steps.Unique("SE");
        await Steps.Register(first);
        await Steps.Register(second);
        var page = await Search(second);
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));

        // second is given first's e-mail address as derived by Register.
        await page.Post(new() { ["txtEmailDialog"] = first.ToLowerInvariant() + "@student.example" }, "bntEditSaveDialog");

        Assert.StartsWith("[KTX] - Đã có 1 trong 4 trường dữ liệu", Assert.Single(page.Alerts()));
        // Cell 6 still holds second's own e-mail, so the refused edit stored nothing.
        Assert.Equal(second.ToLowerInvariant() + "@student.example", Assert.Single((await Search(second)).Grid("GridChange"))[6]);
    }

    [Fact]
    public async Task StudentWhoLivedInTheHostelIsNotDeleted()
    {
        string area = Steps.Unique("Khu Từng Ở "), room = Steps.Unique("PT"), student = Steps.Unique("ST");
        await Steps.AddArea(area);
        await Steps.AddRoom(room, area);
        await Steps.Register(student);
        var rooms = await Steps.OpenRoomStudents(room);
        await Steps.AddToRoom(rooms, student);
        // The student is added and removed at once, leaving no current room but a past stay.
        await rooms.Post(button: "bntDeleteSVDialogSV", ticks: ("grvListSinhVien", 0));

        var page = await Search(student);
        await page.Post(target: "lbtDeletes", ticks: ("GridChange", 0));

        Assert.Equal(new[] { "[KTX] - Sinh viên này từng nội trú, không thể xóa dữ liệu sinh viên này được" }, page.Alerts());
        Assert.Single(page.Grid("GridChange"));
    }

    [Fact]
    public async Task SearchResultsArePagedAndAllShowsEveryRow()
    {
        var page = await WebFormPage.Open(Path);
        // Registers students until the rows shown plus those added reach 11, so a second page of
        // ten has rows; e.g. 7 rows shown means 4 registrations.
        for (int i = page.Grid("GridChange").Count; i < 11; i++) await Steps.Register(Steps.Unique("SG"));
        page = await WebFormPage.Open(Path);
        // The page size list posts back as its own target; "All" puts every row into one grid for
        // comparison.
        await page.Post(new() { ["ddlPageSize"] = "All" }, target: "ddlPageSize");
        var all = page.Grid("GridChange");

        await page.Post(new() { ["ddlPageSize"] = "10" }, target: "ddlPageSize");
        // With ten per page, the first page shows the first ten codes of the full list, in the
        // same order.
        Assert.Equal(all.Take(10).Select(r => r[1]), page.Grid("GridChange").Select(r => r[1]));
        // "PAGE:1" as the grid's postback argument moves to the next page, whose rows must be the
        // 11th to 20th of the full list.
        await page.Post(target: "GridChange", argument: "PAGE:1");
        Assert.Equal(all.Skip(10).Take(10).Select(r => r[1]), page.Grid("GridChange").Select(r => r[1]));
    }
}
