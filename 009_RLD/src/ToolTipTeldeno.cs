using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Shows this object's Tooltip_MSG through the shared ToolTip when the pointer enters, unless it is
/// unset or the object's Button is not interactable, and hides it when the pointer leaves.
/// </summary>
public class ToolTipTeldeno : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    // Update is called once per frame
    private void Update()
    {

    }
    public void OnPointerEnter(PointerEventData pointerEventData)
    {
        if(Tooltip_MSG == null)
        {
            return;
        }
        // Objects with no Button always show their tooltip.
        Button bt = this.gameObject.GetComponent<Button>();
        if(bt != null)
        {
            if(!bt.interactable)
            {
                return;
            }
        }
        ToolTip.ShowToolTip_Static(Tooltip_MSG);    
    }
    public void OnPointerExit(PointerEventData pointerEventData)
    {
        // Hides even when nothing was shown on enter.
        ToolTip.HideToolTip_Static();
    }

    public string Tooltip_MSG;
}
