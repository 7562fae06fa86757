// Stand-in for Unity's UI (UnityEngine.UI): texts, images, buttons and input fields keep what the
// scripts set, and the player's show and click commands read and press them.
using UnityEngine.Events;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; }
        public bool resizeTextForBestFit { get; set; }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get => sprite; set => sprite = value; }
        public float fillAmount { get; set; } = 1f;
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        /// <summary>
        /// The image setter ignores its value in this stub; in Unity it sets targetGraphic, and its
        /// getter returns targetGraphic as an Image instead of looking up a component.
        /// </summary>
        public Image image { get => GetComponent<Image>(); set { } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        public bool isOn { get => on; set { if (on != value) { on = value; onValueChanged.Invoke(value); } } }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        string value = "";
        public int characterLimit { get; set; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }

        /// <summary>Setting the text raises onValueChanged when it changes, as Unity does.</summary>
        public string text
        {
            get => value;
            set
            {
                var v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == this.value) return;
                this.value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }
        public float horizontalNormalizedPosition { get; set; }
        public float verticalNormalizedPosition { get; set; }
    }
}
