// Stand-in for Syncfusion XlsIO: one cell: its text, format and merge.
using System.Drawing;

namespace Syncfusion.XlsIO.Implementation
{
    public class CellImpl
    {
        public string Text { get; set; }

        public Format Style { get; set; } = new Format(false, Color.Empty, ExcelLineStyle.None);

        /// <summary>The colour of the cell's font.</summary>
        public ExcelKnownColors FontColor { get; set; } = ExcelKnownColors.Black;

        /// <summary>How many columns to the right the cell spans when it heads a merge.</summary>
        public int MergeAcross { get; set; }

        /// <summary>How many rows down the cell spans when it heads a merge.</summary>
        public int MergeDown { get; set; }

        /// <summary>A cell covered by another cell's merge.</summary>
        public bool Covered { get; set; }

        public struct Format
        {
            public Format(bool bold, Color color, ExcelLineStyle border)
            {
                Bold = bold;
                Color = color;
                Border = border;
            }

            public bool Bold { get; }

            public Color Color { get; }

            public ExcelLineStyle Border { get; }
        }
    }
}
