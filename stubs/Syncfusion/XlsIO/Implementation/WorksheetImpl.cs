// Stand-in for Syncfusion XlsIO: a worksheet: its cells by (row, column).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Syncfusion.XlsIO.Implementation
{
    public class WorksheetImpl : IWorksheet
    {
        public WorksheetImpl(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public bool IsGridLinesVisible { get; set; } = true;

        public Dictionary<Tuple<int, int>, CellImpl> Cells { get; } = new Dictionary<Tuple<int, int>, CellImpl>();

        public IRange Range { get { return new RangeImpl(this, 1, 1, 1, 1); } }

        public IRange UsedRange
        {
            get
            {
                if (Cells.Count == 0) return new RangeImpl(this, 1, 1, 1, 1);
                return new RangeImpl(this, Cells.Keys.Min(k => k.Item1), Cells.Keys.Min(k => k.Item2), Cells.Keys.Max(k => k.Item1), Cells.Keys.Max(k => k.Item2));
            }
        }

        public IRange[] Rows
        {
            get
            {
                if (Cells.Count == 0) return new IRange[0];
                int lastRow = Cells.Keys.Max(k => k.Item1);
                int lastColumn = Cells.Keys.Max(k => k.Item2);
                return Enumerable.Range(1, lastRow).Select(r => (IRange)new RangeImpl(this, r, 1, r, lastColumn)).ToArray();
            }
        }

        public CellImpl Cell(int row, int column)
        {
            var key = Tuple.Create(row, column);
            CellImpl cell;
            if (!Cells.TryGetValue(key, out cell))
            {
                Cells[key] = cell = new CellImpl();
            }
            return cell;
        }

        public void Write(XmlWriter writer, string ns, List<CellImpl.Format> formats)
        {
            writer.WriteStartElement("Worksheet", ns);
            writer.WriteAttributeString("Name", ns, Name);
            writer.WriteStartElement("Table", ns);
            foreach (var row in Cells.Keys.Select(k => k.Item1).Distinct().OrderBy(r => r))
            {
                writer.WriteStartElement("Row", ns);
                writer.WriteAttributeString("Index", ns, row.ToString());
                foreach (var entry in Cells.Where(c => c.Key.Item1 == row && !c.Value.Covered).OrderBy(c => c.Key.Item2))
                {
                    writer.WriteStartElement("Cell", ns);
                    writer.WriteAttributeString("Index", ns, entry.Key.Item2.ToString());
                    writer.WriteAttributeString("StyleID", ns, "s" + formats.IndexOf(entry.Value.Style));
                    if (entry.Value.MergeAcross > 0) writer.WriteAttributeString("MergeAcross", ns, entry.Value.MergeAcross.ToString());
                    if (entry.Value.MergeDown > 0) writer.WriteAttributeString("MergeDown", ns, entry.Value.MergeDown.ToString());
                    writer.WriteStartElement("Data", ns);
                    // Every value is written as a string, so numbers open as text; XlsIO keeps
                    // numeric cells as numbers.
                    writer.WriteAttributeString("Type", ns, "String");
                    writer.WriteString(entry.Value.Text ?? string.Empty);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteStartElement("WorksheetOptions", "urn:schemas-microsoft-com:office:excel");
            if (!IsGridLinesVisible)
            {
                writer.WriteElementString("DoNotDisplayGridlines", "urn:schemas-microsoft-com:office:excel", string.Empty);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
