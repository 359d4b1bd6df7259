using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;

namespace MMF_AI_Server
{
    /// <summary>
    /// Control-program end of the link to a robot's AI console (a separate program hosting the team's
    /// AI), through the named memory map given to the constructor. The map holds two blocks, each
    /// [int seq | int len | payload] and each rewritten whole when its writer's state changes:
    /// this side writes [0, 128K): robot ID, load request (sequence, AI file, mode), game ID, super
    /// object, sensor data (with its own sequence), task items, task string and the GUI-loop bytes;
    /// the console writes [128K, 256K): the load request answered, its result, team name, game ID,
    /// teleport request, debug text and its latest actuator commands, each with a running count and
    /// the pose it was computed at.
    /// </summary>
    public class AILoader
    {
        public delegate void RefereeChecker(int wl, int wr, int led, int CommandCount, float PosX, float PosY, float rot,
            float CSL_Px, float CSL_Py, float DRANEBEX_Px, float DRANEBEX_Py);
        public event RefereeChecker robRefereeChecker;

        public const int BlockSize = 128 * 1024;

        readonly object _lock = new object();
        readonly MemoryMappedFile _mmf;
        readonly MemoryMappedViewAccessor _out, _in;
        readonly byte[] _buf = new byte[BlockSize];
        int _outSeq = 0;
        int _inSeq = 0;

        readonly int _robID;
        int _loadSeq = 0;
        string _aiFile = null;
        int _loadMode = 0;
        int _gameID = 0;
        int _superX, _superY, _superNum;
        int _sensorSeq = 0;
        int[] _sensors = new int[0];
        readonly List<int[]> _taskItems = new List<int[]>();
        string _taskString = "";
        byte[] _guiLoop = new byte[0];

        int _loadSeqDone = -1;
        bool _loadRes = false;
        int _aiGameID = 0;
        int _teleport = 0;
        string _debugInfo = null;
        int _lastCmdCount = 0;
        int[] _lastCmd = null;
        readonly List<int[]> _newCmds = new List<int[]>();

        public string TeamName { get; set; }

        public AILoader(int robID, string MMF_Name)
        {
            _robID = robID;
            _mmf = MemoryMappedFile.CreateOrOpen(MMF_Name, 2 * BlockSize);
            _out = _mmf.CreateViewAccessor(0, BlockSize);
            _in = _mmf.CreateViewAccessor(BlockSize, BlockSize);
            Write();
        }

        void Write()
        {
            lock (_lock)
            {
                int n = 8;
                MMF_Helper.AddToBuffer(ref n, _buf, _robID);
                MMF_Helper.AddToBuffer(ref n, _buf, _loadSeq);
                MMF_Helper.AddToBuffer(ref n, _buf, _aiFile);
                MMF_Helper.AddToBuffer(ref n, _buf, _loadMode);
                MMF_Helper.AddToBuffer(ref n, _buf, _gameID);
                MMF_Helper.AddToBuffer(ref n, _buf, _superX);
                MMF_Helper.AddToBuffer(ref n, _buf, _superY);
                MMF_Helper.AddToBuffer(ref n, _buf, _superNum);
                MMF_Helper.AddToBuffer(ref n, _buf, _sensorSeq);
                MMF_Helper.AddToBuffer(ref n, _buf, _sensors.Length);
                foreach (int v in _sensors)
                    MMF_Helper.AddToBuffer(ref n, _buf, v);
                MMF_Helper.AddToBuffer(ref n, _buf, _taskItems.Count);
                foreach (int[] t in _taskItems)
                    foreach (int v in t)
                        MMF_Helper.AddToBuffer(ref n, _buf, v);
                MMF_Helper.AddToBuffer(ref n, _buf, _taskString);
                MMF_Helper.AddToBuffer(ref n, _buf, _guiLoop.Length);
                _guiLoop.CopyTo(_buf, n);
                n += _guiLoop.Length;

                int len = n - 8;
                int h = 0;
                MMF_Helper.AddToBuffer(ref h, _buf, ++_outSeq);
                MMF_Helper.AddToBuffer(ref h, _buf, len);
                // The payload goes first and the sequence number last, so a reader that sees the new
                // sequence sees the whole block.
                _out.WriteArray(8, _buf, 8, len);
                _out.Write(4, len);
                _out.Write(0, _outSeq);
            }
        }

        /// <summary>
        /// Reads the console's block when its sequence number has changed and raises the referee
        /// check for each new actuator command.
        /// </summary>
        void Poll()
        {
            List<int[]> cmds = new List<int[]>();
            List<float[]> poses = new List<float[]>();
            lock (_lock)
            {
                int seq = _in.ReadInt32(0);
                if (seq == _inSeq)
                    return;
                int len = _in.ReadInt32(4);
                if (len <= 0 || len > BlockSize - 8)
                    return;
                byte[] b = new byte[len];
                _in.ReadArray(8, b, 0, len);
                _inSeq = seq;

                int i = 0;
                _loadSeqDone = MMF_Helper.ReadInt(b, ref i);
                _loadRes = MMF_Helper.ReadBool(b, ref i);
                TeamName = MMF_Helper.ReadString(b, ref i);
                _aiGameID = MMF_Helper.ReadInt(b, ref i);
                _teleport = MMF_Helper.ReadInt(b, ref i);
                _debugInfo = MMF_Helper.ReadString(b, ref i);
                int nCmd = MMF_Helper.ReadInt(b, ref i);
                for (int k = 0; k < nCmd; k++)
                {
                    int[] c = new int[4];
                    for (int j = 0; j < 4; j++)
                        c[j] = MMF_Helper.ReadInt(b, ref i);
                    float[] p = new float[7];
                    for (int j = 0; j < 7; j++)
                        p[j] = MMF_Helper.ReadFloat(b, ref i);
                    // c[3] is the console's running command count; commands already seen are
                    // skipped.
                    if (c[3] <= _lastCmdCount)
                        continue;
                    _lastCmdCount = c[3];
                    _lastCmd = c;
                    _newCmds.Add(c);
                    cmds.Add(c);
                    poses.Add(p);
                }
            }
            for (int k = 0; k < cmds.Count; k++)
            {
                int[] c = cmds[k];
                float[] p = poses[k];
                robRefereeChecker?.Invoke(c[0], c[1], c[2], c[3], p[0], p[1], p[2], p[3], p[4], p[5], p[6]);
            }
        }

        public void LoadAI(string aiFile, int mode)
        {
            lock (_lock)
            {
                _aiFile = aiFile;
                _loadMode = mode;
                _loadSeq++;
                _taskItems.Clear();
                _taskString = "";
            }
            Write();
        }

        public void UnLoadAI()
        {
            lock (_lock)
            {
                _aiFile = null;
                _loadSeq++;
                _loadRes = false;
            }
            Write();
        }

        public bool isPackRecieved()
        {
            Poll();
            return _loadSeqDone == _loadSeq;
        }

        public bool GetAILoadRes()
        {
            Poll();
            return _loadSeqDone == _loadSeq && _loadRes;
        }

        public void SetSensorDataAndAILoop(int[] data)
        {
            lock (_lock)
            {
                _sensors = (int[])data.Clone();
                _sensorSeq++;
            }
            Write();
        }

        public void SetSuperObj(int x, int y, int num)
        {
            _superX = x;
            _superY = y;
            _superNum = num;
            Write();
        }

        public void SetGameID(int id)
        {
            if (_gameID == id)
                return;
            _gameID = id;
            Write();
        }

        public int GetGameID()
        {
            Poll();
            return _aiGameID;
        }

        public int GetTeleport()
        {
            Poll();
            return _teleport;
        }

        public string GetDebugInfo()
        {
            Poll();
            return _debugInfo;
        }

        public void AddTaskItem(int task, int step, int action)
        {
            lock (_lock)
                _taskItems.Add(new int[] { task, step, action });
            Write();
        }

        public void SetTaskString(string task)
        {
            _taskString = task ?? "";
            Write();
        }

        public void UpdateGuiAILoop(byte[] buf, int len)
        {
            byte[] b = new byte[len];
            Array.Copy(buf, b, len);
            _guiLoop = b;
            Write();
        }

        /// <summary>
        /// Copies the latest actuator command (left, right, LED) when one has arrived since the
        /// last read.
        /// </summary>
        public bool GetActuatorCommand(int[] command)
        {
            Poll();
            lock (_lock)
            {
                if (_newCmds.Count == 0 || _lastCmd == null)
                    return false;
                _newCmds.Clear();
                int n = Math.Min(3, command.Length);
                Array.Copy(_lastCmd, command, n);
                return true;
            }
        }

        /// <summary>
        /// Appends every command that arrived since the last read as rows (left, right, LED) from
        /// curIdx on, as far as the array holds them.
        /// </summary>
        public bool GetActuatorCommand(int[,] command, ref int curIdx)
        {
            Poll();
            lock (_lock)
            {
                if (_newCmds.Count == 0)
                    return false;
                foreach (int[] c in _newCmds)
                {
                    if (curIdx > command.GetUpperBound(0))
                        break;
                    for (int j = 0; j < 3 && j <= command.GetUpperBound(1); j++)
                        command[curIdx, j] = c[j];
                    curIdx++;
                }
                _newCmds.Clear();
                return true;
            }
        }
    }
}
