/*
 * Drives the running site over HTTP through Browser and checks three pages. On the start page,
 * each posted-back button must render exactly one iframe window with its own page and pixel size.
 * On the comment page, the test checks the displayed addresses and treats files that appear in the
 * MAILDIR "new" folder as sent mail. Each mail test lists that folder before sending, so only
 * files added by its own send count. On the report page, the test checks for an inline PDF that
 * carries the report title.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WindowCommentReport.Tests;

public class StartPageTests
{
    /// <summary>
    /// Assert.Single fails when the page holds no iframe tag or more than one, so a postback that
    /// renders both windows fails here. Then src, width and height are matched as substrings of
    /// that one tag.
    /// </summary>
    private static void AssertWindow(string html, string url, int width, int height)
    {
        string frame = Assert.Single(Regex.Matches(html, "<iframe[^>]*>")).Value;
        Assert.Contains($"src=\"{url}\"", frame);
        Assert.Contains($"width:{width}px", frame);
        Assert.Contains($"height:{height}px", frame);
    }

    [Fact]
    public async Task EachLinkOpensTheOneWindowOnItsPageAtItsSize()
    {
        var browser = new Browser();
        // Before any postback, the page must render no window.
        Assert.DoesNotContain("<iframe", await browser.Get("Default.aspx"));
        // An __EVENTTARGET naming a control makes the postback act as that control's click. The
        // second postback starts from the page the first one returned, so it also checks that the
        // comment window is gone there.
        AssertWindow(await browser.PostBack(("__EVENTTARGET", "_btnComment")), "/Comment.aspx", 690, 580);
        AssertWindow(await browser.PostBack(("__EVENTTARGET", "_btnReport")), "/PdfReport.aspx", 880, 690);
    }
}

public class CommentPageTests
{
    private const string Email = "comments@localhost";
    /// <summary>
    /// MAILDIR must be set, or Path.Combine gets null and the class fails to initialise.
    /// </summary>
    private static readonly string Inbox = Path.Combine(Environment.GetEnvironmentVariable("MAILDIR")!, "new");

    /// <summary>
    /// Until the first mail is delivered, the folder may not exist, and that counts as an empty
    /// inbox.
    /// </summary>
    private static string[] Mails() => Directory.Exists(Inbox) ? Directory.GetFiles(Inbox) : [];

    private static async Task<string> Send(string category, string content)
    {
        var browser = new Browser();
        await browser.Get("Comment.aspx");
        return await browser.PostBack(("cbCommentType", category), ("tbSubject", "Hello"), ("tbContent", content), ("btnSend", "Send"));
    }

    [Fact]
    public async Task ShowsTitleAndTheEmailSettingAsBothAddresses()
    {
        string html = await new Browser().Get("Comment.aspx");
        Assert.Contains("id=\"lblTitle\">Comment<", html);
        Assert.Contains($"id=\"lblFromEmail\">{Email}<", html);
        Assert.Contains($"id=\"lblToEmail\">{Email}<", html);
    }

    [Fact]
    public async Task SendMailsTheCommentAsEncodedHtml()
    {
        var before = Mails();
        Assert.Contains("alert(\"Comment Sent!\")", await Send("Bug", "Fish & \"chips\"\r\nline 2"));
        // Except removes the files that existed before, so other tests' mail in the shared folder
        // is ignored, and Assert.Single then requires exactly one new file.
        string mail = File.ReadAllText(Assert.Single(Mails().Except(before)));
        Assert.Contains($"To: {Email}", mail);
        Assert.Contains($"From: \"Admin\" <{Email}>", mail);
        Assert.Contains("Subject: Hello", mail);
        Assert.Contains("Content-Type: text/html; charset=utf-8", mail);
        Assert.Contains("Content-Transfer-Encoding: base64", mail);
        // The headers end at the first blank line, so the rest is the base64 body;
        // FromBase64String skips the leading newlines as whitespace.
        string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail[mail.IndexOf("\n\n")..]));
        Assert.Contains("<br><br>Fish &amp; &quot;chips&quot;\r<br>line 2</span>", body);
    }

    [Fact]
    public async Task SendWithoutCategoryAsksForOneAndSendsNothing()
    {
        var before = Mails();
        Assert.Contains("alert(\"Select category...\")", await Send("", "text"));
        // Equal listings before and after the send prove that no mail file was written.
        Assert.Equal(before, Mails());
    }

    [Fact]
    public async Task SendThatTheMailServerRefusesIsReportedAsNotSent()
    {
        // run.sh starts the mail server with a limit of 100000 bytes a mail.
        Assert.Contains("alert(\"Comment not sent!\")", await Send("Bug", new string('x', 150000)));
    }
}

public class ReportPageTests
{
    [Fact]
    public async Task SendsErrorReportAsInlinePdf()
    {
        // A new client without cookies shows that the report needs no session and no postback.
        using var response = await new HttpClient().GetAsync(new Uri(Browser.Site, "PdfReport.aspx"));
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("application/pdf", response.Content.Headers.ContentType!.MediaType);
        Assert.Equal("inline", response.Content.Headers.ContentDisposition!.DispositionType);
        Assert.Equal("ErrorReport.pdf", response.Content.Headers.ContentDisposition.FileName);
        // Latin1 maps each byte to exactly one char, so every byte of the PDF survives the string
        // checks.
        string pdf = Encoding.Latin1.GetString(await response.Content.ReadAsByteArrayAsync());
        Assert.StartsWith("%PDF-", pdf);
        // The title text box's value must appear as a parenthesised PDF string.
        Assert.Contains("(Error Report)", pdf);
    }
}
