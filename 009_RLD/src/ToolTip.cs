/*
 * Runs one shared tooltip: Start stores the instance, finds the child background and text, then
 * hides itself. The static methods reach that instance, so they need Start to have run first.
 * Showing sizes the background to the text plus padding and places the tooltip just below and to
 * the right of the mouse.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolTip : MonoBehaviour
{

    private Text TooltipText;
    private RectTransform BKTransform;
    private static ToolTip instance;
    // Use this for initialization
    private void Start()
    {
        // The children must have exactly these names, or Find returns null.
        BKTransform = this.transform.Find("TT_Backgroud").GetComponent<RectTransform>();
        TooltipText = this.transform.Find("TT_Text").GetComponent<Text>();
        // If several tooltips exist, the last one to run Start is used.
        instance = this;
        // It is hidden while inactive, yet the static methods still reach it through instance.
        HideToolTip();
    }

    private void ShowToolTip(string txt)
    {
        this.gameObject.SetActive(true);
        TooltipText.text = txt;
        float textpadding = 4f;
        // Adds 4 units of padding on each side; e.g. a preferred size of 100 x 20 gives a 108 x 28
        // background.
        Vector2 backgroundSize = new Vector2(TooltipText.preferredWidth + textpadding * 2f, TooltipText.preferredHeight + textpadding * 2f);
        BKTransform.sizeDelta = backgroundSize;

        Vector2 anchoredPosition;
        // A null camera is what Unity expects for a screen-space overlay canvas.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent.GetComponent<RectTransform>(), Input.mousePosition, null, out anchoredPosition);
        anchoredPosition = new Vector2(anchoredPosition.x + 20f, anchoredPosition.y - 20f);
        transform.localPosition = anchoredPosition;

    }
    private void HideToolTip()
    {
        this.gameObject.SetActive(false);
    }

    public static void ShowToolTip_Static(string txt)
    {
        instance.ShowToolTip(txt);
    }

    public static void HideToolTip_Static()
    {
        instance.HideToolTip();
    }
    private void Update()
    {
    }
}
