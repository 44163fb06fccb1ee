using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace NeraSketchViewCommon
{
    /// <summary>
    /// Shared helpers for parsing values, naming controls and comparing lists.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Count of Tab length used on tool tip.
        /// </summary>
        public const UInt32 DefaultTooltipLineLength = 45;
        /// <summary>
        /// Returns the text before the first space, for example "12.5 Hz" gives "12.5". Null or
        /// empty input gives an empty string.
        /// </summary>
        public static string GetValueWithoutUnit(string numericText)
        {
            if (string.IsNullOrEmpty(numericText))
            {
                return string.Empty;
            }

            // Text without a space is returned whole. A leading space gives an empty result.
            return numericText.Split(new char[] { ' ' })[0];
        }

        #region Control naming convention 
        /// <summary>
        /// Fixed middle part of every generated control name.
        /// </summary>
        private const string SketchviewUserControlBaseName = "SketchviewUserControl";

        /// <summary>
        /// Build a control name for a Sxyz parameter according to the ADxx control id.
        /// </summary>
        /// <param name="parameterSet">Parameter set.</param>
        /// <param name="adxxControlId">Related ADxx control id, e.g. "AD12"</param>
        /// <returns>The related Sxyz control name, e.g. s1SketchviewUserControl03</returns>
        public static string BuildSxyzControlName(ParameterSet parameterSet, string adxxControlId)
        {
            // For example, Set1 with "AD12" gives 12, then "S112", then
            // "s112SketchviewUserControl". An id that does not parse gives number 0, so the result
            // is "s100SketchviewUserControl".
            var adxxParameterNumber = GetADxxParameterControlNumber(adxxControlId);
            return BuildSketchviewControlName(
                BuildSxyzParameterId(parameterSet, adxxParameterNumber));
        }

        /// <summary>
        /// Build a Sxyz parameter id.
        /// </summary>
        /// <param name="parameterSet">Parameter set.</param>
        /// <param name="parameterNumber">Parameter number. Limited to 99.</param>
        /// <returns>A Sxyz parameter id.</returns>
        public static string BuildSxyzParameterId(ParameterSet parameterSet, Int32 parameterNumber)
        {
            // "d2" pads to at least two digits: 5 gives "05" and 788 stays "788". The enum's
            // integer value is inserted, so None gives "S0…".
            return $@"S{(Int32)parameterSet}{parameterNumber.ToString("d2", CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Build a Sketchview control name.
        /// </summary>
        /// <param name="parameterId">Id of the parameter to which is bound the Sketchview user control.</param>
        /// <param name="suffix">Optional suffix.</param>
        /// <returns>The Sketchview control name.</returns>
        public static string BuildSketchviewControlName(string parameterId, string suffix)
        {
            // Only the id is lowercased. The base name and suffix keep their case. A null
            // parameterId throws.
            return $"{parameterId.ToLowerInvariant()}{SketchviewUserControlBaseName}{suffix}";
        }
        #endregion Control naming convention

        /// <summary>
        /// Extract the parameter number portion from an ADxx control id.
        /// </summary>
        /// <param name="adxxControlId">ADxx control id to parse, e.g. "AD788"</param>
        /// <returns>The parameter number, e.g. 788</returns>
        public static Int32 GetADxxParameterControlNumber(string adxxControlId)
        {
            // Accepts "AD" or "ad" at the start followed by digits, and ignores anything after
            // them. Mixed case such as "Ad" does not match.
            var numericADxxControl = new System.Text.RegularExpressions.Regex(
                "^(AD|ad)(?<Index>\\d+)", System.Text.RegularExpressions.RegexOptions.Compiled);

            // The result of TryParse is ignored. No match or overflow leaves the number at 0, and
            // callers cannot tell this apart from a real 0.
            Int32.TryParse(
                numericADxxControl.Match(adxxControlId).Groups["Index"].Value,
                NumberStyles.Integer,
                CultureInfo.CurrentCulture,
                out var parameterNumber);

            return parameterNumber;
        }

        private static string BuildSketchviewControlName(string parameterId)
        {
            return BuildSketchviewControlName(parameterId, string.Empty);
        }

        /// <summary>
        /// Checks if two enum items are equal.
        /// </summary>
        /// <param name="oldEnumItems">First enum items.</param>
        /// <param name="newEnumItems">Second enum items to compare with.</param>
        /// <returns>true if enum items are equal.</returns>
        public static bool AreEnumItemsEqual(Collection<string> oldEnumItems, Collection<string> newEnumItems)
        {
            // Two null lists count as not equal.
            if (oldEnumItems == null)
            {
                return false;
            }

            if (newEnumItems == null)
            {
                return false;
            }

            if (oldEnumItems.Count != newEnumItems.Count)
            {
                return false;
            }

            var enumItemsAreEqual = true;

            // Compares in order and with ordinal case-sensitive equality, so the same items in a
            // different order are not equal.
            for (Int32 i = 0; i < oldEnumItems.Count; i++)
            {
                if (!string.Equals(oldEnumItems[i], newEnumItems[i]))
                {
                    enumItemsAreEqual = false;
                    break;
                }
            }

            return enumItemsAreEqual;
        }
    }
}
