/*
 * Collects nine Text components by GameObject name during Awake and lets UpdateScore set all of
 * them from one string array. Slots 0 to 2 are Text_Name, Text_Time_Section and Text_Time_Time,
 * and each row i from 1 to 3 fills slots 2i+1 and 2i+2 with Text_Name{i} and Text_Time{i}.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScorebarPanel : MonoBehaviour
{
    private Text[] txtScores = new Text[9];

    // Use this for initialization
    private void Awake()
    {
        GameObject objTemp;
        string[] strQuestions = { "Text_Name", "Text_Time" };

        // Init Score Row 1
        objTemp = GameObject.Find(strQuestions[0]);
        // An object that isn't found leaves its slot null.
        if (objTemp != null)
            this.txtScores[0] = objTemp.GetComponent<Text>();
        objTemp = GameObject.Find(strQuestions[1] + "_Section");
        if (objTemp != null)
            this.txtScores[1] = objTemp.GetComponent<Text>();
        objTemp = GameObject.Find(strQuestions[1] + "_Time");
        if (objTemp != null)
            this.txtScores[2] = objTemp.GetComponent<Text>();

        // Init Score Row 2 ~ 4
        for (int i = 1; i < 4; i++)
        {
            // E.g. i = 2 puts Text_Name2 in slot 5 and Text_Time2 in slot 6.
            objTemp = GameObject.Find(strQuestions[0] + i.ToString());
            if (objTemp != null)
                this.txtScores[i * 2 + 1] = objTemp.GetComponent<Text>();
            objTemp = GameObject.Find(strQuestions[1] + i.ToString());
            if (objTemp != null)
                this.txtScores[i * 2 + 2] = objTemp.GetComponent<Text>();

        }

    }

    // Update this board
    public void UpdateScore(string[] Scores)
    {
        // Scores needs at least nine entries in slot order, and every slot must have been found in
        // Awake.
        for (int i = 0; i < 9; i++)
        {
            this.txtScores[i].text = Scores[i];
        }
    }
    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
    public ScorebarPanel panelSB; 

}
