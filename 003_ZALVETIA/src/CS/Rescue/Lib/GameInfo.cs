/*
 * Holds the scoring state of a game: the gems each robot carries, each team's score, and the
 * shared timing and game state. A GameRobot keeps a private list of LoadGem entries. LoadOneGem
 * adds to this list, the getters sum and count it, and GetSuperGem counts it by colour to decide
 * which super gem the load earns. GameTeam wraps one robot and a score. The static GameInfo holds
 * both teams plus the state and timers. InitGameInfo resets all of it, and MoveToNextTask restarts
 * only the timer.
 */
using BRASAREL;
using CS.Base.Doc;
using CS.Math3D;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS.Rescue.Lib
{
    public struct LoadGem
    {
        public GemType type;
        public int score;
        /// <summary>
        /// GetSuperGem stores the super gem value here in World1 and in score in every other state.
        /// </summary>
        public int reward;//for super gem
        public LoadGem(GemType Gemtype, int LoadScore, int Reward)
        {
            this.type = Gemtype;
            this.score = LoadScore;
            this.reward = Reward;
        }
    }


    public class GameRobot
    {
        /// <summary>
        /// Filled by LoadOneGem and emptied by ClearLoadGems, InitForVirtualGame and Init. The
        /// getters below are the only way to read it.
        /// </summary>
        private List<LoadGem> LoadGems = new List<LoadGem>();

        public int PenaltyTime = 0;

        public Vector3 PosInFld1 = new Vector3(0, 0, 0);
        public Vector3 RotInFld1 = new Vector3(0, 0, 0);
        public Vector3 PosInFld2 = new Vector3(0, 0, 0);
        public Vector3 RotInFld2 = new Vector3(0, 0, 0);



        public string AIFile = string.Empty;
        public string ImageProcessFile = string.Empty;


        public string PreFoundGemName = "";

        public float Time_AtTeleport = 0;
        public bool bInGame = false;
        public bool bTeleported = false;

        /// <summary>
        /// n is the number of complete red-green-blue sets in the load, capped at 2. For example, 3
        /// red, 1 green and 2 blue give n = 1. In World1, n = 1 for Blue1 returns SuperBlue with
        /// reward 90 and GemSeq "RGB". Outside World1, the same value goes into score instead.
        /// GemSeq stays empty whenever GemType.None is returned.
        /// </summary>
        public LoadGem GetSuperGem(RobotID robID, out string GemSeq)
        {
            GemSeq = "";

            // Indexed by (int)g.type, so every loaded GemType must cast to a value below 8.
            int[] GemByType = new int[8];
            for (int i = 0; i < GemByType.Length; i++)
            {
                GemByType[i] = 0;
            }
            foreach (LoadGem g in LoadGems)
            {
                GemByType[(int)g.type]++;
            }
            int n = 2;
            if (n > GemByType[(int)GemType.Red])
            {
                n = GemByType[(int)GemType.Red];
            }
            if (n > GemByType[(int)GemType.Green])
            {
                n = GemByType[(int)GemType.Green];
            }
            if (n > GemByType[(int)GemType.Blue])
            {
                n = GemByType[(int)GemType.Blue];
            }
            if (GameInfo.game_state == GameState.World1)//RGB only
            {
                GemSeq = "RGB";
                if (n == 1 && robID == RobotID.Blue1)
                {
                    return new LoadGem(GemType.SuperBlue, 0, 90);
                }
                if (n == 1 && robID == RobotID.Red1)
                {
                    return new LoadGem(GemType.SuperRed, 0, 90);
                }

                GemSeq = "RRGGBB";
                if (n == 2 && robID == RobotID.Blue1)
                {
                    return new LoadGem(GemType.SuperPlusBlue, 0, 180);
                }
                if (n == 2 && robID == RobotID.Red1)
                {
                    return new LoadGem(GemType.SuperPlusRed, 0, 180);
                }
                GemSeq = "";
                return new LoadGem(GemType.None, 0, 0);
            }

            // From here on, the game is not in World1.
            if (n == 0)
            {
                return new LoadGem(GemType.None, 0, 0);
            }
            if (n == 2)
            {
                GemSeq = "RRGGBB";
                if (robID == RobotID.Blue1)
                {
                    return new LoadGem(GemType.SuperPlusBlue, 180, 0);
                }
                // Any robot other than Blue1 gets SuperPlusRed here, while the n == 1 branch below
                // returns a gem only for Blue1 or Red1.
                return new LoadGem(GemType.SuperPlusRed, 180, 0);
            }
            if (robID == RobotID.Blue1)
            {
                GemSeq = "RGB";
                return new LoadGem(GemType.SuperBlue, 90, 0);
            }
            if (robID == RobotID.Red1)
            {
                GemSeq = "RGB";
                return new LoadGem(GemType.SuperRed, 90, 0);
            }
            GemSeq = "";

            return new LoadGem(GemType.None, 0, 0);
        }

        public bool bInSwampland = false;
        public bool bUnloadingGem = false;

        public void LoadOneGem(int score, GemType type)
        {
            LoadGems.Add(new LoadGem(type, score, 0));
        }

        public void ClearLoadGems()
        {
            LoadGems.Clear();
        }
        public int GetTotalGemScore()
        {
            int total = 0;
            foreach (LoadGem g in LoadGems)
            {
                total += g.score;
            }
            return total;
        }
        public int GetTotalGemNum()
        {
            return LoadGems.Count;
        }
        /// <summary>
        /// An index outside 0..count-1 returns GemType.None instead of throwing.
        /// </summary>
        public GemType GetGemType(int idx)
        {
            if (idx < LoadGems.Count && idx >= 0)
            {
                return LoadGems[idx].type;
            }
            return GemType.None;
        }
        /// <summary>
        /// Unlike Init, this leaves bInGame, bTeleported and Time_AtTeleport unchanged.
        /// </summary>
        public void InitForVirtualGame()
        {
            LoadGems.Clear();
            PenaltyTime = 0;
            PreFoundGemName = "";

            bUnloadingGem = false;
            CompetitionLog.Add("InitForVirtualGame" );
        }

        /// <summary>
        /// Marks the robot as in the game and clears its load, penalty and teleport state.
        /// </summary>
        public void Init()
        {
            LoadGems.Clear();
            PenaltyTime = 0;
            Time_AtTeleport = 0;
            bTeleported = false;
            bInGame = true;
            PreFoundGemName = "";

            bUnloadingGem = false;
            CompetitionLog.Add("Init:GameRobot");
        }


       
    }




    public class GameTeam
    {
        public int Score = 0;
        public GameRobot RobA = new GameRobot();

        public string Name = "CoSpace Team";
        public bool bQuit = false;

       
        /// <summary>
        /// Resets the team score to 100. InitGameInfo then sets it to 0 in assessment mode, so this
        /// call has to come first.
        /// </summary>
        public void Init()
        {
            RobA.Init();
            bQuit = false;
            Score = 100;
            Name = "CoSpace Team";
        }


    }

    public static class GameInfo
    {
        public static bool bCoSpaceGame = false;
        public static GameTeam BlueTeam = new GameTeam();
        public static GameTeam RedTeam = new GameTeam();
        public static int MaxGemNum_FieldA = 24;
        public static int MaxGemNum_FieldB = 48;

        public static GameState game_state = GameState.Ready;
        public static GameWorld World;
        public static int CompetitionDuration_CS = 6;
        public static int CompetitionDuration_CS_Diff = 2;
        public static int CompetitionDuration_VR = 3;
        public static float elapse_time = 0;
        public static float GameStart_time=0;

        /// <summary>
        /// The start time is read from the simulator clock of AllEntities.Virtual_Blue, so that
        /// object must exist before this runs.
        /// </summary>
        public static void InitGameInfo()
        {
            game_state = GameState.Ready;
           
            GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime; 
            elapse_time = 0;
            BlueTeam.Init();
            RedTeam.Init();

            if( CSF.bAssessment)
            {
                BlueTeam.Score = 0;
                RedTeam.Score = 0;
            }

        }

        
        /// <summary>
        /// Restarts only the task timer. Scores, team state and game_state carry over.
        /// </summary>
        public static void MoveToNextTask()
        {
            GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime;
            elapse_time = 0;
        }
    }
}
