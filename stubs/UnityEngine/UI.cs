// Stand-in for the 3D engine's UI assembly (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// widgets as plain data; clicks and pointer events come from the host through Player.Click/PointerEnter.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke()
        {
            foreach (UnityAction a in calls.ToArray()) { a(); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
    }

    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    /// <summary>Text with a simple size estimate (half the font size per character, 1.2 per line).</summary>
    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
        public float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string l in (text ?? "").Split('\n')) { longest = System.Math.Max(longest, l.Length); }
                return longest * fontSize * 0.5f;
            }
        }
        public float preferredHeight { get { return (text ?? "").Split('\n').Length * fontSize * 1.2f; } }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
        public ColorBlock colors { get; set; }
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
        /// <summary>Listeners added at run time are not copied to a clone.</summary>
        internal override Component CloneComponent()
        {
            Button b = (Button)base.CloneComponent();
            b.onClick = new ButtonClickedEvent();
            return b;
        }
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
    }
}
