using System;

namespace BriveDex.Personalisation
{
    /// <summary>
    /// Equality uses only HMIID, so two instances with different labels or positions but the same
    /// HMIID compare equal.
    /// </summary>
    [Serializable]
    public class HMIData : IEquatable<HMIData>
    {
        public HMIData()
        {
            m_bIsHide = false;
            // -1 means "not in My Menu"; IsInMyMenu tests for exactly this value.
            m_iMyMenuPosition = -1;
            m_strIdentName = string.Empty;
        }

        #region member variables
        private string m_strIdentName;
        private bool m_bIsHide;
        private int m_iMyMenuPosition;
        #endregion


        /// <summary>
        /// Is possible to remove hidden parameter
        /// </summary>
        public bool forbidden() { return false; }

        /// <summary>
        /// Any value other than -1 counts as in the menu, including other negative numbers, because
        /// no range check is done.
        /// </summary>
        public void AddInMyMenu(int iMyMenuPosition)
        {
            m_iMyMenuPosition = iMyMenuPosition;
        }

       
        /// <summary>
        /// This auto-property is separate from the My Menu position kept in m_iMyMenuPosition;
        /// setting one does not change the other.
        /// </summary>
        public int Position { get; set; }
        public int Rank { get; set; }
        public string HMIIdentName { get; set; }
        public string ShortLabel { get; set; }
        public string UnitLabel { set; get; }
        public bool IsBoolean { get; set; }
        public uint ParameterAddress { get; set; }
        public string ParameterFactoryValue { get; set; }
        public string ParameterCurrentValue { get; set; }
        public bool IsHMIParamHide { get; set; }
        public string IdentName { get; set; }
        public bool IsHMIParamForbidden { get; set; }
        public string HMIParamTemplateId { get; set; }
        public string HMIParamID { get; set; }
        public string HMIID { get; set; }

        public bool IsMenu { get; set; }

        /// <summary>
        /// Update The position on add Operation
        /// </summary>
        /// <param name="iMyMenuPosition"></param>
        public void UpdateParameterMenuPositionOnAdd(int iMyMenuPosition)
        {
            m_iMyMenuPosition = iMyMenuPosition;
        }

        /// <summary>
        /// Update the positions on remove operation
        /// </summary>
        /// <param name="iMyMenuPosition"></param>
        public void UpdateParameterMenuPositionOnRemove(int iMyMenuPosition)
        {


            // The argument is ignored; the parameter always leaves My Menu, exactly as
            // RemoveFromMyMenu does.
            m_iMyMenuPosition = -1;
            
        }

        /// <summary>
        /// Remove the Parameter from My Menu
        /// </summary>
        public void RemoveFromMyMenu()
        {
            m_iMyMenuPosition = -1;
        }

        /// <summary>
        /// return true if the Parameter is in My Menu
        /// </summary>
        /// <returns>true if the Parameter is in My Menu</returns>
        public bool IsInMyMenu()
        {
            return (m_iMyMenuPosition != -1);
        }

		
        /// <summary>
        /// return The Parameter position in my menu
        /// </summary>
        /// <returns>The Parameter position in my menu</returns>
        public int GetMyMenuPos()
        {
            return m_iMyMenuPosition;
        }

        
        /// <summary>
        /// Determining if It's Same Ident Name
        /// </summary>
        /// <param name="strName"></param>
        /// <returns>Returns True if it's the Same Parameter</returns>
        public bool IsSameIdent(string strName)
        {
            // Compares against the IdentName property. A null or empty name always gives false.
            return (IdentName == strName && !string.IsNullOrEmpty(strName));
        }

        /// <summary>
        /// Determining if It's Same Parameter Name
        /// </summary>
        /// <param name="hmiID"></param>
        /// <returns>Returns True if it's the Same Parameter</returns>
        public bool IsSameHMIID(string hmiID)
        {
            // A null or empty hmiID always gives false, even when HMIID is also null or empty.
            return (HMIID == hmiID && !string.IsNullOrEmpty(hmiID));
        }

        /// <summary>
        /// Collect Whether Hide or Not
        /// </summary>
        public bool Hide
        {
            get
            {
                return m_bIsHide;
            }
            set
            {
                m_bIsHide = value;
            }
        }
        /// <summary>
        /// GetterHide
        /// </summary>
        /// <returns></returns>
        public bool IsHidden()
        {
            return m_bIsHide;
        }

        public string GetIdentName()
        {
            return m_strIdentName;
        }

        /// <summary>
        /// Builds the string that will serve as the MyMenu name
        /// </summary>
        /// <param name="Param">the parameter for which we want to make the MyMenu string</param>
        /// <returns>the MyMenu name</returns>
        public static string BuildMyMenuText(HMIData Param)
        {
			// A null Param throws NullReferenceException. With no short label the text is just the
			// HMIID, e.g. "X1"; otherwise it is "X1 ( Speed )".
			if(string.IsNullOrEmpty(Param.ShortLabel)){
				return Param.HMIID;

			}
            return Param.HMIID + " ( " + Param.ShortLabel + " )";
        }

        /// <summary>
        /// Because Equals is overridden without GetHashCode, hashed collections may not treat equal
        /// instances as the same key.
        /// </summary>
        public bool Equals(HMIData other)
        {
            return other != null && other.HMIID == this.HMIID;
        }
    }
}
