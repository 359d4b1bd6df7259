/*
 * Draws a frame counter, average frame time in ms and average fps in the lower-right corner
 * through OnGUI. OnGUI increments totalFrame on every call. Update starts timing real frame
 * intervals only after totalFrame has reached 100.
 */
using UnityEngine;

public class FrameRateDSP : MonoBehaviour
{
    private float lastFrameTime = 0.0f;
    private float deltaTime = 0.0f;
    private int totalFrame = 0;
    private float TotalDelta = 0.0f;
    
    // Update is called once per frame
    void Update()
    {
        if(totalFrame == 100)
        {
            // Takes a baseline at count 100, so the first measured interval does not span from
            // startup.
            lastFrameTime = Time.realtimeSinceStartup;
        }
        if (totalFrame < 101)
            return;

        float realtimeSinceStartup = Time.realtimeSinceStartup;
        deltaTime = realtimeSinceStartup - lastFrameTime;
        lastFrameTime = realtimeSinceStartup;
    }

    void FixedUpdate()
    {
    }

    private void OnGUI()
    {
        totalFrame++;
        int w = Screen.width;
        int h = Screen.height;

        var style = new GUIStyle();

        var rect = new Rect(0.8f*w, 0.97f*h, 0.2f * w, h * 0.03f);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 3 / 100;
        style.normal.textColor = new Color(1.0f, 0.0f, 1.0f, 1.0f);
        TotalDelta += deltaTime;

        float perTime = (deltaTime)*1000;
        float fps = 1 / deltaTime;

        float totalDeltaPerFrame = 0;
        float fpsTotalAvg = 0;

        if (totalFrame > 100)
        {
            // Averages over every call, including the first 100 that added zero. For example, 2 s
            // total over 200 calls gives 10 ms and 100 fps.
            totalDeltaPerFrame = TotalDelta * 1000 / totalFrame;
            fpsTotalAvg = 1000 / totalDeltaPerFrame;
        }

        string text = string.Format("{0:0.}fr  {1:0.0}ms  {2:0.}fps", totalFrame, totalDeltaPerFrame, fpsTotalAvg);
        GUI.Label(rect, text, style);
    }
}
