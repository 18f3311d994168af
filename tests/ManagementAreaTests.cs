/*
 * Drives the area management page through add, edit, delete, duplicate names, deleting an area
 * that still has a room, and paging. Each test first creates its own areas through Steps with
 * names from Steps.Unique. It then reopens the page, usually with every row shown, so that areas
 * added by other tests in the Site collection do not hide its rows.
 */
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class ManagementAreaTests
{
    const string Path = "/View/Managements/ManagementArea.aspx";

    /// <summary>The page with every area on one page, whatever other tests added.</summary>
    static async Task<WebFormPage> OpenAll()
    {
        var page = await WebFormPage.Open(Path);
        // Choosing All in ddlPageSize posts back with that dropdown as the event target, which
        // lifts the 10-row first page.
        return await page.Post(new() { ["ddlPageSize"] = "All" }, target: "ddlPageSize");
    }

    [Fact]
    public async Task AreasAreAddedEditedAndDeleted()
    {
        string first = Steps.Unique("Khu Đông "), second = Steps.Unique("Khu Tây ");
        await Steps.AddArea(first);
        await Steps.AddArea(second, "Trần Thị Bình");
        var page = await OpenAll();
        var rows = page.Grid("GridChange");
        var row = rows.Single(r => r[2] == second);
        // row[1..] skips column 0. Column 1 is the running number, so the expected value is the
        // row's index plus one. The four zeros are the numeric columns of an area with nothing
        // added to it.
        Assert.Equal(new[] { (rows.IndexOf(row) + 1).ToString(), second, "Trần Thị Bình", "0", "0", "0", "0" }, row[1..]);

        // page.Row finds the grid row holding that name, and ticks selects it before the link
        // posts back.
        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", page.Row("GridChange", second)));
        Assert.Equal(second, page.Value("txtTenKhuVucDialog"));
        string renamed = Steps.Unique("Khu Nam ");
        await page.Post(new() { ["txtTenKhuVucDialog"] = renamed, ["cbbCanBoQuanLyDialog"] = page.Option("cbbCanBoQuanLyDialog", "Lê Văn Cường") }, "bntEditSaveDialog");
        Assert.Equal(new[] { "[KTX] - Đã sửa dữ liệu thành công" }, page.Alerts());
        Assert.Contains(page.Grid("GridChange"), r => r[2] == renamed && r[3] == "Lê Văn Cường");

        await page.Post(target: "lbtDeletes", ticks: ("GridChange", page.Row("GridChange", first)));
        Assert.Equal(new[] { "[KTX] - Đã xóa dữ liệu thành công" }, page.Alerts());
        Assert.DoesNotContain(page.Grid("GridChange"), r => r[2] == first);
    }

    [Fact]
    public async Task NameOfAnotherAreaIsRefusedOnAddAndEdit()
    {
        string taken = Steps.Unique("Khu Bắc "), other = Steps.Unique("Khu Trung ");
        await Steps.AddArea(taken);
        await Steps.AddArea(other);
        var page = await OpenAll();

        await page.Post(target: "lkbtAddNew");
        // The name differs from an existing one only in case and is still refused, so the
        // duplicate check ignores case.
        await page.Post(new() { ["txtTenKhuVucDialog"] = taken.ToUpperInvariant(), ["cbbCanBoQuanLyDialog"] = page.Option("cbbCanBoQuanLyDialog", "Nguyễn Văn An") }, "bntNewSaveDialog");
        Assert.Equal(new[] { "[KTX] - Tên khu vực đã tồn tại với bản ghi khác" }, page.Alerts());

        await page.Post(target: "lkbtEditShow", ticks: ("GridChange", page.Row("GridChange", other)));
        await page.Post(new() { ["txtTenKhuVucDialog"] = taken }, "bntEditSaveDialog");
        // Add and edit report a duplicate with different texts. The check below shows the name
        // still belongs to a single row.
        Assert.Equal(new[] { "[KTX] - Tên khu vực đã tồn tại trong cơ sở dữ liệu" }, page.Alerts());
        Assert.Single(page.Grid("GridChange"), r => r[2] == taken);
    }

    [Fact]
    public async Task AreaWithARoomIsNotDeleted()
    {
        string area = Steps.Unique("Khu Phòng ");
        await Steps.AddArea(area);
        await Steps.AddRoom(Steps.Unique("KP"), area);
        var page = await OpenAll();

        await page.Post(target: "lbtDeletes", ticks: ("GridChange", page.Row("GridChange", area)));

        Assert.StartsWith("[KTX] - Vẫn còn phòng trong khu vực này", Assert.Single(page.Alerts()));
        // The area is still listed, and columns 4 and 5 now read 1 and 4 for the room added above.
        Assert.Contains(page.Grid("GridChange"), r => r[2] == area && r[4] == "1" && r[5] == "4");
    }

    [Fact]
    public async Task PagesNumberRowsOnAndPageSizeChangesThem()
    {
        var page = await WebFormPage.Open(Path);
        // Areas are added until there are at least 11, so that the grid has a second page; earlier
        // tests may already have added enough.
        for (int i = page.Grid("GridChange").Count; i < 11; i++) await Steps.AddArea(Steps.Unique("Khu Trang "));
        page = await WebFormPage.Open(Path);
        Assert.Equal(10, page.Grid("GridChange").Count);

        // PAGE:1 opens the second page. Its first row carries running number 11, so numbering
        // continues across pages.
        await page.Post(target: "GridChange", argument: "PAGE:1");
        Assert.Equal("11", page.Grid("GridChange")[0][1]);

        await page.Post(new() { ["ddlPageSize"] = "All" }, target: "ddlPageSize");
        var all = page.Grid("GridChange");
        // lblTotalRows holds the total. With All chosen, every row is shown and the numbers run
        // from 1 to that total without gaps.
        Assert.Equal(int.Parse(System.Text.RegularExpressions.Regex.Match(page.Html, @"lblTotalRows"">(\d+)<").Groups[1].Value), all.Count);
        Assert.Equal(Enumerable.Range(1, all.Count).Select(n => n.ToString()), all.Select(r => r[1]));
    }
}
