using System;
using System.Runtime.Serialization;

using Melvitia.CommunicationLibrary.DeviceIdentification;

namespace Melvitia.AutodownloaderConf
{
    /// <summary>
    /// Represents a configuration of one device.
    /// </summary>
    [DataContract]
    public class DeviceConf
    {
        /// <summary>
        /// Initializes a new instance of the DeviceConf class.
        /// </summary>
        /// <param name="devIdent">Device identification.</param>
        public DeviceConf(DeviceIdent devIdent) : this(devIdent, null)
        { }

        /// <summary>
        /// Initializes a new instance of the DeviceConf class.
        /// </summary>
        /// <param name="devIdent">Device identification.</param>
        /// <param name="scheduleconf">Schedule config to be copied in the new DeviceConf instance.</param>
        public DeviceConf(DeviceIdent devIdent, ScheduleConf scheduleconf)
        {
            // DataContractSerializer does not run constructors, so this check covers only
            // instances built in code.
            if(devIdent == null)
            {
                throw new ArgumentNullException("devIdent", "DeviceConf ctor par devIdent can not be null.");
            }
            this.DevIdent = devIdent;
            // The reference is stored as given, so later changes through the caller's object show
            // here. Null is allowed, as the one-argument constructor passes it.
            this.ScheduleConf = scheduleconf;
            // Null marks the folder as not chosen by the user.
            this.RecordDesc = null;
            this.DeleteRecordAfterAutodownload = false;
        }

        /// <summary>
        /// Gets the device identification.
        /// </summary>
        [DataMember]
        public DeviceIdent DevIdent { get; private set; }

        /// <summary>
        /// Gets or sets all schedule settings for autodownload.
        /// </summary>
        [DataMember]
        public ScheduleConf ScheduleConf { get; set; }

        /// <summary>
        /// Gets or sets description of local devices' folder, where records downloaded by Autodownloader will be stored.
        /// </summary>
        [DataMember]
        public string RecordDesc { get; set; }

        /// <summary>
        /// Gets if <see cref="RecordDesc"/> was set by user.
        /// </summary>
        public bool IsRecDescByUser
        {
            get
            {
                // Only null counts as unset, so an empty string still reports true.
                return this.RecordDesc != null;
            }
        }

        /// <summary>
        /// Gets or sets if records on the device should be deleted after downloading.
        /// </summary>
        [DataMember]
        public bool DeleteRecordAfterAutodownload { get; set; }

        /// <summary>
        /// Gets or sets if a new secure connection is initiated.
        /// </summary>
        [DataMember]
        public bool IsSecure { get; set; }

        /// <summary>
        /// Gets or sets username of the secure connection if a new one is initiated.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password of the secure connection if a new one is initiated.
        /// </summary>
        [DataMember]
        public byte[] Password { get; set; }

        /// <summary>
        /// Creates a copy of the device configuration.
        /// </summary>
        /// <returns>A copy of the device configuration</returns>
        public DeviceConf Clone()
        {
            // The password is copied into its own array, so changing the copy's bytes leaves the
            // original's alone. If DevIdent.Clone returns another type, the cast gives null and the
            // constructor throws.
            return new DeviceConf(this.DevIdent.Clone() as DeviceIdent, this.ScheduleConf != null ? this.ScheduleConf.Clone() : null) { RecordDesc = this.RecordDesc, DeleteRecordAfterAutodownload = this.DeleteRecordAfterAutodownload, IsSecure = this.IsSecure, UserName = this.UserName, Password = this.Password != null ? (byte[])this.Password.Clone() : null };
        }
    }
}
