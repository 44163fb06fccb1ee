/*
 * Inputs for HtmlToPdfConverter: the HTML, optional header and footer text, and a Date set to
 * local time at construction.
 */
using System;

namespace NeraSketchViewCommon.Pdf
{
    public class PdfSettings
    {
        public string Html { get; set; }

        public DateTime Date { get; set; }

        public string Header { get; set; }

        public string Footer { get; set; }

        public PdfSettings(string html)
        {
            Html = html;
            Date = DateTime.Now;
        }
    }
}
