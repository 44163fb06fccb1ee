/*
 * Holds the progress of an import: whether it finished, whether its result may go to a device, and
 * a status text. Assigning ImportCompleted or Status raises OnImportStatusDataChanged so
 * subscribers can refresh.
 */
using System;

namespace BriveDex.ImportExport
{
    public delegate void OnImportStatusDataChanged(object sender, EventArgs e);

    public class ImportStatusData
    {
        #region Fields
        private Boolean importCompleted;

        private Boolean canbeImportedToDevice;

        private String status;
        #endregion

        #region Events

        public event OnImportStatusDataChanged OnImportStatusDataChanged;
        #endregion

        #region Properties

        /// <summary>
        /// Plain stored flag that raises no event, so subscribers see a new value only on the next
        /// ImportCompleted or Status assignment.
        /// </summary>
        public Boolean CanbeImportedToDevice
        {
            get { return canbeImportedToDevice; }
            set { canbeImportedToDevice = value; }
        }

        public Boolean ImportCompleted
        {
            get { return importCompleted; }
            set
            {
                importCompleted = value;
                // Fires on every assignment, even an unchanged value; the null check skips it when
                // nobody subscribed.
                if (this.OnImportStatusDataChanged != null)
                    this.OnImportStatusDataChanged(this, new EventArgs());
            }
        }

        public String Status
        {
            get { return status; }
            set
            {
                status = value;
                if (this.OnImportStatusDataChanged != null)
                    this.OnImportStatusDataChanged(this, new EventArgs());
            }
        }

        public ImportStatusData()
        {

        }

        #endregion
    }
}
