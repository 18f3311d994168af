using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace StudentHostel.Tests;

/// <summary>
/// A Web Forms page as a browser holds it: GET it, then POST its form back with the hidden fields,
/// the values typed or chosen, and the button pressed or the __EVENTTARGET of a postback link or list.
/// </summary>
public class WebFormPage
{
    public const string Site = "http://127.0.0.1:8080";
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(2) };
    readonly string path;
    List<KeyValuePair<string, string>> fields = new();

    public string Html { get; private set; }
    public HttpStatusCode Status { get; private set; }

    WebFormPage(string path) => this.path = path;

    public static async Task<WebFormPage> Open(string path)
    {
        var page = new WebFormPage(path);
        page.Load(await page.client.GetAsync(Site + path));
        return page;
    }

    void Load(HttpResponseMessage response)
    {
        Status = response.StatusCode;
        Html = Encoding.UTF8.GetString(response.Content.ReadAsByteArrayAsync().Result);
        fields = new();
        foreach (Match input in Regex.Matches(Html, @"<input\b[^>]*>"))
        {
            string type = Attribute(input.Value, "type") ?? "text", name = Attribute(input.Value, "name");
            if (name != null && !input.Value.Contains("disabled") && type is "text" or "hidden" or "password")
                fields.Add(new(name, Attribute(input.Value, "value") ?? ""));
        }
        foreach (Match select in Regex.Matches(Html, @"<select\b[^>]*>.*?</select>", RegexOptions.Singleline))
        {
            string name = Attribute(select.Value, "name");
            if (name == null || Regex.IsMatch(select.Value, @"^<select[^>]*disabled")) continue;
            var options = Regex.Matches(select.Value, @"<option\b[^>]*>");
            var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields.Add(new(name, Attribute(chosen.Value, "value")));
        }
        foreach (Match area in Regex.Matches(Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
        {
            if (!area.Groups[1].Value.Contains("disabled")) fields.Add(new(Attribute(area.Value, "name"), WebUtility.HtmlDecode(area.Groups[2].Value)));
        }
    }

    static string Attribute(string tag, string name)
    {
        var match = Regex.Match(tag, @"\s" + name + @"=""([^""]*)""");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }

    /// <summary>The unique name of the control whose ID is id, as its field or its postback link names it.</summary>
    public string Name(string id) => Regex.Match(Html, @"[\w$]*\$" + Regex.Escape(id) + @"(?![\w$])").Value;

    /// <summary>The value that a list posts for the entry showing text.</summary>
    public string Option(string id, string text)
    {
        string select = Regex.Match(Html, @"<select name=""" + Regex.Escape(Name(id)) + @""".*?</select>", RegexOptions.Singleline).Value;
        var option = Regex.Matches(select, @"<option value=""([^""]*)""[^>]*>(.*?)</option>").First(o => WebUtility.HtmlDecode(o.Groups[2].Value) == text);
        return option.Groups[1].Value;
    }

    public string Value(string id) => fields.FirstOrDefault(f => f.Key == Name(id)).Value;

    /// <summary>The texts of a list's entries.</summary>
    public List<string> Options(string id)
    {
        string select = Regex.Match(Html, @"<select name=""" + Regex.Escape(Name(id)) + @""".*?</select>", RegexOptions.Singleline).Value;
        return Regex.Matches(select, @"<option[^>]*>(.*?)</option>").Select(o => WebUtility.HtmlDecode(o.Groups[1].Value)).Where(t => t.Length > 0).ToList();
    }

    /// <summary>Posts the form back. values are keyed by control ID; ticks are grid rows to tick, as (grid ID, row number).</summary>
    public async Task<WebFormPage> Post(Dictionary<string, string> values = null, string button = null, string target = null,
        string argument = "", params (string grid, int row)[] ticks)
    {
        var posted = new List<KeyValuePair<string, string>>(fields.Where(f => f.Key is not ("__EVENTTARGET" or "__EVENTARGUMENT")));
        foreach (var value in values ?? new())
        {
            string name = Name(value.Key);
            posted.RemoveAll(f => f.Key == name);
            posted.Add(new(name, value.Value));
        }
        if (button != null) posted.Add(new(Name(button), "x"));
        posted.Add(new("__EVENTTARGET", target == null ? "" : Name(target)));
        posted.Add(new("__EVENTARGUMENT", argument));
        foreach (var (grid, row) in ticks) posted.Add(new(Name(grid) + "$Sel", row.ToString()));
        Load(await client.PostAsync(Site + path, new FormUrlEncodedContent(posted)));
        return this;
    }

    /// <summary>Chooses the entry showing text in a list that posts back when it changes.</summary>
    public Task<WebFormPage> Choose(string id, string text) => Post(new() { [id] = Option(id, text) }, target: id);

    /// <summary>The messages the page shows in alert boxes.</summary>
    public List<string> Alerts() => Regex.Matches(Html, @"alert\('(.*?)'\);").Select(m => Regex.Unescape(m.Groups[1].Value)).ToList();

    /// <summary>The rows of a grid, each as its cell texts, without the header row.</summary>
    public List<string[]> Grid(string id)
    {
        string table = Regex.Match(Html, @"id=""[^""]*" + id + @""">\s*<table class=""dxgv"">(.*?)</table>", RegexOptions.Singleline).Groups[1].Value;
        return Regex.Matches(table, @"<tr>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
            .Select(row => Regex.Matches(row.Groups[1].Value, @"<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                .Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]+>", "")).Trim()).ToArray())
            .Where(cells => cells.Length > 1).ToList();
    }

    /// <summary>The number of the grid row whose cells include text.</summary>
    public int Row(string grid, string text) => Grid(grid).FindIndex(cells => cells.Contains(text)) + FirstShownRow(grid);

    int FirstShownRow(string grid) => int.Parse(fields.First(f => f.Key == Name(grid)).Value.Split(':')[0]);

    /// <summary>The text of a label.</summary>
    public string Text(string id) => WebUtility.HtmlDecode(Regex.Match(Html, @"<span id=""[^""]*_" + id + @""">(.*?)</span>").Groups[1].Value);

    public bool Shows(string id) => Name(id).Length > 0;
}
