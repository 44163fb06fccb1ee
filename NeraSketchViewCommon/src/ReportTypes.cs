/*
 * Groups report-related types: serializable shapes for report pages, groups and elements, checkbox
 * status maps, and string constants for messages, events and button actions. A ReportPageData
 * holds groups keyed by string, and each group is a named list of elements with a label, a value
 * and an optional value. CBStatusData maps string keys to enabled and checked flags.
 */
using System;
using System.Collections.Generic;

namespace NeraSketchViewCommon
{
    public class ReportTypes
    {
        [Serializable]
        public class ReportPageData
        {
            public int PageId { get; set; }
            public bool Visited { get; set; }
            public bool Validated { get; set; }
            /// <summary>
            /// A public field, unlike the page's other members, and it starts null, so callers
            /// create the dictionary before adding groups.
            /// </summary>
            public Dictionary<string, ReportTypes.ReportGroupData> reportGroupsData;
        }

        [Serializable]
        public class ReportGroupData
        {
            public string groupName;
            public List<ReportElement> reportElement;
        }

        [Serializable]
        public class ReportElement
        {
            public string Label { get; set; }
            public string Value { get; set; }
            public string OptionalValue { get; set; }
        }

        [Serializable]
        public class CBStatusData
        {
            /// <summary>
            /// Also a field that starts null until a caller assigns a dictionary.
            /// </summary>
            public Dictionary<string, CBStatus> cbStatusData;
        }

        [Serializable]
        public class CBStatus
        {
            public bool Enabled { get; set; }
            public bool Checked { get; set; }
        }        

        public class MessageId
        {
            public const string IS_CONNECTED = "IsConnected";
            /// <summary>
            /// The value drops the PERFORM_ prefix for this constant and the next two, while the
            /// last two values keep it.
            /// </summary>
            public const string PERFORM_STORE_TO_DRIVE = "STORE_TO_DRIVE";
            public const string PERFORM_STORE_TO_PC = "STORE_TO_PC";
            public const string PERFORM_RETRIEVE_FROM_DRIVE = "RETRIEVE_FROM_DRIVE";
            public const string PERFORM_IMPORT_PC = "PERFORM_IMPORT_PC";
            public const string PERFORM_CREATE_NEW = "PERFORM_CREATE_NEW";
        }

        public class EventId
        {
            public const string IS_ONLINE = "IsOnline";
        }

        /// <summary>
        /// Notice: Keep in sync any changes to Constants. 
        ///     e.g. SketchViewCommon.ReportTypes.ReportButtonActions  &  ObconfView\ObconfViewResources\Constants.cs
        /// </summary>
        public class ReportButtonActions
        {
            /// <summary>
            /// Each value differs from its identifier, so code that compares against these actions
            /// sees the values, not the names.
            /// </summary>
            public const string CREATE = "CreateReport";
            public const string IMPORT_DEVICE = "ImportDevice";
            public const string IMPORT_PC = "ImportPC";
            public const string STORE_PC = "StorePC";
            public const string STORE_DRIVE = "StoreDrive";
        }
    }
}
