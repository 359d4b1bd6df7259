/*
 * Runs a timed course for a simulated robot. FixedUpdate feeds sensor data to a loaded AI and
 * applies its speed and LED outputs. It checks, in the horizontal plane, whether the robot comes
 * within one unit of each station and then of the finish. Button handlers wired in Awake move the
 * game between Play, Pause and Stop, and two 25 ms clocks keep time, one advancing only in Play. A
 * finished run's time can enter a three-place leaderboard, best first. Update writes the current
 * and leaderboard results into nine strings for the scoreboard panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TeldenoPanel : MonoBehaviour
{
    public DRANEBEX_AI dranebexAI;

    public TeldenoRobPanel panelRobot;
    public AIPanal panelAI;
    public FilePanel panelFile;
    public TeldenoPanel panelTELDENO;
    public ScorebarPanel panelSB;

    public BRASAREL_Bot csBot;

    List<PitStation> Stations = new List<PitStation>();

    /// <summary>
    /// A pose as a position and Euler angles; the one-argument form sets zero rotation.
    /// </summary>
    struct RobPos
    {
        public RobPos(Vector3 Pos, Vector3 Rot)
        {
            pos = Pos;
            rot = Rot;
        }

        public RobPos(Vector3 Pos)
        {
            pos = Pos;
            rot = new Vector3(0.0f, 0.0f, 0.0f);
        }

        public Vector3 pos;
        public Vector3 rot;
    }

    RobPos Game_StartPos;
    RobPos Game_EndPos;

    /// <summary>
    /// A run's progress: Section counts passed stations, with 10 meaning the finish was reached.
    /// Time is in milliseconds.
    /// </summary>
    class GameResult
    {
        public int Section;
        public int Time;
        public string TeamName = "";

        /// <summary>
        /// Formats as min:ss:mmm. For 65007 ms, msec is 7, sec is 65 and then 5, and min is 1,
        /// giving 1:05:007. Minutes are not padded.
        /// </summary>
        public string GetTimeString()
        {
            int msec = Time % 1000;
            int sec = Time / 1000;
            int min = sec / 60;
            sec %= 60;

            string strTime = min.ToString() + ":";
            if(sec>=10)
                strTime += sec.ToString() + ":";
            else
                strTime += "0" + sec.ToString() + ":";
            if(msec>=100)
                strTime += msec.ToString();
            else if(msec>=10)
                strTime += "0" + msec.ToString();
            else
                strTime += "00" + msec.ToString();
            return strTime;
        }

        /// <summary>
        /// Same format as above, applied to a live clock value instead of the stored Time.
        /// </summary>
        public string GetTimeString(int game_time)
        {
            int msec = game_time % 1000;
            int sec = game_time / 1000;
            int min = sec / 60;
            sec %= 60;

            string strTime = min.ToString() + ":";
            if(sec>=10)
                strTime += sec.ToString() + ":";
            else
                strTime += "0" + sec.ToString() + ":";
            if(msec>=100)
                strTime += msec.ToString();
            else if(msec>=10)
                strTime += "0" + msec.ToString();
            else
                strTime += "00" + msec.ToString();
            return strTime;
        }
    }

    class PitStation
    {
        public Vector3 pos;
        public bool bPassed;
    }

    GameResult curResult = new GameResult();
    /// <summary>
    /// Leaderboard with index 0 best; a place is shown only once its Section is 10.
    /// </summary>
    GameResult[] results = new GameResult[3];

    /// <summary>
    /// Scoreboard strings: 0 is the team, 1 the section and 2 the time. Leaderboard names and times
    /// are at 3-4, 5-6 and 7-8.
    /// </summary>
    string[] SBRes = new string[9];

    public enum GameState
    {
        Play,
        Stop,
        Pause
    };
    bool bPanelRobot = true;

    public Sprite SpRobotOn;
    public Sprite SpRobotOff;

    Button btTELDENOLoad;
    Button btTELDENORobot;
    Button btCTLAI;
    Button btTELDENOReset;
    Button btTELDENOPlay;
    Button btTELDENOPause;
    Button btTELDENOStop;

    bool bAITest = false;

    GameState eGameState;

    Vector3 lastPausePos;
    Vector3 lastPauseRot;

    /// <summary>
    /// Both clocks count milliseconds in 25 ms steps per FixedUpdate. GameTime_Sys runs outside
    /// Play; GameTime_AI runs only in Play and is kept across Pause.
    /// </summary>
    int GameTime_Sys = 0;
    int GameTime_AI = 0;

    /// <summary>
    /// Remaining FixedUpdate calls during which the robot is held still at lastPausePos and
    /// lastPauseRot.
    /// </summary>
    int StopCount = 0;

    public GameState GetGame()
    {
        return eGameState;
    }

    /// <summary>
    /// Each button is wired up only if its object is found by name.
    /// </summary>
    void Awake()
    {
        GameObject goTELDENOLoad = GameObject.Find("Bt_TELDENO_Load");
        if (goTELDENOLoad != null)
        {
            btTELDENOLoad = goTELDENOLoad.GetComponent<Button>();
            btTELDENOLoad.onClick.AddListener(() => { OnGameLoadClick(); });
        }

        GameObject goTELDENORobot = GameObject.Find("Bt_TELDENO_Robot");
        if (goTELDENORobot != null)
        {
            btTELDENORobot = goTELDENORobot.GetComponent<Button>();
            btTELDENORobot.onClick.AddListener(() => { OnGameRobotClick(); });

            btTELDENORobot.interactable = true;
        }

        GameObject goCTLAI = GameObject.Find("Bt_TELDENO_AI");
        if (goCTLAI != null)
        {
            btCTLAI = goCTLAI.GetComponent<Button>();
            btCTLAI.onClick.AddListener(() => { OnGameAIClick(); });
        }

        GameObject goTELDENOReset = GameObject.Find("Bt_TELDENO_Reset");
        if (goTELDENOReset != null)
        {
            btTELDENOReset = goTELDENOReset.GetComponent<Button>();
            btTELDENOReset.onClick.AddListener(() => { OnGameResetClick(); });
        }

        GameObject goTELDENOPlay = GameObject.Find("Bt_TELDENO_Play");
        if (goTELDENOPlay != null)
        {
            btTELDENOPlay = goTELDENOPlay.GetComponent<Button>();
            btTELDENOPlay.onClick.AddListener(() => { OnGamePlayClick(false); });
        }

        GameObject goTELDENOPause = GameObject.Find("Bt_TELDENO_Pause");
        if (goTELDENOPause != null)
        {
            btTELDENOPause = goTELDENOPause.GetComponent<Button>();
            btTELDENOPause.onClick.AddListener(() => { OnGamePauseClick(); });
        }

        GameObject goTELDENOStop = GameObject.Find("Bt_TELDENO_Stop");
        if (goTELDENOStop != null)
        {
            btTELDENOStop = goTELDENOStop.GetComponent<Button>();
            btTELDENOStop.onClick.AddListener(() => { OnGameStopClick(); });
        }


        results[0] = new GameResult();
        results[1] = new GameResult();
        results[2] = new GameResult();

        curResult.TeamName = "CoSpace Bot";

        results[0].TeamName = "CoSpace Bot";
        results[1].TeamName = "CoSpace Bot";
        results[2].TeamName = "CoSpace Bot";

        // Stations are looked up as BRASAREL_Station0 to BRASAREL_Station10; missing names are skipped, so
        // the count can be lower.
        for (int i = 0; i < 11; i++)
        {
            GameObject go = GameObject.Find("BRASAREL_Station"+i);
            if (go == null)continue;

            PitStation temp = new PitStation();
            temp.pos = go.transform.position;
            temp.bPassed = false;
            Stations.Add(temp);
        }

        Game_StartPos = new RobPos(new Vector3(6.72f, 2.22f, -25.52f), new Vector3(0.0f, 0.0f, 0.0f));
        Game_EndPos = new RobPos(new Vector3(-14.48f, 2.00f, 9.47f), new Vector3(0.0f, 48.0f, 0.0f));
        
        // Panels are hidden by scaling them to zero, not by deactivating them; IsButtonLocked
        // reads that scale.
        panelAI.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        // Runs the Play setup to clear the result and stations and lay out the panels, then falls
        // back to Stop.
        OnGameReady();
    }

    void Start()
    {

    }

    void UpdateResults()
    {
        SBRes[0] = curResult.TeamName;
        // Section 3 shows as V03; 10 and above show END.
        if (curResult.Section < 10)
        {
            SBRes[1] = "V0" + curResult.Section;
        }
        else
        {
            SBRes[1] = "END";
        }

        // While running or paused, the live AI clock is shown; after a stop, the time stored at
        // the last station or at the finish is shown.
        if (eGameState == GameState.Play || eGameState == GameState.Pause)
        {
            SBRes[2] = curResult.GetTimeString(GameTime_AI);
        }
        else
        {
            SBRes[2] = curResult.GetTimeString();
        }

        // Unfinished places show as empty strings.
        for (int v = 0; v < 3; v++)
        {
            if (results[v].Section < 10)
            {
                SBRes[3 + v * 2] = "";
                SBRes[4 + v * 2] = "";
            }
            else
            {
                SBRes[3 + v * 2] = results[v].TeamName;
                SBRes[4 + v * 2] = results[v].GetTimeString();
            }
        }
    }

    /// <summary>
    /// Runs once per FixedUpdate in Play; stations already passed are only counted.
    /// </summary>
    void DetectPassStation()
    {
        if(eGameState != GameState.Play)return;
        float dx;
        float dz;

        int passCount = 0;
        foreach (PitStation pit in Stations)
        {
            if (pit.bPassed)
            {
                passCount++;
                continue;
            }
            // Only x and z are compared, so height is ignored; a squared distance below 1 means
            // within one unit.
            dx = pit.pos.x - csBot.transform.position.x;
            dz = pit.pos.z - csBot.transform.position.z;

            if (dx * dx + dz * dz < 1.0f)
            {
                passCount++;
                pit.bPassed = true;
                // Section becomes the number of passed stations met so far in list order,
                // including this one.
                curResult.Section = passCount;
                curResult.Time = GameTime_AI;
            }
        }

        // The finish counts only once every station found in Awake has been passed; with no
        // stations, it counts straight away.
        if (passCount != Stations.Count)return;
        dx = Game_EndPos.pos.x - csBot.transform.position.x;
        dz = Game_EndPos.pos.z - csBot.transform.position.z;
        if (dx * dx + dz * dz < 1.0f)
        {
            //pass the finishing station
            curResult.Section = 10;
            curResult.Time = GameTime_AI;

            eGameState = GameState.Stop;

            // Holds the robot at its finish pose for the next 10 FixedUpdate calls.
            StopCount = 10;
            lastPausePos = csBot.transform.position;
            lastPauseRot = csBot.transform.rotation.eulerAngles;
            GameTime_AI = 0;
            GameTime_Sys = 0;
            csBot.SetSpeed(0, 0, true);


            // The run is already stopped here, so a run with a null team name still finishes but
            // never enters the leaderboard.
            if (curResult.TeamName == null)return;

            //启动最后榜单更新算法
            int iReplaceID = 3;
            // Picks the first place that is unfinished or slower than this run; 3 means none. With
            // times 50000, 60000 and 70000 and a run of 55000, place 1 is chosen.
            for (int m = 0; m < 3; m++)
            {
                if (results[m].Section != 10)
                {
                    //旧的没有完成最后成绩
                    iReplaceID = m;
                    break;
                }
                else if (curResult.Time < results[m].Time)
                {
                    //比旧的最后成绩快
                    iReplaceID = m;
                    break;
                }
            }

            if (iReplaceID == 3)return;//榜单已满

            // A team that already holds a better place keeps only that place.
            if (iReplaceID == 2)
            {
                if (curResult.TeamName.Equals(results[0].TeamName) || curResult.TeamName.Equals(results[1].TeamName))
                return;
            }

            // Continuing the example, a new team D, not in place 0, pushes place 1 down to 2,
            // which drops the old place 2. D then takes place 1.
            if (iReplaceID == 1)
            {
                if (curResult.TeamName.Equals(results[0].TeamName))
                return;

                if (!curResult.TeamName.Equals(results[1].TeamName))
                {
                    results[2].TeamName = results[1].TeamName;
                    results[2].Section = results[1].Section;
                    results[2].Time = results[1].Time;
                }
            }

            if (iReplaceID == 0)
            {
                // If the same team already holds first place, only its time is replaced, with no
                // shift; otherwise first place moves down one, and second place too unless it is
                // this team's.
                if (!curResult.TeamName.Equals(results[0].TeamName))
                {
                    if (!curResult.TeamName.Equals(results[1].TeamName))
                    {
                        results[2].TeamName = results[1].TeamName;
                        results[2].Section = results[1].Section;
                        results[2].Time = results[1].Time;
                    }
                    results[1].TeamName = results[0].TeamName;
                    results[1].Section = results[0].Section;
                    results[1].Time = results[0].Time;
                }
            }

            results[iReplaceID].TeamName = curResult.TeamName;
            results[iReplaceID].Section = curResult.Section;
            results[iReplaceID].Time = curResult.Time;
        }
    }

    string curState = "abc";
    int[] actuators = new int[4];
    int[] sensors = new int[8];
    void FixedUpdate()
    {
        if (eGameState == GameState.Play)
        {
            // Sensors get the clock value from before the 25 ms step, so the first Play call after
            // a stop sees 0.
            csBot.Get_GP_SensorData(sensors, GameTime_AI);
            GameTime_AI += 25;

            // Only actuators 1 to 3 are passed on here, to SetSpeed and SetLED.
            curState = dranebexAI.ExeAI(sensors, actuators);
            csBot.SetSpeed(actuators[1], actuators[2], false);
            csBot.SetLED(1, actuators[3]);

            DetectPassStation();
        }
        else
        {
            curState = "CoSpace";
            csBot.Get_GP_SensorData(sensors, GameTime_Sys);
            GameTime_Sys += 25;//GameSys时钟保持每帧25毫秒计时

            // While StopCount is positive the bot is held at the stored pose. Pause sets a huge
            // count so the bot stays held until the game is played again or reset.
            if (StopCount > 0)
            {
                StopCount--;
                csBot.SetSpeed(0, 0, true);
                csBot.SetPose(lastPausePos, lastPauseRot);
            }

            
        }


        // In every state, csBot refills the actuator array before the robot panel shows it.
        csBot.GetActuatorsDisp(actuators);

        //显示数据
        panelRobot.UpdateData(curState, sensors, actuators);
    }

    void Update()
    {
        UpdateResults();

        panelSB.UpdateScore(SBRes);

    }

    /// <summary>
    /// Toggles the robot panel; the button shows SpRobotOff while the panel is visible.
    /// </summary>
    void OnGameRobotClick()
    {
        bPanelRobot = !bPanelRobot;

        if (bPanelRobot)
        {
            panelRobot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            btTELDENORobot.image.sprite = SpRobotOff;
        }
        else
        {
            panelRobot.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            btTELDENORobot.image.sprite = SpRobotOn;
        }
    }

    void OnGameLoadClick()
    {
        StartCoroutine(innerOnGameLoadClick());
    }

    /// <summary>
    /// Waits for the file panel's coroutine to finish. A negative ID means nothing was chosen, and
    /// the AI and result are then left as they were.
    /// </summary>
    IEnumerator innerOnGameLoadClick()
    {
        yield return StartCoroutine(panelFile.ShowFilePanel("Load AI Program", 1));
        int AIID = panelFile.GetAIID();

        if (AIID < 0)yield break;

        dranebexAI.LoadAI_Game(AIID);

        dranebexAI.GameTeamName = panelFile.GetAIName();
        curResult.TeamName = dranebexAI.GameTeamName;

        curResult.Section = 0;
        curResult.Time = 0;
    }

    /// <summary>
    /// Shows the AI panel alone and stops the game, which also resets the robot to the start pose.
    /// </summary>
    void OnGameAIClick()
    {
        panelAI.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        panelTELDENO.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        panelRobot.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        panelSB.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        panelFile.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        OnGameStopClick();
    }

    /// <summary>
    /// StopCount is cleared first, so FixedUpdate does not pull the robot back to an earlier held
    /// pose after Reset.
    /// </summary>
    void OnGameResetClick()
    {
        StopCount = 0;
        csBot.Reset(Game_StartPos.pos, Game_StartPos.rot);
        OnGameReady();
    }

    public void OnGamePlayClick(bool bTest)
    {
        bAITest = bTest;


        panelTELDENO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        panelSB.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        if (bPanelRobot)
        {
            panelRobot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        else
        {
            panelRobot.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        }
        

        
        panelAI.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

        //保持时间不变即继续比赛
        if (GameTime_AI == 0)
        {
            // A zero AI clock means a fresh run, so the result and stations are cleared. After
            // Pause the clock is nonzero and play continues with them kept, while Stop and the
            // finish zero it.
            curResult.Time = 0;
            curResult.Section = 0;
            foreach (PitStation pit in Stations)
            {
                pit.bPassed = false;
            }
        }
        
        // In test mode, Load and AI stay disabled until a later non-test Play enables them again.
        if (bAITest)
        {
            dranebexAI.TestAI_Game();
            btTELDENOLoad.interactable = false;
            btCTLAI.interactable = false;
        }
        else
        {
            btTELDENOLoad.interactable = true;
            btCTLAI.interactable = true;
        }

        btTELDENOPause.interactable = true;
        btTELDENOStop.interactable = true;
        btTELDENOPlay.interactable = false;

        // The state is set last; OnGameReady calls this method and then overwrites the state with
        // Stop.
        eGameState = GameState.Play;
    }

    public void OnGameReady()
    {
        OnGamePlayClick(false);

        eGameState = GameState.Stop;

        btTELDENOPause.interactable = false;
        btTELDENOStop.interactable = false;
        btTELDENOPlay.interactable = true;

        GameTime_Sys = 0;
        GameTime_AI = 0;
    }

    void OnGamePauseClick()
    {
        eGameState = GameState.Pause;

        StopCount = 100000000;
        // GameTime_AI is kept, so a later Play continues the same run.
        GameTime_Sys = 0;

        btTELDENOPause.interactable = false;
        btTELDENOStop.interactable = true;
        btTELDENOPlay.interactable = true;

        csBot.SetSpeed(0, 0, true);

        lastPauseRot = csBot.transform.rotation.eulerAngles;
        lastPausePos = csBot.transform.position;
    }

    void OnGameStopClick()
    {
        eGameState = GameState.Stop;

        GameTime_AI = 0;
        GameTime_Sys = 0;
        // The pose read below is taken after Reset and held for 10 FixedUpdate calls.
        StopCount = 10;
        csBot.SetSpeed(0, 0, true);
        csBot.Reset(Game_StartPos.pos, Game_StartPos.rot);

        btTELDENOPause.interactable = false;
        btTELDENOStop.interactable = false;
        btTELDENOPlay.interactable = true;

        lastPauseRot = csBot.transform.rotation.eulerAngles;
        lastPausePos = csBot.transform.position;

        // A test run goes back to the AI panel when stopped.
        if (bAITest)
        {
            panelTELDENO.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            panelRobot.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            panelSB.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            panelAI.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

    /// <summary>
    /// Buttons count as locked while the file or AI panel is shown, taken as an x scale above 0.01.
    /// </summary>
    public bool IsButtonLocked()
    {
        if (panelFile.transform.localScale.x > 0.01)return true;
        if (panelAI.transform.localScale.x > 0.01)return true;

        return false;
    }
}
