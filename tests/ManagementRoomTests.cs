/*
 * Drives the room management page through real postbacks against the running site. Each test
 * builds its own areas, rooms and students with Steps, using Unique names so no two tests share a
 * name. It then acts on the page and checks the alert texts and grid cells that come back. Search
 * posts a typed room name and SearchBy posts chosen list entries, both through the same search
 * button. Ticking row 0 of GridChange picks the first shown room for editing, deleting or opening
 * its students dialog.
 */
using Xunit;

namespace StudentHostel.Tests;

/// <summary>
/// Joins the "Site" collection, so these tests share the one SiteFixture that starts the site, and
/// xUnit runs them one after another with the other classes of that collection.
/// </summary>
[Collection("Site")]
public class ManagementRoomTests
{
    const string Path = "/View/Managements/ManagementRoom.aspx";

    /// <summary>
    /// Posts the name into the search box with the search button; the page returned is the same
    /// object, now loaded with the result.
    /// </summary>
    static async Task<WebFormPage> Search(WebFormPage page, string name) => await page.Post(new() { ["txtTenPhongSearch"] = name }, "bntSearch");

    /// <summary>The rooms that a search shows with the given entries chosen in its lists.</summary>
    static async Task<List<string[]>> SearchBy(params (string id, string text)[] choices)
    {
        var page = await WebFormPage.Open(Path);
        // Each choice becomes the posted value of the entry showing that text, read from the
        // freshly opened page; lists not named keep the values the page was loaded with.
        await page.Post(choices.ToDictionary(c => c.id, c => page.Option(c.id, c.text)), "bntSearch");
        // An empty alert list means the search raised no message.
        Assert.Empty(page.Alerts());
        return page.Grid("GridChange");
    }

    [Fact]
    public async Task RoomsAreAddedSearchedEditedDeletedAndTakeStudents()
    {
        // Unique appends a three-digit counter, e.g. "Khu Phòng Đông " becomes something like "Khu
        // Phòng Đông 007".
        string east = Steps.Unique("Khu Phòng Đông "), west = Steps.Unique("Khu Phòng Tây ");
        string first = Steps.Unique("PA"), second = Steps.Unique("PB"), student = Steps.Unique("SP");
        await Steps.AddArea(east);
        await Steps.AddArea(west);
        await Steps.Register(student, "Nữ");
        var page = await WebFormPage.Open(Path);
        // The add link is posted on its own first, so the next post and the Option lookups use the
        // page the dialog came back in.
        await page.Post(target: "lkbtAddNew");
        await page.Post(new()
        {
            ["txtTenPhongDialog"] = first.ToLowerInvariant(), ["txtSoLuongToiDaDialog"] = "4", ["cbbTenKhuVucDialog"] = page.Option("cbbTenKhuVucDialog", east),
            ["cbbLoaiPhongDialog"] = page.Option("cbbLoaiPhongDialog", "Phòng 4 người"), ["cbbKieuPhongDialog"] = page.Option("cbbKieuPhongDialog", "Nữ"),
        }, "bntNewSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, page.Alerts());
        await Steps.AddRoom(second, west, "Nam", 6, "Phòng 6 người");

        page = await Search(await WebFormPage.Open(Path), first.ToLowerInvariant());
        // [1..] skips the first cell, leaving name, area, capacity, room type, current count "0"
        // and kind; Assert.Single also fails if the search matched more than one room.
        Assert.Equal(new[] { first, east, "4", "Phòng 4 người", "0", "Nữ" }, Assert.Single(page.Grid("GridChange"))[1..]);
        // Each pair of filters must narrow the result to exactly one of the two rooms made above,
        // so every list filter is checked together with another.
        Assert.Equal(first, Assert.Single(await SearchBy(("cbbTenKhuVucSearch", east), ("cbbKieuPhongSearch", "Nữ")))[1]);
        Assert.Equal(second, Assert.Single(await SearchBy(("cbbTenKhuVucSearch", west), ("cbbLoaiPhongSearch", "Phòng 6 người")))[1]);
        Assert.Equal(first, Assert.Single(await SearchBy(("cbbLoaiPhongSearch", "Phòng 4 người"), ("cbbKieuPhongSearch", "Nữ")))[1]);

        page = await Search(await WebFormPage.Open(Path), first);
        // The tick posts GridChange$Sel=0, choosing the first shown row before the edit link opens
        // the dialog.
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", 0));
        // Only name and capacity are changed; every other dialog field is posted back as the page
        // held it.
        await page.Post(new() { ["txtTenPhongDialog"] = first + "x", ["txtSoLuongToiDaDialog"] = "3" }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã sửa dữ liệu thành công" }, page.Alerts());
        // The appended "x" comes back as "X", so the saved name is shown in upper case; [1..4]
        // checks name, area and new capacity 3.
        Assert.Equal(new[] { first + "X", east, "3" }, Assert.Single(page.Grid("GridChange"))[1..4]);

        page = await Steps.OpenRoomStudents(first + "X");
        // Before the add, the student appears in the dialog's lookup grid of students that can be
        // chosen.
        Assert.Contains(page.Grid("GridLookupDialogSV_GridView"), r => r[1] == student);
        // The code is typed in lower case and is still accepted.
        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, await Steps.AddToRoom(page, student.ToLowerInvariant()));
        Assert.Equal(student, Assert.Single(page.Grid("grvListSinhVien"))[1]);
        // The label counting residents reads "1" after the single add.
        Assert.Equal("1", page.Text("lblSoSVNoiTruDialogSV"));
        // Removal is a button press with the student's row ticked, not a postback link.
        await page.Post(button: "bntDeleteSVDialogSV", ticks: ("grvListSinhVien", 0));
        Assert.Equal(new[] { "[KTX] - Đã xóa dữ liệu thành công" }, page.Alerts());
        Assert.Empty(page.Grid("grvListSinhVien"));

        page = await Search(await WebFormPage.Open(Path), second);
        // The second room holds no students, so the delete succeeds and a new search finds
        // nothing.
        await page.Post(target: "lbtDeletes", ticks: ("GridChange", 0));
        Assert.Equal(new[] { "[KTX] - Đã xóa dữ liệu thành công" }, page.Alerts());
        Assert.Empty(page.Grid("GridChange"));
    }

    [Fact]
    public async Task FullRoomAndStudentAlreadyInTheRoomAreRefused()
    {
        // A capacity of 2 with three students makes the third add overflow the room.
        string area = Steps.Unique("Khu Đầy "), room = Steps.Unique("PF");
        string[] students = { Steps.Unique("SF"), Steps.Unique("SF"), Steps.Unique("SF") };
        await Steps.AddArea(area);
        await Steps.AddRoom(room, area, capacity: 2);
        foreach (string student in students) await Steps.Register(student);
        var page = await Steps.OpenRoomStudents(room);

        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, await Steps.AddToRoom(page, students[0]));
        // Adding the same student again is refused with its own message and takes no second place.
        Assert.Equal(new[] { "[KTX] - Sinh viên này đã thuộc về phòng này" }, await Steps.AddToRoom(page, students[0]));
        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, await Steps.AddToRoom(page, students[1]));
        // Both places are taken by now, so the third student is refused and the list still holds
        // two rows.
        Assert.Equal(new[] { "[KTX] - Bạn không thể thêm sinh viên này vào phòng do đã đủ chỗ" }, await Steps.AddToRoom(page, students[2]));
        Assert.Equal(2, page.Grid("grvListSinhVien").Count);
    }

    [Fact]
    public async Task StudentMovedToAnotherRoomLeavesTheFirst()
    {
        // from and to share the prefix "PM" but get different counter values.
        string area = Steps.Unique("Khu Chuyển "), from = Steps.Unique("PM"), to = Steps.Unique("PM"), student = Steps.Unique("SM");
        await Steps.AddArea(area);
        await Steps.AddRoom(from, area);
        await Steps.AddRoom(to, area);
        await Steps.Register(student);
        // The student is first placed in from; the alerts of this add are not checked.
        await Steps.AddToRoom(await Steps.OpenRoomStudents(from), student);

        var page = await Steps.OpenRoomStudents(to);
        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, await Steps.AddToRoom(page, student));

        // The add to to is a move: from's list is empty afterwards and to holds only the student.
        Assert.Empty((await Steps.OpenRoomStudents(from)).Grid("grvListSinhVien"));
        Assert.Equal(student, Assert.Single((await Steps.OpenRoomStudents(to)).Grid("grvListSinhVien"))[1]);
    }

    [Fact]
    public async Task RoomWithAStudentIsNotDeleted()
    {
        string area = Steps.Unique("Khu Xóa "), room = Steps.Unique("PD"), student = Steps.Unique("SD");
        await Steps.AddArea(area);
        await Steps.AddRoom(room, area);
        await Steps.Register(student);
        await Steps.AddToRoom(await Steps.OpenRoomStudents(room), student);

        var page = await Search(await WebFormPage.Open(Path), room);
        await page.Post(target: "lbtDeletes", ticks: ("GridChange", 0));

        // StartsWith is used because the message goes on past this fixed start; the room stays in
        // the grid.
        Assert.StartsWith("[KTX] - Vẫn còn sinh viên trong phòng này", Assert.Single(page.Alerts()));
        Assert.Single(page.Grid("GridChange"));
    }
}
