/*
 * Translates a drive reference string into a list of compatible target references and into a rated
 * current text, using two fixed tables that the constructor fills once. Both public lookups go
 * through GetSourceReferenceKey, which cuts a five-character key out of the reference and checks
 * the characters on each side of it. A value comes back only when both checks pass and the key is
 * in the table. Malformed input, such as null or a string shorter than eleven characters, makes
 * key extraction throw; each public method swallows that and returns an empty list or an empty
 * string. Both tables hold the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValteLix.DeviceConversion
{
    /// <summary>
    /// Mapping between ATV61 drive references and ATV6 compatible drive references
    /// </summary>
    public class AtvReferenceMapping
    {
        /// <summary>
        /// Reference mapping with voltage and current as key dictionary
        /// </summary>
        private Dictionary<string,List<string>> _atv61ToAtv6XxReferenceMapping;


        /// <summary>
        /// Reference mapping with current list as value dictionary
        /// </summary>
        private Dictionary<string,string> _atv61ToAtv6XxReferenceCurrent;

        /// <summary>
        /// Both tables are built here, so each instance carries its own copies and lookups need no
        /// further setup.
        /// </summary>
        public AtvReferenceMapping()
        {
            // The two calls can run in either order, because each fills its own field and neither
            // reads the other.
            InitializeReferenceMappingVoltage();
            InitializeReferenceMappingCurrent();
        }

        /// <summary>
        /// This function returns a list of target references mapped against the source drive reference
        /// </summary>
        /// <param name="sourceDriveReference">Source drive reference string</param>
        /// <returns>list of target references mapped against the source drive reference</returns>
        public List<string> GetTargetReferences(string sourceDriveReference)
        {
            // The caller gets this fresh empty list for any reference that is rejected, unknown,
            // or throws during parsing.
            var targetReferences = new List<string>();
            // The try covers GetSourceReferenceKey, whose Substring calls throw for null or short
            // input; the exception is dropped and the empty list is returned.
            try
            {
                // These flags are filled by GetSourceReferenceKey and are read only when it
                // returns normally.
                bool isDeviceRefCharMatched;
                bool isDeviceRefSuffixCharMatched;

                // Example: "ABCDEHU15M3" gives the key "U15M3" with both flags true, because index
                // 5 is 'H' and the string ends at index 10.
                var sourceReferenceKey = GetSourceReferenceKey(sourceDriveReference,out isDeviceRefCharMatched, out isDeviceRefSuffixCharMatched);

                // All three conditions are required, so a known key with a wrong character at
                // index 5 or 11 still yields the empty list. The && operator short-circuits, so
                // the dictionary is consulted only after both flags pass.
                if (isDeviceRefCharMatched && isDeviceRefSuffixCharMatched && _atv61ToAtv6XxReferenceMapping.ContainsKey(sourceReferenceKey))
                {
                    // Continuing the example, "U15M3" returns the one-element list stored under
                    // that key; every entry in the table lists exactly one target.
                    targetReferences = _atv61ToAtv6XxReferenceMapping[sourceReferenceKey];
                }

            }
            catch (Exception)
            {
                // ignored
            }

            // The result is never null: either the initial empty list or a table value.
            return targetReferences;
        }

        /// <summary>
        /// Returns a string with current information mapped against the source drive reference
        /// </summary>
        /// <param name="sourceDriveReference">Source drive reference string</param>
        /// <returns>string with current information mapped against the source drive reference</returns>
        public string GetSourceCurrent(string sourceDriveReference)
        {
            // The empty string is the result for every rejected or unknown reference, so callers
            // cannot tell a parsing failure from a missing table entry.
            var current = string.Empty;
            try
            {
                bool isDeviceRefCharMatched;
                bool isDeviceRefSuffixCharMatched;

                // This uses the same key extraction and checks as GetTargetReferences, so both
                // methods accept exactly the same references.
                var sourceReferenceKey = GetSourceReferenceKey(sourceDriveReference, out isDeviceRefCharMatched, out isDeviceRefSuffixCharMatched);

                if (isDeviceRefCharMatched && isDeviceRefSuffixCharMatched && _atv61ToAtv6XxReferenceCurrent.ContainsKey(sourceReferenceKey))
                {
                    // Example: "ABCDEHU15M3" yields "14 A"; the value is the table's display text
                    // including its unit, not a number.
                    current = _atv61ToAtv6XxReferenceCurrent[sourceReferenceKey];
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // The result is never null: either the initial empty string or a table value.
            return current;
        }

        /// <summary>
        /// Gets the key(voltage and current of the drive) using the source Drive reference
        /// </summary>
        /// <param name="sourceDriveReference">Source drive reference string</param>
        /// <param name="isDeviceRefCharMatched">Device reference character matched</param>
        /// <param name="isDeviceRefSuffixCharMatched">Device reference suffix character matched</param>
        private string GetSourceReferenceKey(string sourceDriveReference, out bool isDeviceRefCharMatched, out bool isDeviceRefSuffixCharMatched)
        {
            var referenceKey = string.Empty;

            // These are the characters accepted at index 5. The asterisk is compared literally as
            // a character, not used as a wildcard.
            string[] refChars = { "*", "H", "h" };
            // These are the characters accepted at index 11, checked only when the reference is
            // longer than eleven characters.
            string[] refSuffixChars = { "*", "X", "x" };

            // The key is the five characters at indexes 6 to 10. A reference shorter than eleven
            // characters throws ArgumentOutOfRangeException here, before either out flag is
            // assigned, and null throws NullReferenceException.
            referenceKey = sourceDriveReference.Substring(6, 5);
            // A one-character string is compared against the array with exact, case-sensitive
            // equality, which is why both upper- and lower-case letters are listed.
            isDeviceRefCharMatched = refChars.Contains(sourceDriveReference.Substring(5, 1));
            // A reference of exactly eleven characters has no index 11 and passes. For longer ones
            // only index 11 is checked, so "ABCDEHU15M3X99" passes and "ABCDEHU15M3Z" fails;
            // characters after index 11 are ignored.
            isDeviceRefSuffixCharMatched = sourceDriveReference.Length <= 11 || refSuffixChars.Contains(sourceDriveReference.Substring(11, 1));

            // The key is returned even when a flag is false, so callers must check both flags
            // before using it.
            return referenceKey;
        }

        /// <summary>
        /// This function initializes mapping between ATV61  and ATV6 compatible drive references based on voltage as key.
        /// </summary>
        private void InitializeReferenceMappingVoltage()
        {
            // Keys are the five-character segments produced by GetSourceReferenceKey and fall into
            // two series, ending in M3 and in N4. A source key does not always equal the tail of
            // its target: "075M3" maps to a target ending in "U07M3". The collection initializer
            // calls Add, so a key written twice makes construction throw ArgumentException.
            _atv61ToAtv6XxReferenceMapping = new Dictionary<string, List<string>>
            {
                //0.75KW
                {
                    "075M3", new List<string>
                    {
                        "ATV630U07M3"                    }
                },
                //1.5KW
                {
                    "U15M3", new List<string>
                    {
                        "ATV630U15M3"                    }
                },
                //2.2KW
                {
                    "U22M3", new List<string>
                    {
                        "ATV630U22M3"                    }
                },
                //3KW
                {
                    "U30M3", new List<string>
                    {
                        "ATV630U30M3"                    }
                },
                //4KW
                {
                    "U40M3", new List<string>
                    {
                        "ATV630U40M3"                    }
                },
                //5.5KW
                {
                    "U55M3", new List<string>
                    {
                        "ATV630U55M3"                    }
                },
                //7.5KW
                {
                    "U75M3", new List<string>
                    {
                        "ATV630U75M3"                    }
                },
                //11KW
                {
                    "D11M3", new List<string>
                    {
                        "ATV630D11M3"                    }
                },
                //15KW
                {
                    "D15M3", new List<string>
                    {
                        "ATV630D15M3"                    }
                },
                //18.5KW
                {
                    "D18M3", new List<string>
                    {
                        "ATV630D18M3"                    }
                },
                //22KW
                {
                    "D22M3", new List<string>
                    {
                        "ATV630D22M3"                    }
                },
                //30KW
                {
                    "D30M3", new List<string>
                    {
                        "ATV630D30M3"                    }
                },
                //37KW
                {
                    "D37M3", new List<string>
                    {
                        "ATV630D37M3"                    }
                },
                //45KW
                {
                    "D45M3", new List<string>
                    {
                        "ATV630D45M3"                    }
                },
                //55KW
                {
                    "D55M3", new List<string>
                    {
                        "ATV630D55M3"                    }
                },
                //75KW
                {
                    "D75M3", new List<string>
                    {
                        "ATV630D75M3"                    }
                },
                //0.75KW
                {
                    "075N4", new List<string>
                    {
                        "ATV630U07N4"                    }
                },
                //1.5KW
                {
                    "U15N4", new List<string>
                    {
                        "ATV630U15N4"                    }
                },
                //2.2KW
                {
                    "U22N4", new List<string>
                    {
                        "ATV630U22N4"                    }
                },
                //3KW
                {
                    "U30N4", new List<string>
                    {
                        "ATV630U30N4"                    }
                },
                //4KW
                {
                    "U40N4", new List<string>
                    {
                        "ATV630U40N4"                    }
                },
                //5.5KW
                {
                    "U55N4", new List<string>
                    {
                        "ATV630U55N4"                    }
                },
                //7.5KW
                {
                    "U75N4", new List<string>
                    {
                        "ATV630U75N4"                    }
                },
                //11KW
                {
                    "D11N4", new List<string>
                    {
                        "ATV630D11N4"                    }
                },
                //15KW
                {
                    "D15N4", new List<string>
                    {
                        "ATV630D15N4"                    }
                },
                //18.5KW
                {
                    "D18N4", new List<string>
                    {
                        "ATV630D18N4"                    }
                },
                //22KW
                {
                    "D22N4", new List<string>
                    {
                        "ATV630D22N4"                    }
                },
                //30KW
                {
                    "D30N4", new List<string>
                    {
                        "ATV630D30N4"                    }
                },
                //37KW
                {
                    "D37N4", new List<string>
                    {
                        "ATV630D37N4"                    }
                },
                //45KW
                {
                    "D45N4", new List<string>
                    {
                        "ATV630D45N4"                    }
                },
                //55KW
                {
                    "D55N4", new List<string>
                    {
                        "ATV630D55N4"                    }
                },
                //75KW
                {
                    "D75N4", new List<string>
                    {
                        "ATV630D75N4"                    }
                },
                //90KW
                {
                    "D90N4", new List<string>
                    {
                        "ATV630D90N4"                    }
                },
                //110KW
                {
                    "C11N4", new List<string>
                    {
                        "ATV630C11N4"                    }
                },
                //132KW
                {
                    "C13N4", new List<string>
                    {
                        "ATV630C13N4"                    }
                },
                //160KW
                {
                    "C16N4", new List<string>
                    {
                        "ATV630C16N4"                    }
                },
                //220KW
                {
                    "C22N4", new List<string>
                    {
                        "ATV630C22N4"                    }
                },
                //250KW
                {
                    "C25N4", new List<string>
                    {
                        "ATV630C25N4"                    }
                },
                {
                    "C31N4", new List<string>
                    {
                        "ATV630C31N4"                    }
                }
            };
        }

        /// <summary>
        /// This function initializes list with current information based on the key in reference string.
        /// </summary>
        private void InitializeReferenceMappingCurrent()
        {
            // This table must keep the same keys as the reference table; a key present in only one
            // of them would return targets but an empty current for the same input. Values are
            // display text with a unit suffix. The same value, such as "80 A", may appear under
            // several keys, since only keys must be unique.
            _atv61ToAtv6XxReferenceCurrent = new Dictionary<string, string>
            {
                //0.75KW
                {
                    "075M3", "6.3 A"
                },
                //1.5KW
                {
                    "U15M3", "14 A"
                },
                //2.2KW
                {
                    "U22M3", "18 A"
                },
                //3KW
                {
                    "U30M3", "25 A"
                },
                //4KW
                {
                    "U40M3", "32 A"
                },
                //5.5KW
                {
                    "U55M3", "40 A"
                },
                //7.5KW
                {
                    "U75M3", "50 A"
                },
                //11KW
                {
                    "D11M3", "65 A"
                },
                //15KW
                {
                    "D15M3", "80 A"
                },
                //18.5KW
                {
                    "D18M3", "80 A"
                },
                //22KW
                {
                    "D22M3", "100 A"
                },
                //30KW
                {
                    "D30M3", "150 A"
                },
                //37KW
                {
                    "D37M3", "150 A"
                },
                //45KW
                {
                    "D45M3", "220 A"
                },
                //55KW
                {
                    "D55M3", "220 A"
                },
                //75KW
                {
                    "D75M3", "220 A"
                },
                //0.75KW
                {
                    "075N4", "4 A"
                },
                //1.5KW
                {
                    "U15N4", "6.3 A"
                },
                //2.2KW
                {
                    "U22N4", "10 A"
                },
                //3KW
                {
                    "U30N4", "14 A"
                },
                //4KW
                {
                    "U40N4", "14 A"
                },
                //5.5KW
                {
                    "U55N4", "25 A"
                },
                //7.5KW
                {
                    "U75N4", "32 A"
                },
                //11KW
                {
                    "D11N4", "40 A"
                },
                //15KW
                {
                    "D15N4", "50 A"
                },
                //18.5KW
                {
                    "D18N4", "50 A"
                },
                //22KW
                {
                    "D22N4", "65 A"
                },
                //30KW
                {
                    "D30N4", "80 A"
                },
                //37KW
                {
                    "D37N4", "100 A"
                },
                //45KW
                {
                    "D45N4", "150 A"
                },
                //55KW
                {
                    "D55N4", "150 A"
                },
                //75KW
                {
                    "D75N4", "220 A"
                },
                //90KW
                {
                    "D90N4", "220 A"
                },
                //110KW
                {
                    "C11N4", "220 A"
                },
                //132KW
                {
                    "C13N4", "320 A"
                },
                //160KW
                {
                    "C16N4", "320 A"
                },
                //220KW
                {
                    "C22N4", "500 A"
                },
                //250KW
                {
                    "C25N4", "500 A"
                },
                {
                    "C31N4", "500 A"
                }
            };
        }
    }
}
