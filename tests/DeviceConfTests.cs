/*
 * Tests DeviceConf the way a caller uses it: construction, the records-folder flag, copying and
 * saving. Each test builds its own configurations, so the tests share no state and can run in any
 * order. NewFullConf gives the copy and save tests one configuration with every checked setting
 * away from its default. The copy test and the save test check the same values, one after Clone
 * and one after a round trip through DataContractSerializer.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using Melvitia.CommunicationLibrary.DeviceIdentification;
using Xunit;

namespace Melvitia.AutodownloaderConf.Tests
{
    /// <summary>
    /// Tests of DeviceConf as a caller uses it.
    /// </summary>
    public class DeviceConfTests
    {
        /// <summary>
        /// Each value differs from the default, so a copy or a loaded object that drops any of them
        /// fails an assertion.
        /// </summary>
        private static DeviceConf NewFullConf()
        {
            return new DeviceConf(new DeviceIdent(), new ScheduleConf()) { RecordDesc = "/srv/records", DeleteRecordAfterAutodownload = true, IsSecure = true, UserName = "operator", Password = new byte[] { 9, 8, 7 } };
        }

        /// <summary>
        /// A new configuration keeps the schedule given and refuses a missing identification.
        /// </summary>
        [Fact]
        public void CreateKeepsScheduleAndRefusesNullIdent()
        {
            ScheduleConf schedule = new ScheduleConf();
            DeviceConf conf = new DeviceConf(new DeviceIdent(), schedule);
            // Assert.Same requires the constructor to keep the caller's schedule object rather
            // than a copy of it.
            Assert.Same(schedule, conf.ScheduleConf);
            Assert.False(conf.IsRecDescByUser);
            Assert.False(conf.DeleteRecordAfterAutodownload);
            Assert.Null(new DeviceConf(new DeviceIdent()).ScheduleConf);
            // The test also checks the parameter name, so renaming that constructor parameter
            // breaks it.
            Assert.Equal("devIdent", Assert.Throws<ArgumentNullException>(() => new DeviceConf(null)).ParamName);
        }

        /// <summary>
        /// An empty records folder counts as chosen by the user.
        /// </summary>
        [Fact]
        public void EmptyRecordDescIsByUser()
        {
            Assert.True(new DeviceConf(new DeviceIdent()) { RecordDesc = string.Empty }.IsRecDescByUser);
        }

        /// <summary>
        /// A copy holds the same settings in objects of its own.
        /// </summary>
        [Fact]
        public void CloneCopiesSettings()
        {
            DeviceConf conf = NewFullConf();
            DeviceConf copy = conf.Clone();
            Assert.True(copy.IsSecure);
            Assert.Equal("operator", copy.UserName);
            Assert.Equal(new byte[] { 9, 8, 7 }, copy.Password);
            // These NotSame checks require Clone to give the copy its own array and objects, so
            // changing the copy leaves the original alone.
            Assert.NotSame(conf.Password, copy.Password);
            Assert.NotSame(conf.DevIdent, copy.DevIdent);
            Assert.NotNull(copy.ScheduleConf);
            Assert.NotSame(conf.ScheduleConf, copy.ScheduleConf);
            Assert.Equal("/srv/records", copy.RecordDesc);
            Assert.True(copy.DeleteRecordAfterAutodownload);
            Assert.Null(new DeviceConf(new DeviceIdent()).Clone().ScheduleConf);
        }

        /// <summary>
        /// A configuration saved with DataContractSerializer loads back whole.
        /// </summary>
        [Fact]
        public void SaveAndLoad()
        {
            DeviceConf conf = NewFullConf();
            DataContractSerializer serializer = new DataContractSerializer(typeof(DeviceConf));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, conf);
            // WriteObject leaves the stream at its end, so without rewinding ReadObject would have
            // nothing to read.
            stream.Position = 0;
            DeviceConf loaded = (DeviceConf)serializer.ReadObject(stream);
            Assert.NotNull(loaded.DevIdent);
            Assert.NotNull(loaded.ScheduleConf);
            Assert.Equal("/srv/records", loaded.RecordDesc);
            Assert.True(loaded.DeleteRecordAfterAutodownload);
            Assert.True(loaded.IsSecure);
            Assert.Equal("operator", loaded.UserName);
            Assert.Equal(new byte[] { 9, 8, 7 }, loaded.Password);
        }
    }
}
