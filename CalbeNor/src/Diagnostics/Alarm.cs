/*
 * Represents one alarm with a label, five group-membership flags, a grid row path and one
 * attribute path per group. GetGroupName maps an attribute path to a group name.
 * GetGroupsToBeUpdated checks whether that group's flag differs from a new value. The remaining
 * methods list the assigned groups by resource label, count them, or build a grid row array.
 */
using System.Collections.Generic;
using CalbeNor.Properties;

namespace CalbeNor.Diagnostics
{
    public class Alarm
    {
        #region Global Constants
        /// <summary>
        /// Internal group names: GetGroupName returns them and GetGroupsToBeUpdated compares
        /// against them, while the lists shown to users use the Resources labels.
        /// </summary>
        private const string ALARM_GROUP_1_NAME = "Group1";
        private const string ALARM_GROUP_2_NAME = "Group2";
        private const string ALARM_GROUP_3_NAME = "Group3";
        private const string ALARM_GROUP_4_NAME = "Group4";
        private const string ALARM_GROUP_5_NAME = "Group5";
        #endregion

        #region Public Properties
        // Labels
        public string code;
        public string longLabel;

        public bool active;
        // Alarm Association
        public bool group1Active;
        public bool group2Active;
        public bool group3Active;
        public bool group4Active;
        public bool group5Active;

        // Row Identifier Path
        public string rowPathIdentifier;

        // Relation with Alarm Group Status Attributes
        public string group1AttributePath;
        public string group2AttributePath;
        public string group3AttributePath;
        public string group4AttributePath;
        public string group5AttributePath;
        #endregion


        /// <summary>
        /// Returns at most one label, because groupName can match only one constant. For example,
        /// "Group3" with group3Active false and newValue true gives the GROUP_3 label. An unknown
        /// name or an unchanged value gives an empty list. The flags themselves are not modified.
        /// </summary>
        public List<string> GetGroupsToBeUpdated(string groupName, bool newValue)
        {
            List<string> changedGroupList = new List<string>();

            if (this.group1Active != newValue && groupName == ALARM_GROUP_1_NAME)
            {
                changedGroupList.Add(Resources.GROUP_1);
            }

            if (this.group2Active != newValue && groupName == ALARM_GROUP_2_NAME)
            {
                changedGroupList.Add(Resources.GROUP_2);
            }

            if (this.group3Active != newValue && groupName == ALARM_GROUP_3_NAME)
            {
                changedGroupList.Add(Resources.GROUP_3);
            }

            if (this.group4Active != newValue && groupName == ALARM_GROUP_4_NAME)
            {
                changedGroupList.Add(Resources.GROUP_4);
            }

            if (this.group5Active != newValue && groupName == ALARM_GROUP_5_NAME)
            {
                changedGroupList.Add(Resources.GROUP_5);
            }

            return changedGroupList;

        }

        /// <summary>
        /// Labels are added in group order 1 to 5, for each group whose flag is set.
        /// </summary>
        public List<string> GetAssignedGroups()
        {
            List<string> associatedGroupList = new List<string>();
            if (group1Active)
            {
                associatedGroupList.Add(Resources.GROUP_1);
            }
            if (group2Active)
            {
                associatedGroupList.Add(Resources.GROUP_2);
            }
            if (group3Active)
            {
                associatedGroupList.Add(Resources.GROUP_3);
            }
            if (group4Active)
            {
                associatedGroupList.Add(Resources.GROUP_4);
            }
            if (group5Active)
            {
                associatedGroupList.Add(Resources.GROUP_5);
            }

            return associatedGroupList;
        }

        public int GetAssignedGroupsCount()
        {
            List<string> assoGroupList = GetAssignedGroups();
            return assoGroupList.Count;

        }

        public int GetUnAssignedGroupsCount()
        {
            List<string> assoGroupList = GetAssignedGroups();
            // The 5 is the number of group flags, so the result ranges from 0 to 5.
            return 5 - assoGroupList.Count;
        }

        /// <summary>
        /// Checks the paths in group order, so the first equal path wins. It returns an empty
        /// string when none match, and a null key matches a null path.
        /// </summary>
        public string GetGroupName(string attribKey)
        {
            if (group1AttributePath == attribKey)
            { return ALARM_GROUP_1_NAME; }
            if (group2AttributePath == attribKey)
            { return ALARM_GROUP_2_NAME; }
            if (group3AttributePath == attribKey)
            { return ALARM_GROUP_3_NAME; }
            if (group4AttributePath == attribKey)
            { return ALARM_GROUP_4_NAME; }
            if (group5AttributePath == attribKey)
            { return ALARM_GROUP_5_NAME; }

            return "";
        }

        public object[] CreateAlarmRow() {
            // Column order: label, the five flags, then the row path.
            return new object[] { longLabel, group1Active, group2Active, group3Active, group4Active, group5Active, rowPathIdentifier };
        }

        public object[] CreateAlarmRow(bool[] agsBits) {
            // Same columns as above, but each flag is also ANDed with the matching bit. Because &&
            // short-circuits, agsBits[i] is read only when that group flag is true.
            return new object[] { longLabel, group1Active && agsBits[0], group2Active && agsBits[1], group3Active && agsBits[2], group4Active && agsBits[3], group5Active && agsBits[4], rowPathIdentifier };
        }

    }
}
