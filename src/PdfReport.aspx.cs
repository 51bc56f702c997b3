/*
 * Sends a report to the browser as an inline PDF instead of page markup. InitializeCulture runs
 * before Page_Load and sets the thread cultures from the session language, storing a default in
 * the session when none is set. Page_Load then builds the report and passes it to exportToPDF,
 * which renders it to bytes and writes them as the whole response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using System.Data.SqlClient;
using Telerik.Reporting.XmlSerialization;

namespace WindowCommentReport
{
    public partial class PdfReport : System.Web.UI.Page
    {

        #region private
        
        private void exportToPDF(string reportName,Report reportToExport)
        {
            string mimeType = string.Empty;
            string extension = string.Empty;
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            System.Collections.Hashtable deviceInfo = new System.Collections.Hashtable();

            // Subset embedding puts only the glyphs the report uses into the PDF.
            deviceInfo["FontEmbedding"] = "Subset";
            byte[] bytes = ReportProcessor.Render("PDF", reportToExport, deviceInfo, out mimeType, out extension, out encoding);

            string fileName = reportName + ".pdf";

            Response.Clear();
            Response.ContentType = mimeType;
            Response.Cache.SetCacheability(HttpCacheability.Private);
            Response.Expires = -1;
            Response.Buffer = false;
            // "inline" asks the browser to show the PDF in place, for example inside the popup,
            // rather than download it; the file name is used if the user saves it.
            Response.AddHeader("Content-Disposition", string.Format("{0};FileName=\"{1}\"",
                 "inline", fileName));
            Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Ends the request so no page markup is written after the PDF bytes.
            Response.End();
        }

        #endregion

        #region protected

        protected void Page_Load(object sender, EventArgs e)
        {
            exportToPDF("ErrorReport", new ErrorReport());
        }

        protected override void InitializeCulture()
        {
            if (Session["language"] == null)
                Session["language"] = "he-il";
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["language"] as String);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["language"] as String);
            base.InitializeCulture();
        }

        #endregion

    }
}
