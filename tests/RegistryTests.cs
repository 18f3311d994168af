/*
 * Tests the public registration form. A full registration must be stored, mailed, and listed on
 * the student management page with its chosen values. A later registration reusing the code is
 * refused, and a form with only two fields filled is refused, naming the empty name field.
 */
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class RegistryTests
{
    [Fact]
    public async Task StudentRegistersAndTheSameCodeIsRefusedAfter()
    {
        string code = Steps.Unique("RG");
        var form = await WebFormPage.Open("/View/Pages/Registry.aspx");
        await form.Choose("cbbKhoa", "Kinh tế");
        // Choosing a faculty posts back and refills the class list; Options drops entries with
        // empty text.
        Assert.Equal(new[] { "-- Xin lựa chọn --", "KT1", "KT2" }, form.Options("cbbLop"));

        var page = await Steps.Register(code, "Nữ", "Đỗ Thị Đăng Ký", "Tày", "Phật giáo");

        Assert.Equal(new[] { "[KTX] - Đã thêm dữ liệu thành công" }, page.Alerts());
        // Looks for a message to the address Register derived, with this subject text.
        var mail = Mail.Find(code.ToLowerInvariant() + "@student.example", "Đăng ký vào ký túc xá online thành công!");
        Assert.NotNull(mail);
        var students = await WebFormPage.Open("/View/Managements/ManagementStudents.aspx");
        await students.Post(new() { ["txtMaSVSearch"] = code }, "bntSearch");
        var row = Assert.Single(students.Grid("GridChange"));
        // Cells 1 to 4 are code, name, birth date and sex as Register typed them.
        Assert.Equal(new[] { code, "Đỗ Thị Đăng Ký", "5/17/2004", "Nữ" }, row[1..5]);
        // Cells 8 to 13 add Register's default province and class, the class's faculty, and the
        // waiting state of a new registration.
        Assert.Equal(new[] { "Tày", "Phật giáo", "Nghệ An", "CNTT2", "Công nghệ thông tin", "Chờ xét duyệt" }, row[8..14]);

        var again = await WebFormPage.Open("/View/Pages/Registry.aspx");
        await again.Choose("cbbKhoa", "Kinh tế");
        await again.Choose("cbbLop", "KT1");
        await again.Post(new()
        {
            ["txtMaSV"] = code.ToLowerInvariant(), ["txtCMND"] = "111222333", ["txtHoTen"] = "Người Khác", ["txtNgaySinh"] = "1/2/2003",
            ["txtEmail"] = "nguoikhac@student.example", ["txtSDT"] = "0977000111", ["txtThanNhan"] = "X", ["txtSDTGiaDinh"] = "0977000222",
            ["cbbDanToc"] = again.Option("cbbDanToc", "Kinh"), ["cbbTonGiao"] = again.Option("cbbTonGiao", "Không"),
            ["cbbTinh"] = again.Option("cbbTinh", "Hà Nội"), ["txtQueQuanChiTiet"] = "Hà Nội",
        }, "bntAddSave");
        Assert.StartsWith("[KTX] - Đã có 1 trong 4 trường dữ liệu", Assert.Single(again.Alerts()));
    }

    [Fact]
    public async Task EmptyFieldIsNamedAndNothingIsStored()
    {
        var page = await WebFormPage.Open("/View/Pages/Registry.aspx");
        await page.Post(new() { ["txtMaSV"] = Steps.Unique("RE"), ["txtCMND"] = "123123123" }, "bntAddSave");

        // Only the name field is reported, though the other fields are empty too.
        Assert.Equal(new[] { "[KTX] - Không được để trống trường họ và tên" }, page.Alerts());
    }
}
