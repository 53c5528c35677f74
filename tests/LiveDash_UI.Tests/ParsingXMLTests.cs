/*
 * Tests that ParsingXML reads capability XML into device codes and typed sensors, and that
 * ModifySensorData marks a sensor checked or unchecked only when a group and label pair resolves
 * to a sensor the capability holds. Each test builds its own ParsingXML from XML text. The first
 * test reads it back through GetInstance, so construction must set the instance GetInstance
 * returns. Checked reduces the sensor list to the names marked checked, in list order.
 */
using System.Linq;
using Xunit;

namespace LiveDash_UI.Tests
{
    // ParsingXML holds the capability the Aura service reports; ModifySensorData is what the
    // hardware-monitor check boxes call, so that Apply sends the checked sensors.
    public class ParsingXMLTests
    {
        /// <summary>
        /// Devices are decimal text, so 16 and 249 come back as 0x10 and 0xF9. Sensor types 0 to 4
        /// map to snrVoltage, snrTemperature, snrFanSpeed, snrWaterFlow and snrCpuFrequency. The
        /// keys skip numbers, so an ID comes from the key attribute and not from the sensor's
        /// position.
        /// </summary>
        private const string Capability =
            "<capability><device_list><device>16</device><device>1</device><device>249</device></device_list>" +
            "<sensor_list>" +
            "<sensor key=\"0\"><name>CPU Core Voltage</name><type>0</type></sensor>" +
            "<sensor key=\"1\"><name>CPU</name><type>1</type></sensor>" +
            "<sensor key=\"3\"><name>CPU Fan</name><type>2</type></sensor>" +
            "<sensor key=\"7\"><name>Flow Rate</name><type>3</type></sensor>" +
            "<sensor key=\"9\"><name>CPU Frequency</name><type>4</type></sensor>" +
            "</sensor_list></capability>";

        private static string[] Checked(ParsingXML parsing)
        {
            return parsing.GetSensorData().Where(s => s.IsCheck).Select(s => s.Name).ToArray();
        }

        [Fact]
        public void TheCapabilityIsReadIntoDeviceCodesAndSensors()
        {
            new ParsingXML(Capability);
            ParsingXML parsing = ParsingXML.GetInstance();

            Assert.Equal(new[] { 0x10, 0x1, 0xF9 }, parsing.GetDeviceData());
            Assert.Equal(
                new[] { "0 CPU Core Voltage snrVoltage", "1 CPU snrTemperature", "3 CPU Fan snrFanSpeed", "7 Flow Rate snrWaterFlow", "9 CPU Frequency snrCpuFrequency" },
                parsing.GetSensorData().Select(s => s.ID + " " + s.Name + " " + s.Type));
            Assert.Empty(Checked(parsing));
        }

        [Fact]
        public void ACapabilityWithEmptyListsHasNoDevicesAndNoSensors()
        {
            ParsingXML parsing = new ParsingXML("<capability><device_list /><sensor_list /></capability>");

            Assert.Empty(parsing.GetDeviceData());
            Assert.Empty(parsing.GetSensorData());
        }

        [Fact]
        public void ACheckBoxChecksAndUnchecksTheSensorItsTableKeyNames()
        {
            ParsingXML parsing = new ParsingXML(Capability);

            parsing.ModifySensorData(Parameter.HW_GROUP3, "CPU", true);
            // The label "Water Flow" differs from the sensor name "Flow Rate", so the pair is
            // resolved through a table rather than matched against the name.
            parsing.ModifySensorData(Parameter.HW_GROUP5, "Water Flow", true);
            Assert.Equal(new[] { "CPU", "Flow Rate" }, Checked(parsing));

            parsing.ModifySensorData(Parameter.HW_GROUP3, "CPU", false);
            Assert.Equal(new[] { "Flow Rate" }, Checked(parsing));
        }

        [Fact]
        public void AFanIsFoundByTheKeySetUiStructureInserts()
        {
            ParsingXML parsing = new ParsingXML(Capability);
            // The inserted key is the group label and the sensor name joined by an underscore.
            // After this insert, group 4 with "CPU Fan" resolves to the sensor.
            new HwTable().CurrentInstance().InsertHwTable("Fan Speed_CPU Fan", new[] { "CPU Fan", "2", "CPU Fan" });

            parsing.ModifySensorData(Parameter.HW_GROUP4, "CPU Fan", true);

            Assert.Equal(new[] { "CPU Fan" }, Checked(parsing));
        }

        [Fact]
        public void APairTheTableLacksOrASensorTheCapabilityLacksChangesNothing()
        {
            ParsingXML parsing = new ParsingXML(Capability);

            // One pair lacks a table entry and the other names a sensor the capability lacks, so
            // neither call checks anything.
            parsing.ModifySensorData(Parameter.HW_GROUP4, "Rear Fan", true);
            parsing.ModifySensorData(Parameter.HW_GROUP2, "DRAM", true);

            Assert.Empty(Checked(parsing));
        }
    }
}
