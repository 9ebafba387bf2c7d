using System.Runtime.Serialization;

namespace Melvitia.AutodownloaderConf
{
    /// <summary>
    /// Represents the schedule settings for autodownload of one device.
    /// </summary>
    [DataContract]
    public class ScheduleConf
    {
        /// <summary>
        /// Creates a copy of the schedule configuration.
        /// </summary>
        /// <returns>A copy of the schedule configuration.</returns>
        public ScheduleConf Clone()
        {
            return (ScheduleConf)this.MemberwiseClone();
        }
    }
}
