/*
 * Sends the contact form and checks three things: the success alert, a message to the contact
 * address that carries the sender's address and body, and that the reset button empties the form.
 */
using Xunit;

namespace StudentHostel.Tests;

[Collection("Site")]
public class ContactsTests
{
    [Fact]
    public async Task MessageArrivesByMailAndResetClearsTheForm()
    {
        string subject = Steps.Unique("Hỏi về phòng trống ");
        var page = await WebFormPage.Open("/View/Pages/Contacts.aspx");

        await page.Post(new()
        {
            ["txtTieuDe"] = subject, ["txtHoTen"] = "Nguyễn Văn Khách", ["txtEmail"] = "khach@visitor.example",
            ["txtPhone"] = "0912345678", ["txtNoiDung"] = "Ký túc xá còn phòng trống cho nữ không?",
        }, "bntSubmit");

        Assert.Equal(new[] { "Gửi thông tin thành công!" }, page.Alerts());
        // Mail.Find polls the Maildir for about five seconds, because delivery can trail the
        // page's reply.
        var mail = Mail.Find("contact@hostel.example", subject);
        Assert.NotNull(mail);
        Assert.Contains("khach@visitor.example", mail.From);
        Assert.Equal("Ký túc xá còn phòng trống cho nữ không?", mail.Body);

        await page.Post(button: "bntReset");
        Assert.Equal("", page.Value("txtTieuDe"));
        Assert.Equal("", page.Value("txtEmail"));
        Assert.Equal("", page.Value("txtNoiDung"));
    }
}
