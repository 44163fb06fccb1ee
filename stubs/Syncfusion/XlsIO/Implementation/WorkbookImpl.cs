// Stand-in for Syncfusion XlsIO: a workbook of worksheets, saved as SpreadsheetML (the XML workbook Excel opens).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace Syncfusion.XlsIO.Implementation
{
    public class WorkbookImpl : IWorkbook, IWorksheets
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly List<WorksheetImpl> sheets = new List<WorksheetImpl>();

        public WorkbookImpl(int worksheets)
        {
            for (int i = 1; i <= worksheets; i++)
            {
                sheets.Add(new WorksheetImpl("Sheet" + i));
            }
        }

        public IWorksheets Worksheets { get { return this; } }

        public int Count { get { return sheets.Count; } }

        public IWorksheet this[int index] { get { return sheets[index]; } }

        public void SaveAs(string fileName)
        {
            var styles = new List<CellImpl.Format>();
            var settings = new XmlWriterSettings { Indent = true };
            using (var writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", Ss);
                writer.WriteAttributeString("xmlns", "ss", null, Ss);
                var formats = sheets.SelectMany(s => s.Cells.Values).Select(c => c.Style).Distinct().ToList();
                writer.WriteStartElement("Styles", Ss);
                for (int i = 0; i < formats.Count; i++)
                {
                    writer.WriteStartElement("Style", Ss);
                    writer.WriteAttributeString("ID", Ss, "s" + i);
                    if (formats[i].Bold)
                    {
                        writer.WriteStartElement("Font", Ss);
                        writer.WriteAttributeString("Bold", Ss, "1");
                        writer.WriteEndElement();
                    }
                    if (!formats[i].Color.IsEmpty)
                    {
                        writer.WriteStartElement("Interior", Ss);
                        writer.WriteAttributeString("Color", Ss, ColorTranslator.ToHtml(Color.FromArgb(formats[i].Color.ToArgb())));
                        writer.WriteAttributeString("Pattern", Ss, "Solid");
                        writer.WriteEndElement();
                    }
                    if (formats[i].Border != ExcelLineStyle.None)
                    {
                        writer.WriteStartElement("Borders", Ss);
                        foreach (var position in new[] { "Left", "Top", "Right", "Bottom" })
                        {
                            writer.WriteStartElement("Border", Ss);
                            writer.WriteAttributeString("Position", Ss, position);
                            writer.WriteAttributeString("LineStyle", Ss, "Continuous");
                            writer.WriteAttributeString("Weight", Ss, ((int)formats[i].Border).ToString());
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                foreach (var sheet in sheets)
                {
                    sheet.Write(writer, Ss, formats);
                }
                writer.WriteEndElement();
            }
        }

        public void Close()
        {
        }
    }
}
