using System.IO;
using System.Xml.Serialization;
using CS.Base.RobotDesign;
using Xunit;

namespace Base.Tests
{
    public class RobotDesignTests
    {
        [Fact]
        public void InterfaceLoadsFromItsXmlFileAndFindsComponents()
        {
            RE_Interface inf = new RE_Interface();
            foreach (COMPONENT_ENUM ce in new[] { COMPONENT_ENUM.Chassis, COMPONENT_ENUM.MainWheel, COMPONENT_ENUM.COMPASS_BLUE })
            {
                RE_Component c = new RE_Component();
                c.Init(ce);
                inf.Components.Add(c);
            }
            // Index 2 is COMPASS_BLUE, the third part added, so a set pin is checked through save
            // and load.
            inf.Components[2].Pin1 = (PIN_ENUM)5;
            string file = Path.GetTempFileName();
            XmlSerializer xs = new XmlSerializer(typeof(RE_Interface));
            using (var w = File.Create(file)) xs.Serialize(w, inf);
            // The root element is written as Interface, not as the type name.
            Assert.Contains("<Interface>", File.ReadAllText(file));

            RE_Interface back;
            using (var r = File.OpenRead(file)) back = (RE_Interface)xs.Deserialize(r);
            RE_Component compass = back.Components.Find(c => c.Component == COMPONENT_ENUM.COMPASS_BLUE);
            Assert.Equal(5, (int)compass.Pin1);
            // Parent is never set here; Chassis must come from Init or from the load.
            Assert.Equal(COMPONENT_ENUM.Chassis, compass.Parent);
            Assert.Equal("COMPASS_BLUE", compass.Name1);
        }

        /// <summary>
        /// Category and InOut follow the part's number range, not its name: MainWheel sorts as a
        /// Sensor with output, not as a Wheel.
        /// </summary>
        [Theory]
        [InlineData(COMPONENT_ENUM.Chassis, ComponentCategory.Linker, InOut.None)]
        [InlineData(COMPONENT_ENUM.LED_Team, ComponentCategory.Sensor, InOut.None)]
        [InlineData(COMPONENT_ENUM.CasterWheel, ComponentCategory.Wheel, InOut.None)]
        [InlineData(COMPONENT_ENUM.ArmCenter, ComponentCategory.Linker, InOut.Out)]
        [InlineData(COMPONENT_ENUM.BackLeft, ComponentCategory.Wheel, InOut.Out)]
        [InlineData(COMPONENT_ENUM.MainWheel, ComponentCategory.Sensor, InOut.Out)]
        [InlineData(COMPONENT_ENUM.Distance, ComponentCategory.Sensor, InOut.In)]
        public void InitSortsEachPartByItsNumberRange(COMPONENT_ENUM ce, ComponentCategory cat, InOut io)
        {
            RE_Component c = new RE_Component();
            c.Init(ce);
            Assert.Equal(cat, c.GetCategory());
            Assert.Equal(io, c.InOut);
            // Only sensors get a Sensor object and only wheels a Wheel object; every other part
            // leaves both null.
            Assert.Equal(cat == ComponentCategory.Sensor, c.Sensor != null);
            Assert.Equal(cat == ComponentCategory.Wheel, c.Wheel != null);
        }
    }
}
