/*
 * Shows one robot status snapshot on a panel. UpdateData puts a state label, the first sensor
 * reading, a time, left and right speeds, six IR indicators and an LED indicator onto scene
 * objects that Awake finds by name. IR and LED states are shown by changing each button's disabled
 * color, and UpdateData counts its own calls in innerState to make the LED blink.
 */
using UnityEngine;
using UnityEngine.UI;

public class TeldenoRobPanel : MonoBehaviour {

/// <summary>
/// IR indicators in the order L3, L2, L1, R1, R2, R3 by object name; UpdateData fills index i from
/// sen_data[i + 2].
/// </summary>
private Button[] btIRs = new Button[6];

private Button btLED;
private Text txtUSF;
private Text txtTime;
private Text txtSpeedL;
private Text txtSpeedR;
private Text  txtCurState;

private int innerState;

// Use this for initialization
void Start () {

}

private void Awake()
{

	GameObject BIR3 = GameObject.Find ("Bt_TELDENO_IRL3");
	if (null != BIR3) {
		btIRs [0] = BIR3.GetComponent<Button> ();
	}

	GameObject BIR2 = GameObject.Find ("Bt_TELDENO_IRL2");
	if (null != BIR2) {
		btIRs [1] = BIR2.GetComponent<Button> ();
	}

	GameObject BIR1 = GameObject.Find ("Bt_TELDENO_IRL1");
	if (null != BIR1) {
		btIRs [2] = BIR1.GetComponent<Button> ();
	}

	GameObject BIR4 = GameObject.Find ("Bt_TELDENO_IRR1");
	if (null != BIR4) {
		btIRs [3] = BIR4.GetComponent<Button> ();
	}

	GameObject BIR5 = GameObject.Find ("Bt_TELDENO_IRR2");
	if (null != BIR5) {
		btIRs [4] = BIR5.GetComponent<Button> ();
	}

	GameObject BIR6 = GameObject.Find ("Bt_TELDENO_IRR3");
	if (null != BIR6) {
		btIRs [5] = BIR6.GetComponent<Button> ();
	}
		
	GameObject go_btLED = GameObject.Find ("Bt_TELDENO_LED");
	if (null != go_btLED) {
		btLED = go_btLED.GetComponent<Button> ();
	}

	GameObject go_txt = GameObject.Find ("Text_TELDENO_USFront");
	if (null != go_txt) {
		txtUSF = go_txt.GetComponent<Text> ();
	}

	go_txt = GameObject.Find ("Text_TELDENO_Time");
	if (null != go_txt) {
		txtTime = go_txt.GetComponent<Text> ();
	}

	go_txt = GameObject.Find ("Text_TELDENO_SpeedL");
	if (null != go_txt) {
		txtSpeedL = go_txt.GetComponent<Text> ();
	}

	go_txt = GameObject.Find ("Text_TELDENO_SpeedR");
	if (null != go_txt) {
		txtSpeedR = go_txt.GetComponent<Text> ();
	}


	go_txt = GameObject.Find ("Text_TELDENO_CurST");
	if (null != go_txt) {
		txtCurState = go_txt.GetComponent<Text> ();
	}
}


/// <summary>
/// ColorBlock is a struct, so it is copied, changed and assigned back for the new disabled color to
/// take effect.
/// </summary>
void ChangeBtColor(Button bt, Color brasarel)
{
	ColorBlock cb = bt.colors;
	cb.disabledColor = brasarel;
	bt.colors = cb;
}

public void UpdateData(string curState, int []sen_data, int []actuators)
{
	innerState++;
	txtCurState.text = curState;

	// sen_data needs at least 8 entries: 0 is the front reading, 1 the time in ms, and 2 to 7 the
	// IR states, where 0 shows black and anything else white.
	for(int i=0;i<6;i++){
		if (sen_data [i + 2] == 0) {
			ChangeBtColor (btIRs [i], new Color (0f, 0f, 0f));
		} else {
			ChangeBtColor (btIRs [i], new Color (1f, 1f, 1f));
		}
	}

	txtUSF.text = sen_data [0].ToString ();

	// Milliseconds become seconds with three padded decimals: 12045 gives 12.045, and 7005 gives
	// 7.005.
	int iSec = sen_data [1] / 1000;
	string strTimeMS = (sen_data [1] % 1000).ToString();
	if (strTimeMS.Length == 2) {
		strTimeMS = "0" + strTimeMS;
	}
	if (strTimeMS.Length == 1) {
		strTimeMS = "00" + strTimeMS;
	}

	txtTime.text = iSec.ToString () + "." + strTimeMS;

	txtSpeedL.text = actuators [1].ToString ();
	txtSpeedR.text = actuators [2].ToString ();

	if (actuators [3] == 0) {  //led off
		ChangeBtColor (btLED, new Color (0.5f, 0.5f, 0.5f));
	} else if (actuators [3] == 2) {    //red led up
		ChangeBtColor (btLED, new Color (1f, 0.25f, 0.25f));
	} else {
		// Any other LED code blinks by call count: 4 of every 10 calls show grey and 6 show red.
		if (innerState % 10 < 4) {
			ChangeBtColor (btLED, new Color (0.5f, 0.5f, 0.5f));
		} else {
			ChangeBtColor (btLED, new Color (1f, 0.25f, 0.25f));
		}
	}

}


// Update is called once per frame
void Update () {

}

}
