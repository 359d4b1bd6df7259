/*
 * Wraps the Windows MCI string interface from winmm.dll to play one audio file, which is opened as
 * mpegvideo under the fixed alias MediaFile. Start must run first: it checks that the file exists,
 * closes whatever the alias held and opens the new file, leaving the state at Stop. Play then
 * starts playback, or resumes it after Pause. play_state is kept only by these methods and is
 * never read back from MCI.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CS.Device;
using CS.Base.RobotDesign;
using System.Runtime.InteropServices;
using CS.Base;
using System.ComponentModel;

namespace CS.Rescue.Lib
{
    public class RE_MusicPlayer
    {
        private string _nickname; 
        /// <summary>
        /// 音乐播放器的组件名称
        /// </summary>
        public string nickname
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;
            }
        }

        /// <summary>
        /// Returns the nickname when one is set, otherwise the default object.ToString text.
        /// </summary>
        public override string ToString()
        {
            if (_nickname != null) return _nickname;
            return base.ToString();
        }


        private string _MusicFileName;
        [Category("MusicPlayer"), Description("The music File.")]
        public string MusicFileName
        {
            set
            {
                _MusicFileName = value;
            }
            get
            {
                return _MusicFileName;
            }
        }

        private bool _bLoop;
        public bool bLoop
        {
            set
            {
                _bLoop = value;
            }
            get
            {
                return _bLoop;
            }
        }



        /// <summary>
        /// Holds the last MCI command built; each private wrapper overwrites it before calling
        /// mciSendString.
        /// </summary>
        private string _command;

        private PlayState play_state; 
        public int MyActionID
        {
            get
            {
                return _MyActionID;
            }
        }

        public PlayState GetPlayState()
        {
            return play_state;
        }

        /// <summary>
        /// Sends no MCI command; only play_state becomes Playing and the action number is stored.
        /// </summary>
        public void NewAction(int ActionID)
        {
            play_state = PlayState.Playing;
            _MyActionID = ActionID;
        }

        #region Interface Functions
        /// <summary>
        /// All MCI calls address one alias, MediaFile, so a player instance handles one file at a
        /// time.
        /// </summary>
        private void MClose()
        {
            _command = "close MediaFile";
            mciSendString(_command, null, 0, IntPtr.Zero);
        }

        private void MOpen(string sFileName)
        {
            // The path is wrapped in quotes so that a path containing spaces stays a single
            // argument of the open command.
            _command = "open \"" + sFileName + "\" type mpegvideo alias MediaFile";
            mciSendString(_command, null, 0, IntPtr.Zero);
        }

        private void MPause()
        {
            _command = "pause MediaFile";
            mciSendString(_command, null, 0, IntPtr.Zero);
        }

        private void MResume()
        {
            _command = "resume MediaFile";
            mciSendString(_command, null, 0, IntPtr.Zero);
        }

        /// <summary>
        /// The loop argument is ignored; _bLoop decides whether REPEAT is appended.
        /// </summary>
        private void Play(bool loop)
        {
            _command = "play MediaFile";
            if (_bLoop) _command += " REPEAT";
            mciSendString(_command, null, 0, IntPtr.Zero);
        }
        /// <summary>
        /// Starts at -1, so MyActionID reads -1 until NewAction is called.
        /// </summary>
        private int _MyActionID = -1; // 一个局部的动作编号       
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        private static extern long mciSendString(string strCommand, System.Text.StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);
        #endregion

        public RE_MusicPlayer(string music_filename)
        {
            _MusicFileName = music_filename;
        }

        /// <summary>
        /// 开始播放一首音乐 如果没有 就返回FALSE
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            // Returns false for a missing or null path; on success the file is reopened but not
            // played, leaving the state at Stop.
            if (_MusicFileName == null) return false;
            if (System.IO.File.Exists(_MusicFileName) == false) return false;
            // Closing first frees the MediaFile alias so it can name the newly opened file.
            MClose();
            MOpen(_MusicFileName);
            play_state = PlayState.Stop;
            return true;
        }

        public void Stop()
        {
            // Closes the file instead of pausing it, so Play after Stop has nothing open until
            // Start runs again.
            play_state = PlayState.Stop;
            MClose();            
        }

        public void Pause()
        {            
            MPause();
            play_state = PlayState.Pause;
        }

        /// <summary>
        /// Sends resume but leaves play_state unchanged: after Pause then Resume the state still
        /// reads Pause, and a later Play issues resume again.
        /// </summary>
        public void Resume()
        {
            MResume();
        }
        public void Play()
        {      
            // Resumes from a pause instead of restarting; from any other state, playback starts at
            // the current position.
            if (play_state == PlayState.Pause) MResume();
            else Play(_bLoop);
            play_state = PlayState.Playing;
        }
    }
}
