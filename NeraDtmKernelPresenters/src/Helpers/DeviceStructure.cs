/*
 * Holds one row of the exported module structure as plain strings: a card label, reference, serial
 * number, fieldbus, address and version. ReadTopology fills a list of these, and the presenter
 * writes each one as a six-column row to a spreadsheet or text file. Slot is a separate field
 * outside those six columns.
 */
namespace NeraDtmKernelPresenters.Helpers
{
    public class DeviceStructure
    {
        #region Data Members
        private string _Card;
        private string _Reference;
        private string _SerialNumber;
        private string _fieldbus;
        private string _address;
        private string _Version;
        #endregion

        #region PublicProperties
        /// <summary>
        /// Card is the row label: a resource text for fixed boards, or the option board's own name
        /// attribute for option board rows.
        /// </summary>
        public string Card
        {
            get
            {
                return this._Card;
            }
            set
            {
                this._Card = value;
            }
        }

        public string Reference
        {
            get
            {
                return this._Reference;
            }
            set
            {
                this._Reference = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                this._SerialNumber = value;
            }
        }

        public string FieldBus
        {
            get
            {
                return this._fieldbus;
            }
            set
            {
                this._fieldbus = value;
            }
        }

        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        public string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }

        /// <summary>
        /// Backs Slot; ReadTopology never assigns it, so it stays null on the rows built there.
        /// </summary>
        private string _optionBoardSlot;

        public string Slot
        {
            get { return _optionBoardSlot; }
            set { _optionBoardSlot = value; }
        }
        #endregion
    }
}
