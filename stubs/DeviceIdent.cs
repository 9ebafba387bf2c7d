// Stand-in for the DeviceIdent class of the maker's communication library, which can't be had
// here. It holds only what this library calls: a device identification that is saved and copied.
using System;
using System.Runtime.Serialization;

namespace Melvitia.CommunicationLibrary.DeviceIdentification
{
    /// <summary>
    /// Identifies one device.
    /// </summary>
    [DataContract]
    public class DeviceIdent : ICloneable
    {
        /// <summary>
        /// Creates a copy of the device identification.
        /// </summary>
        /// <returns>A copy of the device identification.</returns>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
