/*
 * Lets tests read what the site mailed. Find rescans every file in SiteFixture.MailDirectory on
 * each attempt and parses each one with Parse. Parse splits the headers from the body, unfolds
 * continued header lines, decodes a base64 body and passes the Subject through DecodeWords.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace StudentHostel.Tests;

/// <summary>A message that the SMTP server wrote into its Maildir, with its headers and body decoded.</summary>
public record Mail(string From, string To, string Subject, string Body)
{
    /// <summary>Waits a little for a message to the address whose subject is subject.</summary>
    public static Mail Find(string to, string subject)
    {
        // Twenty attempts 250 ms apart give about five seconds before null is returned, and the
        // first matching file wins.
        for (int attempt = 0; attempt < 20; attempt++)
        {
            if (Directory.Exists(SiteFixture.MailDirectory))
            {
                var mail = Directory.GetFiles(SiteFixture.MailDirectory).Select(file => Parse(File.ReadAllText(file)))
                    .FirstOrDefault(m => m.To.Contains(to) && m.Subject == subject);
                if (mail != null) return mail;
            }
            Thread.Sleep(250);
        }
        return null;
    }

    static Mail Parse(string text)
    {
        int split = text.IndexOf("\n\n", StringComparison.Ordinal);
        // A folded header (a newline followed by spaces or tabs) is joined with one space, so that
        // each header can match on a single line.
        string headers = Regex.Replace(text[..split], @"\n[ \t]+", " "), body = text[(split + 2)..];
        // Header gives an empty string when the header is absent, since an unmatched group's Value
        // is empty.
        string Header(string name) => Regex.Match(headers, "^" + name + @": (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();
        if (Header("Content-Transfer-Encoding") == "base64") body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Trim()));
        return new Mail(Header("From"), Header("To"), DecodeWords(Header("Subject")), body.Trim());
    }

    /// <summary>Decodes RFC 2047 encoded words (=?utf-8?B?..?= and =?utf-8?Q?..?=).</summary>
    static string DecodeWords(string value) => Regex.Replace(Regex.Replace(value, @"\?=\s+=\?", "?==?"), @"=\?[^?]+\?([BbQq])\?([^?]*)\?=", word =>
    {
        // Encoded words separated only by whitespace were joined first, because that whitespace is
        // not part of the text. Group 1 picks B or Q, and group 2 holds the encoded text.
        string data = word.Groups[2].Value;
        if (word.Groups[1].Value is "B" or "b") return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        var bytes = new List<byte>();
        for (int i = 0; i < data.Length; i++)
        {
            // In Q form, =XX is one hex byte and _ is a space. For example, =C3=A1 adds the bytes
            // C3 and A1, which decode as UTF-8 to á.
            if (data[i] == '=') { bytes.Add(Convert.ToByte(data.Substring(i + 1, 2), 16)); i += 2; }
            else bytes.Add((byte)(data[i] == '_' ? ' ' : data[i]));
        }
        return Encoding.UTF8.GetString(bytes.ToArray());
    });
}
