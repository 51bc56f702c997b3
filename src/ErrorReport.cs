/*
 * Builds the report's item tree in code: the constructor runs InitializeComponent, which places a
 * text box reading "Error Report" inside a detail section.
 */
namespace WindowCommentReport
{
    /// <summary>The report that PdfReport.aspx sends as a PDF: one section whose text box titles it.</summary>
    public class ErrorReport : Telerik.Reporting.Report
    {
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.TextBox titleTextBox;

        public ErrorReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.detail = new Telerik.Reporting.DetailSection();
            this.titleTextBox = new Telerik.Reporting.TextBox();
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] { this.titleTextBox });
            this.detail.Name = "detail";
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Value = "Error Report";
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] { this.detail });
            this.Name = "ErrorReport";
        }
    }
}
