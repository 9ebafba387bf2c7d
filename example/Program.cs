using System;
using System.Runtime.Serialization;
using System.Xml;

using Melvitia.CommunicationLibrary.DeviceIdentification;

namespace Melvitia.AutodownloaderConf.Example
{
    /// <summary>
    /// Creates a device configuration, copies it and writes the copy as XML.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">The records folder, if chosen.</param>
        public static void Main(string[] args)
        {
            DeviceConf conf = new DeviceConf(new DeviceIdent(), new ScheduleConf());
            conf.RecordDesc = args.Length > 0 ? args[0] : null;
            DeviceConf copy = conf.Clone();
            Console.WriteLine("IsRecDescByUser: " + copy.IsRecDescByUser);
            using (XmlWriter writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true }))
            {
                new DataContractSerializer(typeof(DeviceConf)).WriteObject(writer, copy);
            }
            Console.WriteLine();
        }
    }
}
