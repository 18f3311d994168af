/*
 * Checks pages that need only a GET. The home page and the Contacts page must both link every
 * address in Links. Pages with no server work must answer 200, show their heading and hold exactly
 * one form.
 */
using System.Net;
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class PagesTests
{
    /// <summary>
    /// Each entry is matched as an exact href attribute, so a link written any other way does not
    /// count.
    /// </summary>
    static readonly string[] Links =
    {
        "/Default.aspx", "/View/Pages/Introduce.aspx", "/View/Pages/Information.aspx", "/View/Pages/Services.aspx", "/View/Pages/Registry.aspx",
        "/View/Pages/Contacts.aspx", "/View/Managements/ManagementArea.aspx", "/View/Managements/ManagementRoom.aspx",
        "/View/Managements/ManagementStudents.aspx", "/View/Managements/ManagementBills.aspx", "/View/Managements/ManagementDisciplinary.aspx",
    };

    [Fact]
    public async Task HomePageAndBothMastersLinkToEveryPage()
    {
        var home = await WebFormPage.Open("/");
        // A page from View/Pages is checked alongside the home page, so a link missing from either
        // one fails the test.
        var page = await WebFormPage.Open("/View/Pages/Contacts.aspx");

        Assert.Equal(HttpStatusCode.OK, home.Status);
        Assert.Contains("<h1>Ký túc xá sinh viên</h1>", home.Html);
        foreach (string link in Links)
        {
            Assert.Contains("href=\"" + link + "\"", home.Html);
            Assert.Contains("href=\"" + link + "\"", page.Html);
        }
    }

    [Theory]
    [InlineData("/View/Pages/Introduce.aspx", "Giới thiệu")]
    [InlineData("/View/Pages/Information.aspx", "Thông tin")]
    [InlineData("/View/Pages/Services.aspx", "Dịch vụ")]
    [InlineData("/View/Managements/ManagementDisciplinary.aspx", "Quản lý kỷ luật")]
    public async Task PageWithNoServerWorkOpens(string path, string heading)
    {
        var page = await WebFormPage.Open(path);

        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Contains("<h1>" + heading + "</h1>", page.Html);
        // Exactly one "<form " tag must appear in the page's HTML.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(page.Html, "<form "));
    }
}
