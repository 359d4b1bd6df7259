/*
 * Holds one robot's configuration (its type, sensor and linker counts, feature flags, an ID and
 * its list of parts) as public fields that XmlSerializer can write and read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace CS.Base.RobotDesign
{
    public class RE_Interface
    {
        public RobotType type;
        public int color_sensor_number;
        public int ultra_sonic_number;
        public int led_number;
        public int brightness_sensor_number;
        public int linker_number;
        public bool bTilt;
        public bool bGyro;
        public bool bTime;
        public bool bCompass;
        public Guid InterfaceID;
        /// <summary>
        /// Serializes the parts as an Interface element with one RE_Component child per entry.
        /// </summary>
        [XmlArray("Interface"), XmlArrayItem("RE_Component", typeof(RE_Component))]
        public List<RE_Component> Components = new List<RE_Component>();
    }
}
