/*
 * Creates test data through the same pages a user would fill in: areas, rooms and registrations.
 * It also opens a room's students dialog and adds a student to it. Each helper opens a fresh
 * WebFormPage. AddArea and AddRoom assert the success message, so a failed setup stops the test
 * there. Unique supplies the names, so tests never reuse one.
 */
using Xunit;

namespace StudentHostel.Tests;

/// <summary>Data that several tests need, typed into the site's own pages.</summary>
public static class Steps
{
    /// <summary>
    /// Shared by every test in the run; Interlocked.Increment gives each concurrent caller a
    /// distinct number.
    /// </summary>
    static int counter;

    /// <summary>A name no other test uses in this run.</summary>
    public static string Unique(string prefix) => prefix + Interlocked.Increment(ref counter).ToString("D3");

    public static async Task AddArea(string name, string manager = "Nguyễn Văn An")
    {
        var page = await WebFormPage.Open("/View/Managements/ManagementArea.aspx");
        await page.Post(target: "lkbtAddNew");
        await page.Post(new() { ["txtTenKhuVucDialog"] = name, ["cbbCanBoQuanLyDialog"] = page.Option("cbbCanBoQuanLyDialog", manager) }, "bntNewSaveDialog");
        // Contains rather than Equal, so other alerts beside the success message do not fail the
        // setup.
        Assert.Contains("[KTX] - Đã thêm dữ liệu thành công", page.Alerts());
    }

    public static async Task AddRoom(string name, string area, string kind = "Nam", int capacity = 4, string type = "Phòng 4 người")
    {
        var page = await WebFormPage.Open("/View/Managements/ManagementRoom.aspx");
        await page.Post(target: "lkbtAddNew");
        // The room list of an area, its type and its kind are chosen by their shown text; the
        // capacity is typed as a number.
        await page.Post(new()
        {
            ["txtTenPhongDialog"] = name, ["txtSoLuongToiDaDialog"] = capacity.ToString(), ["cbbTenKhuVucDialog"] = page.Option("cbbTenKhuVucDialog", area),
            ["cbbLoaiPhongDialog"] = page.Option("cbbLoaiPhongDialog", type), ["cbbKieuPhongDialog"] = page.Option("cbbKieuPhongDialog", kind),
        }, "bntNewSaveDialog");
        Assert.Contains("[KTX] - Đã thêm dữ liệu thành công", page.Alerts());
    }

    /// <summary>The students dialog of a room on the ManagementRoom page.</summary>
    public static async Task<WebFormPage> OpenRoomStudents(string room)
    {
        var page = await WebFormPage.Open("/View/Managements/ManagementRoom.aspx");
        await page.Post(new() { ["txtTenPhongSearch"] = room }, "bntSearch");
        // Row adds the grid's first shown row number to the index found on this page, e.g. index 2
        // with first shown row 10 ticks row 12.
        return await page.Post(target: "lkbtListSVShow", ticks: ("GridChange", page.Row("GridChange", room)));
    }

    /// <summary>Types a student code into the students dialog of a room and adds it; returns the messages.</summary>
    public static async Task<List<string>> AddToRoom(WebFormPage page, string code)
    {
        // The code is posted as typed text into the lookup and the add button is pressed; the
        // messages are returned for the caller to check.
        await page.Post(new() { ["GridLookupDialogSV"] = code }, "bntAddSVDialogSV");
        return page.Alerts();
    }

    /// <summary>The Registry form filled for a student whose ID card, e-mail and phone derive from the code.</summary>
    public static async Task<WebFormPage> Register(string code, string sex = "Nam", string name = "Nguyễn Văn Sinh", string ethnicity = "Kinh", string religion = "Không")
    {
        var page = await WebFormPage.Open("/View/Pages/Registry.aspx");
        await page.Choose("cbbKhoa", "Công nghệ thông tin");
        await page.Choose("cbbLop", "CNTT2");
        // Digits are padded to four: "SP003" gives "0003", so the ID card is "03400003" and the
        // phone "09120003".
        string digits = new string(code.Where(char.IsDigit).ToArray()).PadLeft(4, '0');
        await page.Post(new()
        {
            ["txtMaSV"] = code, ["txtCMND"] = "0340" + digits, ["txtHoTen"] = name, ["txtNgaySinh"] = "5/17/2004", ["txtEmail"] = code.ToLowerInvariant() + "@student.example",
            ["txtSDT"] = "0912" + digits, ["txtThanNhan"] = "Nguyễn Văn Bố", ["txtSDTGiaDinh"] = "0988" + digits, ["cbbGioiTinh"] = page.Option("cbbGioiTinh", sex),
            ["cbbDanToc"] = page.Option("cbbDanToc", ethnicity), ["cbbTonGiao"] = page.Option("cbbTonGiao", religion), ["cbbTinh"] = page.Option("cbbTinh", "Nghệ An"),
            ["txtQueQuanChiTiet"] = "Xã Nghi Phú, thành phố Vinh", ["txtGhiChu"] = "",
        }, "bntAddSave");
        // The page is returned so callers can read the alerts of the save.
        return page;
    }
}
