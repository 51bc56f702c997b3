using System.Net;
using System.Text.RegularExpressions;

namespace WindowCommentReport.Tests;

/// <summary>Drives the site that run.sh serves as a browser does: it keeps the session cookie and
/// posts a page back with its hidden fields.</summary>
public class Browser
{
    public static readonly Uri Site = new("http://127.0.0.1:8080/");

    private readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Site };
    private string path = "", html = "";

    public async Task<string> Get(string page)
    {
        path = page;
        return html = await http.GetStringAsync(page);
    }

    public async Task<string> PostBack(params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string> { ["__EVENTTARGET"] = "", ["__EVENTARGUMENT"] = "" };
        foreach (Match hidden in Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
        foreach (var (name, value) in fields)
            form[name] = value;
        var response = await http.PostAsync(path, new FormUrlEncodedContent(form));
        return html = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
    }
}
