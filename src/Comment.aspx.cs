/*
 * Lets a user send a categorized comment by email, rendered through a Telerik AJAX panel.
 * InitializeCulture sets the thread cultures from the session language, defaulting to he-il.
 * Page_Load then shows the configured "Email" setting as both sender and recipient. btnSend_Click
 * needs a category to be chosen, builds a right-to-left HTML body from the encoded content, and
 * sends it through SMTP settings read from app settings. readFile returns a file's text.
 */
using System;
using System.Configuration;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Net.Mail;
using Telerik.Web.UI;
using System.IO;


namespace WindowCommentReport
{
    public partial class Comment : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The send handler reads the sender from lblFromEmail.Text, and Page_Load runs before
            // click handlers on each postback, so the label already holds the setting by then.
            lblFromEmail.Text = ConfigurationManager.AppSettings["Email"];
            lblToEmail.Text = ConfigurationManager.AppSettings["Email"];
            lblTitle.Text = "Comment";
        }
        protected override void InitializeCulture()
        {
            // InitializeCulture runs before controls load, so the default is stored first; a first
            // request gets he-il and later requests reuse whatever value the session holds.
            if (Session["language"] == null) Session["language"] = "he-il";
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["language"] as string);
            // CurrentCulture needs a specific culture, so a neutral name such as "he" becomes
            // he-IL here, while the UI culture keeps the name as given.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["language"] as string);
            base.InitializeCulture();
        }
        protected void btnSend_Click(object sender, EventArgs e)
        {

            // An empty value means no category was picked, so nothing is built or sent.
            if (cbCommentType.SelectedValue == "")
            {             
                RadAjaxPanel1.Alert("Select category...");
            }
            else
            {
                try
                {
                    using MailMessage NotificationMsg = new MailMessage();
                    using MailMessage myMessage = new MailMessage();

                    NotificationMsg.Subject = tbSubject.Text;
                    NotificationMsg.IsBodyHtml = true;
                    myMessage.IsBodyHtml = true;
                    NotificationMsg.BodyEncoding = System.Text.Encoding.GetEncoding("utf-8");
                    myMessage.BodyEncoding = System.Text.Encoding.GetEncoding("utf-8");

                    // The body is a right-to-left table with two fixed header rows, a 10px spacer
                    // row, then the content row.
                    NotificationMsg.Body = "<table border=\"0\" dir=\"rtl\" width=\"100%\"><tr dir=\"rtl\" align=\"right\"><td dir=\"rtl\" align=\"right\" valign=\"top\">";
                    NotificationMsg.Body += "<span dir=\"rtl\" style=\"text-align:right; font-family:Arial (Hebrew); font-size:12pt; font-weight:normal;\">";
                    NotificationMsg.Body += "TITLE";
                    NotificationMsg.Body += "</span></td></tr><tr dir=\"rtl\" align=\"right\"><td dir=\"rtl\" align=\"right\" valign=\"top\">";
                    NotificationMsg.Body += "<span dir=\"rtl\" style=\"text-align:right; font-family:Arial (Hebrew); font-size:10pt; font-weight:normal;\">";
                    NotificationMsg.Body += "SUB TITLE";
                    NotificationMsg.Body += "</span></td></tr><tr><td style=\"height:10px\"></td></tr><tr dir=\"rtl\" align=\"right\"><td dir=\"rtl\" align=\"right\" valign=\"top\">";
                    NotificationMsg.Body += "<span dir=\"rtl\" style=\"text-align:right; font-family:Arial (Hebrew); font-size:12pt; font-weight:normal;\">";
                    // Encoding runs before the newline replacement so user markup shows as text
                    // while line breaks survive; "a<b\nc" becomes "a&lt;b<br>c".
                    NotificationMsg.Body += "<br><br>" + System.Web.HttpUtility.HtmlEncode(tbContent.Text).Replace("\n", "<br>");
                    NotificationMsg.Body += "</span></td></tr></table>";

                    string emailTo = ConfigurationManager.AppSettings["Email"];
                    // The setting may hold several addresses, so "a@x;b@y" yields two To
                    // recipients.
                    string[] multiEmailsTo = emailTo.Split(';');

                    NotificationMsg.From = new MailAddress(lblFromEmail.Text, "Admin");

                    foreach (string emailTo1 in multiEmailsTo)
                    {
                        NotificationMsg.To.Add(emailTo1);
                    }

                    NotificationMsg.ReplyTo = new MailAddress(lblFromEmail.Text);


                    using SmtpClient mailClient = new SmtpClient(ConfigurationManager.AppSettings["SmtpMailServer"], int.Parse(ConfigurationManager.AppSettings["MailServerPort"]));

                    mailClient.UseDefaultCredentials = false;
                    // int.Parse and bool.Parse throw on a missing or malformed setting, which
                    // lands in the catch below.
                    mailClient.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["EnableSSL"]);

                    // Explicit credentials are used if either the user name or the password is
                    // set. Only when both are empty does it fall back to the process's default
                    // credentials.
                    if ((!String.IsNullOrEmpty(ConfigurationManager.AppSettings["MailServerUserName"])) || (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["MailServerPassword"])))
                        mailClient.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["MailServerUserName"], ConfigurationManager.AppSettings["MailServerPassword"]);
                    else
                        mailClient.UseDefaultCredentials = true;

                    mailClient.Send(NotificationMsg);


                    // Only reached if Send returned without throwing.
                    RadAjaxPanel1.Alert("Comment Sent!");
                }
                catch (Exception ex)
                {
                    // Any exception, whether from configuration, address parsing or the SMTP
                    // server, is logged and reported to the user with this single message.
                    System.Diagnostics.Trace.TraceError("Comment not sent: " + ex);
                    RadAjaxPanel1.Alert("Comment not sent!");
                }
            }
        }
        protected string readFile(string path)
        {
            // A missing path returns an empty string, so callers see the same result for a missing
            // file and an empty one.
            if (!System.IO.File.Exists(path))
            {
                return string.Empty;
            }
            else
            {
                // The using block closes the reader even though the method returns from inside it.
                using (StreamReader sr = new StreamReader(path))
                {
                    return sr.ReadToEnd();
                }

            }
        }
    }
}
