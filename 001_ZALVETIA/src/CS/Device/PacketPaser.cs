using System.Collections.Generic;
using System.IO.Ports;

namespace CS.Device
{
    /// <summary>
    /// 数据解析器.
    /// </summary>
    public class RobotPacketPaser
    {
        /// <summary>
        /// 机器人过滤器.
        /// </summary>
        public string   robID;

        /// <summary>
        /// 数据解析包.
        /// </summary>
        public ParsePacket Paser;
    }

    /// <summary>
    /// Com口信息.
    /// </summary>
    public class ComPort
    {

        //端口
        public SerialPort   Port;
        /// <summary>
        /// 端口名.
        /// </summary>
        public string       PortName;

        /// <summary>
        /// 数据解析器.
        /// </summary>
        public List<RobotPacketPaser>   RobotParser;

        /// <summary>
        /// 初始化.
        /// </summary>
        public ComPort()
        {
            // The port is created but not opened; callers set its parameters and open it later.
            Port        = new SerialPort();
            // Starts empty so robot parsers can be added at once without a null check.
            RobotParser = new List<RobotPacketPaser>();
        }
    }
}
