/*
 * Blinks a renderer's colour by frame count: state 0 stays off, state 2 stays on, and state 1
 * alternates every eight frames.
 */
using UnityEngine;

public class BRASAREL_LEDColor : MonoBehaviour
{
    private Color CurColor;

    private Color OffColor = new Color(1f, 134f / 255f, 0f);

    private Color OnColor = Color.red;

    private int State;

    private bool bSetColor;

    private int tCount;

    private void SetColor_LED(Color color)
    {
        bSetColor = true;
        CurColor = color;
    }

    public void SetOnColor_LED(Color color)
    {
        OnColor = color;
    }

    public void SetOffColor_LED(Color color)
    {
        OffColor = color;
    }

    public void SetState(int state)
    {
        if (state < 0)
        {
            state = 0;
        }

        if (state > 2)
        {
            state = 2;
        }

        State = state;
    }

    private void Start()
    {
    }

    private void Update()
    {
        tCount++;
        // With state 1, this phase shows OffColor and the multiple-of-16 phase shows OnColor,
        // giving a 16-frame period.
        if (tCount % 16 == 8)
        {
            if (State == 2)
            {
                SetColor_LED(OnColor);
            }
            else
            {
                SetColor_LED(OffColor);
            }
        }

        if (tCount % 16 == 0)
        {
            if (State == 0)
            {
                SetColor_LED(OffColor);
            }
            else
            {
                SetColor_LED(OnColor);
            }
        }

        if (bSetColor)
        {
            bSetColor = false;
            // Renderer.material gives this renderer its own material copy, so other objects
            // sharing the original are unaffected.
            GetComponent<Renderer>().material.color = CurColor;
        }
    }
}
