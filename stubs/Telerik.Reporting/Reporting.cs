// Stand-in for Telerik's Telerik.Reporting assembly, which no registry serves here: a report is a
// tree of items, and the only renderer, "PDF", writes the report's text boxes as lines of text on
// one page in a standard font.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Telerik.Reporting
{
    public class ReportItemBase
    {
        private readonly List<ReportItemBase> items = new List<ReportItemBase>();

        public string Name { get; set; }

        public List<ReportItemBase> Items
        {
            get { return items; }
        }
    }

    public class Report : ReportItemBase
    {
    }

    public class DetailSection : ReportItemBase
    {
    }

    public class TextBox : ReportItemBase
    {
        public string Value { get; set; }
    }
}

namespace Telerik.Reporting.XmlSerialization
{
    // The site names this namespace in a using directive and uses nothing of it.
    internal static class NamespaceHolder
    {
    }
}

namespace Telerik.Reporting.Processing
{
    public static class ReportProcessor
    {
        /// <summary>
        /// This stub ignores deviceInfo, which Telerik's processor reads as options for the chosen
        /// format.
        /// </summary>
        public static byte[] Render(string format, Report report, Hashtable deviceInfo,
            out string mimeType, out string extension, out Encoding encoding)
        {
            // Only "PDF" renders in this stub, and any other format throws NotSupportedException,
            // whereas Telerik's processor also renders other formats.
            if (format != "PDF")
                throw new NotSupportedException("The " + format + " format is not supported.");
            var text = new StringBuilder("BT /F1 16 Tf 72 760 Td 24 TL");
            AppendTextBoxes(report, text);
            text.Append(" ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n")
                .Append(xref).Append("\n%%EOF\n");
            mimeType = "application/pdf";
            extension = "pdf";
            encoding = Encoding.GetEncoding(1252);
            return encoding.GetBytes(pdf.ToString());
        }

        /// <summary>
        /// Only text box values reach the page, one per line, and every position, size and style is
        /// dropped, unlike Telerik's renderer, which lays each item out.
        /// </summary>
        private static void AppendTextBoxes(ReportItemBase item, StringBuilder text)
        {
            var textBox = item as TextBox;
            if (textBox != null)
                text.Append(" (").Append(textBox.Value.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '");
            foreach (ReportItemBase child in item.Items)
                AppendTextBoxes(child, text);
        }
    }
}
