/*
 * Holds the on-screen placement of the robot's laser and front-camera views and the record types
 * for its sensors and actuators. View rectangles use a 0 to 1 range. Each public Bot* method edits
 * the private _MyBotPara and then calls SetBotPara_U3D, which writes the ten view fields into
 * _SendBuf in a fixed order and queues one message for this entity. ReceiveMSG reads the same ten
 * fields back, in the same order, when a laser/camera message arrives. BotPara is a struct, so any
 * copy taken out of this class must go back through SetBotPara to have an effect.
 */
using System.ComponentModel;
using System.Drawing;

using CS.NorleFen.Lib;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.NorleFen.Lib
{
    public partial class BRASAREL_WheelWithArm_RobotEntity
    {
        /// <summary>
        /// GetTeleport has no explicit value, so it takes 6, one past GetDebugInfo.
        /// </summary>
        enum AI_CMD
        {
            SetID            = 0,
            GetID            = 1,
            SetSensorData    = 2,
            SetSuperObj      = 3,
            GetActuatorCommand = 4,
            GetDebugInfo        = 5,
            GetTeleport,
        }

        private BRASAREL_WheelWithArm_RobotEntity.BotPara _MyBotPara;
        /// <summary>
        /// Value type: each step method moves its rectangle by 0.01 and clamps it so it stays
        /// inside the 0 to 1 range on that axis.
        /// </summary>
        public struct BotPara
        {
            public bool bShowLaser;
            public bool bShowFrontCam;
            public System.Drawing.RectangleF CamPara;
            public System.Drawing.RectangleF LaserPara;

            /// <summary>
            /// Worked case: with Width 0.3 and X 0.75, X becomes 0.76. Then 0.76 + 0.3 &gt; 1, so X
            /// is clamped to 0.7 and the right edge sits at 1.
            /// </summary>
            public void CamX_Inc()
            {
                CamPara.X += 0.01F;
                if (CamPara.X + CamPara.Width > 1)
                    CamPara.X = 1 - CamPara.Width;
            }
            /// <summary>
            /// Only the left edge is clamped at 0 here. The right-edge check lives in CamX_Inc.
            /// </summary>
            public void CamX_Dec()
            {
                CamPara.X -= 0.01F;
                if (CamPara.X < 0)
                    CamPara.X = 0;
            }
            public void CamY_Inc()
            {
                CamPara.Y += 0.01F;
                if (CamPara.Y + CamPara.Height > 1)
                    CamPara.Y = 1 - CamPara.Height;
            }
            public void CamY_Dec()
            {
                CamPara.Y -= 0.01F;
                if (CamPara.Y < 0)
                    CamPara.Y = 0;
            }

            public void SetShowCam(bool bShow)
            {
                bShowFrontCam = bShow;
            }

            /// <summary>
            /// Same stepping and clamping as the camera methods, applied to LaserPara. Its default
            /// height is 0.01 instead of 0.3.
            /// </summary>
            public void LaserX_Inc()
            {
                LaserPara.X += 0.01F;
                if (LaserPara.X + LaserPara.Width > 1)
                    LaserPara.X = 1 - LaserPara.Width;

            }
            public void LaserX_Dec()
            {
                LaserPara.X -= 0.01F;
                if (LaserPara.X < 0)
                    LaserPara.X = 0;
            }


            public void LaserY_Inc()
            {
                LaserPara.Y += 0.01F;
                if (LaserPara.Y + LaserPara.Height > 1)
                    LaserPara.Y = 1 - LaserPara.Height;
            }
            public void LaserY_Dec()
            {
                LaserPara.Y -= 0.01F;
                if (LaserPara.Y < 0)
                    LaserPara.Y = 0;
            }

            public void SetShowLaser(bool bShow)
            {
                bShowLaser = bShow;
            }
        }

        
        /// <summary>
        /// Returns a copy of the struct. Changing the copy does nothing until it is passed back to
        /// SetBotPara.
        /// </summary>
        public BRASAREL_WheelWithArm_RobotEntity.BotPara GetBotPara() {
            return _MyBotPara;
        }


        /// <summary>
        /// Replaces the whole view setup and sends it at once. The values are not clamped here.
        /// </summary>
        public void SetBotPara(BRASAREL_WheelWithArm_RobotEntity.BotPara para)
        {
            _MyBotPara = para;
            SetBotPara_U3D();
        }
        public void BotCamX_Inc()
        {
            _MyBotPara.CamX_Inc();
            SetBotPara_U3D();
        }
        public void BotCamX_Dec()
        {
            _MyBotPara.CamX_Dec();
            SetBotPara_U3D();
        }
        public void BotCamY_Inc()
        {
            _MyBotPara.CamY_Inc();
            SetBotPara_U3D();
        }
        public void BotCamY_Dec()
        {
            _MyBotPara.CamY_Dec();
            SetBotPara_U3D();
        }
        /// <summary>
        /// Toggles the current flag rather than setting it, so two calls restore the original
        /// state.
        /// </summary>
        public void BotSetShowCam()
        {
            _MyBotPara.SetShowCam(!_MyBotPara.bShowFrontCam);
            SetBotPara_U3D();
        }

        public void BotLaserX_Inc()
        {
            _MyBotPara.LaserX_Inc();
            SetBotPara_U3D();
        }
        public void BotLaserX_Dec()
        {
            _MyBotPara.LaserX_Dec();
            SetBotPara_U3D();
        }
        public void BotLaserY_Inc()
        {
            _MyBotPara.LaserY_Inc();
            SetBotPara_U3D();
        }
        public void BotLaserY_Dec()
        {
            _MyBotPara.LaserY_Dec();
            SetBotPara_U3D();
        }
        public void BotSetShowLaser()
        {
            _MyBotPara.SetShowLaser(!_MyBotPara.bShowLaser);
            SetBotPara_U3D();
        }

        private BRASAREL_WheelWithArm_RobotEntity.Actuators _MyActuators;
        private BRASAREL_WheelWithArm_RobotEntity.Sensors mMySensors;
        
        public BRASAREL_WheelWithArm_RobotEntity.Sensors MySensors
        {
            get { return mMySensors; }
        }

        public BRASAREL_WheelWithArm_RobotEntity.Actuators MyActuators
        {
            get { return _MyActuators; }
        }



        /// <summary>
        /// The offset starts at 0, so each call overwrites _SendBuf from its start. The final
        /// offset is the payload length. The order is laser flag, laser X, Y, Width, Height, then
        /// camera flag, camera X, Y, Width, Height. The BRASAREL6000_LASER_CAM branch of ReceiveMSG
        /// reads this same order, so both sides must change together.
        /// </summary>
        public void SetBotPara_U3D()
        {
            int offset = 0;          
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.bShowLaser);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.LaserPara.X);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.LaserPara.Y);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.LaserPara.Width);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.LaserPara.Height);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.bShowFrontCam);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.CamPara.X);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.CamPara.Y);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.CamPara.Width);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyBotPara.CamPara.Height);
            MSG_Manager.AddMSG(EntityID, (ushort)(int)MSGCommand.BRASAREL6000_ROBOT_SetLaserCam, _SendBuf, offset);
        }



        /// <summary>
        /// Returns the engine's simulation clock from the latest sensor message. This is a separate
        /// value from the Simu_Time field that Update accumulates.
        /// </summary>
        public float SimuTime
        {
            get { return MySensors.U3D_SimuTime; }
        }

        /// <summary>
        /// Filled by ReceiveMSG. Last_SimuTime and Last_RealTime keep the previous frame's engine
        /// clocks, so Update can take per-frame deltas. LaserData is allocated with 180 entries on
        /// the first laser payload. JPG_Data is allocated with 100000 bytes on the first camera
        /// message, and JPG_Data_Len gives its valid length.
        /// </summary>
        public struct Sensors
        {
            public int Ticks;

            public short CS1_R;
            public short CS1_G;
            public short CS1_B;

            public short CS2_R;
            public short CS2_G;
            public short CS2_B;

            public byte IR_L3;
            public byte IR_L2;
            public byte IR_L1;
            public byte IR_M0;
            public byte IR_R1;
            public byte IR_R2;
            public byte IR_R3;

            public short RotationX;
            public short RotationY;
            public short RotationZ;

            public short US_Front;
            public short US_Left;
            public short US_Right;

            public short FB_LSpeed;
            public short FB_RSpeed;
            public short FB_LED1;
            public short FB_LED2;

            public float U3D_SimuTime;
            public float U3D_RealTime;
            public float Last_SimuTime;
            public float Last_RealTime;
            
            public Vector3 CS1_Pos;
            public Vector3 CS2_Pos;

            public int[] LaserData;

            public int JPG_Data_Len;
            public byte[] JPG_Data;
        }

        /// <summary>
        /// Last commanded wheel speeds and LED states. SetCommand_U3D sends all four fields
        /// together.
        /// </summary>
        public struct Actuators
        {
            public short LSpeed;
            public short RSpeed;
            public short LED1;
            public short LED2;
        }

        /// <summary>
        /// CreateChidren sets these to 16 sensor and 4 actuator parameters. ExeAI_SetSensorData
        /// sizes its array as mSensorPara_Num + 1.
        /// </summary>
        private int mSensorPara_Num;
        private int mActuatorPara_Num;

        /// <summary>
        /// The ReadOnly attribute only affects display in a property grid. Code can still assign
        /// the value through the setter.
        /// </summary>
        [ReadOnly(true)]
        public int SensorPara_Num
        {
            get { return mSensorPara_Num; }
            set { mSensorPara_Num = value; }
        }
        [ReadOnly(true)]
        public int ActuatorPara_Num
        {
            get { return mActuatorPara_Num; }
            set { mActuatorPara_Num = value; }
        }
        
    }//end of class
}//end of namespace
