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

        /// <summary>Reads a workbook saved by SaveAs: its worksheets' names, cells' texts and merges.</summary>
        public static WorkbookImpl Load(string fileName)
        {
            var workbook = new WorkbookImpl(0);
            var document = new System.Xml.XmlDocument();
            document.Load(fileName);
            var names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("ss", Ss);
            foreach (XmlElement sheetElement in document.SelectNodes("/ss:Workbook/ss:Worksheet", names))
            {
                var sheet = new WorksheetImpl(sheetElement.GetAttribute("Name", Ss));
                workbook.sheets.Add(sheet);
                int rowIndex = 0;
                foreach (XmlElement rowElement in sheetElement.SelectNodes("ss:Table/ss:Row", names))
                {
                    rowIndex = Index(rowElement, rowIndex + 1);
                    int columnIndex = 0;
                    foreach (XmlElement cellElement in rowElement.SelectNodes("ss:Cell", names))
                    {
                        columnIndex = Index(cellElement, columnIndex + 1);
                        var cell = sheet.Cell(rowIndex, columnIndex);
                        cell.Text = cellElement.SelectSingleNode("ss:Data", names)?.InnerText ?? string.Empty;
                        cell.MergeAcross = Index(cellElement, 0, "MergeAcross");
                        cell.MergeDown = Index(cellElement, 0, "MergeDown");
                        for (int r = rowIndex; r <= rowIndex + cell.MergeDown; r++)
                        {
                            for (int c = columnIndex; c <= columnIndex + cell.MergeAcross; c++)
                            {
                                if (r != rowIndex || c != columnIndex)
                                {
                                    sheet.Cell(r, c).Covered = true;
                                }
                            }
                        }
                        columnIndex += cell.MergeAcross;
                    }
                }
            }
            return workbook;
        }

        private static int Index(XmlElement element, int otherwise, string attribute = "Index")
        {
            int value;
            return int.TryParse(element.GetAttribute(attribute, Ss), out value) ? value : otherwise;
        }

        public IWorksheets Worksheets { get { return this; } }

        public int Count { get { return sheets.Count; } }

        public IWorksheet this[int index] { get { return sheets[index]; } }

        /// <summary>
        /// Writes SpreadsheetML XML whatever the file name's extension, unlike XlsIO, which saves
        /// in the workbook's binary or Open XML format.
        /// </summary>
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
                // A format holds only bold, fill colour and border, so font colours set through
                // IFont.Color are not saved, unlike in XlsIO.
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

        /// <summary>
        /// Does nothing in this stub, while in XlsIO Close closes the workbook and releases it.
        /// </summary>
        public void Close()
        {
        }
    }
}
