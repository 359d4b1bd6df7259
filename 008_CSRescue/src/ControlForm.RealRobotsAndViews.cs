/*
 * Partial form code that switches the control panel between robots and views. A camera frame
 * assigned to CameraImage becomes the background of the field-map picture box. Robot buttons
 * connect a real robot on first use and then select it. Other handlers toggle the map and camera
 * flag, open the virtual-robot colour editor, start and stop motion recording, set the active
 * task, and stop the selected robot when a key is released.
 */
using System ;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using CS.Math3D;
using CS.Base;
using CS.Base.Doc ;

using CS.Rescue ;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    public partial class ControlForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Setting this shows the bitmap as the map background.
        /// </summary>
        public System.Drawing.Bitmap CameraImage
        {
            get
            {
                return _cameraImage;
            }
            set
            {
                _cameraImage=value;
                // The new image is installed before the old background is disposed, so the picture
                // box never paints a disposed image. After this the previous background must not
                // be used by anyone.
                Image old=this.PB_FieldMap.BackgroundImage;
                this.PB_FieldMap.BackgroundImage=value;
                if (old!=null)
                {
                    old.Dispose();
                }
            }
        }

        #region 真实机器人连接与选择
        /// <summary>
        /// Clicking the robot that is already selected does nothing. Otherwise recording stops
        /// first. An unconnected robot is selected only if ConectRealRobot returns true. The
        /// buttons are refreshed in every case.
        /// </summary>
        private void PB_RealBlue_Click(object sender, System.EventArgs e)
        {
            if ( AllEntities.SelectedRobot == AllEntities.Real_Blue )
                return;
            StopMotionBmp();
            if ( AllEntities.Real_Blue.bConnected == false )
            {
                // The field is passed by ref, so ConectRealRobot may replace the entity stored in
                // AllEntities.
                if ( ConectRealRobot(ref AllEntities.Real_Blue ) )
                    SelectRobot ( AllEntities.Real_Blue ) ;
            }
            else
            {
                SelectRobot ( AllEntities.Real_Blue ) ;
            }
            UpdateRobotButtons ()  ; 
        }
        /// <summary>
        /// Same flow as the blue button, applied to the red real robot.
        /// </summary>
        private void PB_RealRed_Click(object sender, System.EventArgs e)
        {
            if ( AllEntities.SelectedRobot == AllEntities.Real_Red )
                return;
            StopMotionBmp();
            if ( AllEntities.Real_Red.bConnected == false )
            {
                if ( ConectRealRobot(ref AllEntities .Real_Red  ) )
                    SelectRobot ( AllEntities.Real_Red ) ;
            }
            else
            {
                SelectRobot ( AllEntities.Real_Red ) ;
            }
            UpdateRobotButtons ()  ; 
        }
        /// <summary>
        /// Does nothing unless the robot is connected; both message arguments are the robot's ID.
        /// </summary>
        private void PB_RealBlue_DoubleClick(object sender, System.EventArgs e)
        {
            if ( AllEntities.Real_Blue.bConnected )
                CBase.LanHelp.Show (AllEntities.Real_Blue.GetID (),AllEntities.Real_Blue.GetID ()) ;
        }

        private void PB_RealRed_DoubleClick(object sender, System.EventArgs e)
        {
            if ( AllEntities.Real_Red.bConnected ) 
                CBase.LanHelp.Show (AllEntities.Real_Red.GetID () , AllEntities.Real_Red.GetID ()) ;
        }

        #endregion

        #region  颜色识别与相机视景切换
        
        /// <summary>
        /// Clears the camera flag and redraws the map background.
        /// </summary>
        private void PB_Map_Map_Click(object sender, System.EventArgs e)
        {
            bShowDRANEBEXCamera = false ; 
            UpdateMapBKImage ()   ;
        }

        private void PB_Map_Camera_Click(object sender, System.EventArgs e)
        {
            // Only sets the flag; nothing is redrawn here.
            bShowDRANEBEXCamera = true ; 
        }

        private void LoadColorForm ()
        {
            // Both virtual robots' AI is unloaded before colours are edited, whichever robot is
            // selected.
            AllEntities.Virtual_Blue.UnLoadAI () ; 
            AllEntities.Virtual_Red.UnLoadAI () ; 

            bShowDRANEBEXCamera = false ; 
            
            if ( AllEntities.SelectedRobot == AllEntities.Virtual_Blue ||
                AllEntities.SelectedRobot == AllEntities.Virtual_Red )
            {
                // Any editor already open is closed first, so this field holds at most one editor.
                if ( ColorDef_Form != null ) 
                {
                    ColorDef_Form.Close () ; 
                    ColorDef_Form = null ; 
                }
                // The cast relies on both virtual robots being DIY_WheelWithArm_RobotEntity.
                ColorDef_Form = new ColorDefinationForm ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot) ; 
                ColorDef_Form.Show () ; 
            }
            else
            {
                CBase.LanHelp.Show("Color editor for virtual robot.\r\n\r\nPlease select a VIRTUAL ROBOT firstly."
                           ,"虚拟机器人颜色编辑器.\r\n\r\n请先选择一个虚拟机器人."); 
            }
        }
        #endregion

        private void PB_Map_Video_Click(object sender, System.EventArgs e)
        {
            // Recording is offered only in the DRANEBEX application; elsewhere both buttons are hidden
            // for good.
            if ( RscSYS.curPltfm.AppID != RscSYS.RSCAppID.DRANEBEX )
            {
                PB_Map_Video_Stop.Visible = false   ; 
                PB_Map_Video.Visible = false   ; 
                return ; 
            }
            // Both buttons share this handler, and sender tells them apart. GetType equality
            // matches only the exact DIY_WheelWithArm_RobotEntity type, not subclasses.
            if ( sender == PB_Map_Video ) 
            {
                if ( AllEntities.SelectedRobot != null && 
                    AllEntities.SelectedRobot.GetType () == typeof ( DIY_WheelWithArm_RobotEntity )  )
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).MotionBMPDataFile =   CSF.Get ( CSFolder.Config ) + "DRANEBEX_RSC.bmv";
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).StartSaveMotionBMPData ()   ; 
                    PB_Map_Video_Stop.Visible = true   ; 
                    PB_Map_Video.Visible = false   ; 
                    // Calls the mouse-leave handler on the button just shown, with null event
                    // arguments.
                    PB_MouseLeave (PB_Map_Video_Stop,null) ; 
                }
            }
            else if ( sender == PB_Map_Video_Stop )
            {
                if ( AllEntities.SelectedRobot != null && 
                    AllEntities.SelectedRobot.GetType () == typeof ( DIY_WheelWithArm_RobotEntity )  )
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).StopSaveMotionBMPData ()   ; 
                    PB_Map_Video_Stop.Visible = false   ; 
                    PB_Map_Video.Visible = true   ; 
                    PB_MouseLeave (PB_Map_Video,null) ; 
                }
            }
        }

        private void ComboBox_Taskes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and that value is passed on unchanged.
            ICh_Task_Manager.curTask = ComboBox_Taskes.SelectedIndex ; 
            AllEntities.Virtual_Blue.SetGameID ( ICh_Task_Manager.curTask );
            if ( CSF.bAssessment )
            {
                Vector3 v = new Vector3 ( 0,0,0 ) ; 
                Vector3 r = new Vector3 ( 0,0,0 ) ; 
                // In assessment mode the blue virtual robot is moved only when GetPose returns
                // true.
                if ( ICh_Task_Manager.GetPose(ref v,ref r ) )
                {
                    AllEntities.Virtual_Blue.SetPose( v,r ) ; 
                }
            }
        }

        private void ComboBox_Taskes_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when the combo draws with no selection; item 0 is drawn instead.
            int index = (e.Index >= 0) ? e.Index : 0 ; // default index

            Brush mybrush = Brushes.LightYellow ;

            // With an empty list, item 0 would not exist, so an empty string is drawn.
            if ( this.ComboBox_Taskes.Items.Count > 0 )
            {
                e.Graphics.DrawString( ComboBox_Taskes.Items[index].ToString () , e.Font , mybrush , e.Bounds, StringFormat.GenericDefault); 
            }
            else
            {
                e.Graphics.DrawString( "" , e.Font , mybrush , e.Bounds, StringFormat.GenericDefault ); 
            }
            // To draw a rectangle around the current Item
            e.DrawFocusRectangle () ; 
        }

        private void ComboBox_Taskes_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled, so key presses are not processed further by the combo
            // box.
            e.Handled = true ; 
        }

        private void PB_Map_GrabImg_Click(object sender, EventArgs e)
        {
            // Only sets the target file and a save flag on the robot; nothing is written in this
            // handler.
            if ( AllEntities.SelectedRobot != null && 
                AllEntities.SelectedRobot.GetType () == typeof ( DIY_WheelWithArm_RobotEntity )  )
            {
                ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).BMPDataFile =    CSF.Get ( CSFolder.Config ) + "DRANEBEX_RSC.bmd";
                ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).bSaveBMPData= true ; 
            }
        }

        private void ControlForm_KeyUp(object sender, KeyEventArgs e)
        {
            // In this mode, key releases are ignored while the game is waiting or already over.
            if ( CSF.bICooL )
            {
                if ( GameInfo.game_state == GameState.Game_Wait ||
                    GameInfo.game_state == GameState.Game_Overed  )
                {
                   return ; 
                }
            }

            if ( AllEntities.SelectedRobot == null )
                return ;
            // Any selected robot whose type differs from the virtual robot's type is treated as
            // WheelBot_Real. Releasing a key sets its speed to zero.
            if ( AllEntities.SelectedRobot.GetType () == 
                AllEntities.Virtual_Blue.GetType ())
            {
                ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed ( 0,0,true) ; 
            }
            else
            {
                ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed ( 0 , 0 ) ; 
            }
        }
        #region Windows 窗体设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called from Dispose(), not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
    }
}
