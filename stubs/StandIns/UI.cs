// Stand-in for the engine's UI: graphics with a colour, text, images, raw images, and the selectables
// (a button or input field comes with an Image on its object; an input field's text is mirrored to its
// text component). Nothing is drawn: the host's `show` reads these values.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Image image { get; set; }

        internal override void Added()
        {
            image = gameObject.GetComponent<Image>() ?? gameObject.AddComponent<Image>();
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        string value = "";
        public Text textComponent { get; set; }

        public string text
        {
            get { return value; }
            set
            {
                this.value = value ?? "";
                if (textComponent != null) textComponent.text = this.value;
            }
        }

        internal override void Added()
        {
            base.Added();
            textComponent = gameObject.GetComponent<Text>() ?? gameObject.AddComponent<Text>();
        }
    }
}
