using System.IO.Ports;
using CS.Device;
using Xunit;

namespace Base.Tests
{
    public class DeviceModelTests
    {
        [Fact]
        public void ComPortCarriesOnePortForSeveralRobotParsers()
        {
            ComPara para = new ComPara();
            para.PortName = "COM3";
            para.BaudRate = 115200;
            para.Parity = Parity.None;
            // ComPara is a value type, so changing the copy leaves para at 115200.
            ComPara copy = para;
            copy.BaudRate = 9600;
            Assert.Equal(115200, para.BaudRate);

            ComPort port = new ComPort();
            port.PortName = para.PortName;
            Assert.False(port.Port.IsOpen);
            string got = null;
            // Parsers share one port and are picked by robID.
            port.RobotParser.Add(new RobotPacketPaser { robID = "000001", Paser = p => got = "1:" + new string(p) });
            port.RobotParser.Add(new RobotPacketPaser { robID = "000002", Paser = p => got = "2:" + new string(p) });
            port.RobotParser.Find(r => r.robID == "000002").Paser("s0".ToCharArray());
            Assert.Equal("2:s0", got);
        }
    }
}
