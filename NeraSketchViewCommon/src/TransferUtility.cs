/*
 * Serializable records for panels: RowData describes one row, RAMParameters one parameter, and
 * ContextMenuInfo, DragDropInfo and KeyEventInfo pair a panel name with the row concerned. Every
 * value is a string, including Length, DataLength and RowIndex, so callers convert numbers
 * themselves.
 */
using System;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class RowData
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string LongLabel { get; set; }
        public string Address { get; set; }
        public string LinkedParameter { get; set; }
        public string Length { get; set; }
    }
    [Serializable]
    public class RAMParameters
    {
        public string Code { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
        public string DataLength { get; set; }
    }
    [Serializable]
    public class ContextMenuInfo
    {
        public string Panel { get; set; }
        /// <summary>
        /// Here and in KeyEventInfo the row is a list of strings, while DragDropInfo carries a
        /// typed RowData.
        /// </summary>
        public System.Collections.Generic.IList<string> RowData { get; set; }
        public string MenuItem { get; set; }

        public RAMParameters Parameter { get; set; }
    }

    [Serializable]
    public class DragDropInfo
    {
        public string Panel { get; set; }
        public RowData RowData { get; set; }
        public string RowIndex { get; set; }
    }

    [Serializable]
    public class KeyEventInfo
    {
        public string Panel { get; set; }
        public System.Collections.Generic.IList<string> RowData { get; set; }

        public RAMParameters Parameter { get; set; }
    }
}
