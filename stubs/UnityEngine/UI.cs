// Stand-in for the Unity engine's UI (not the engine itself): Text, Image, Button, InputField and
// Scrollbar, with the click and typing rules that the host and the tests share.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string tekst = "";

        /// <summary>null reads back as "", as in the engine.</summary>
        public string text
        {
            get { return tekst; }
            set { tekst = value ?? ""; }
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public Image image
        {
            get { return GetComponent<Image>(); }
        }

        /// <summary>
        /// The one click rule: the listeners run only when the object is active, the button enabled
        /// and interactable, and its image, where it has one, enabled.
        /// </summary>
        public bool Click()
        {
            if (!gameObject.activeInHierarchy || !enabled || !interactable || (image != null && !image.enabled))
            {
                return false;
            }
            onClick.Invoke();
            return true;
        }

        public class ButtonClickedEvent
        {
            List<Action> slusaoci = new List<Action>();

            public void AddListener(Action call)
            {
                slusaoci.Add(call);
            }

            public void Invoke()
            {
                foreach (Action a in slusaoci.ToList())
                {
                    a();
                }
            }

            /// <summary>For Instantiate: listeners on copied components call the copies.</summary>
            internal ButtonClickedEvent Kopija(Dictionary<object, object> kopije)
            {
                var nov = new ButtonClickedEvent();
                foreach (Action a in slusaoci)
                {
                    nov.slusaoci.Add(a.Target != null && kopije.TryGetValue(a.Target, out object meta)
                        ? (Action)Delegate.CreateDelegate(typeof(Action), meta, a.Method)
                        : a);
                }
                return nov;
            }
        }
    }

    public class InputField : Behaviour
    {
        string tekst = "";
        public bool readOnly;
        /// <summary>Shows the field's text.</summary>
        public Text textComponent;
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        public string text
        {
            get { return tekst; }
            set
            {
                string staro = tekst;
                tekst = value ?? "";
                if (textComponent != null) textComponent.text = tekst;
                if (staro != tekst) onValueChanged.Invoke(tekst);
            }
        }

        /// <summary>What a player types: a read-only field changes nothing.</summary>
        public void Type(string value)
        {
            if (!readOnly)
            {
                text = value;
            }
        }

        public class OnChangeEvent
        {
            List<Action<string>> slusaoci = new List<Action<string>>();

            public void AddListener(Action<string> call)
            {
                slusaoci.Add(call);
            }

            public void Invoke(string value)
            {
                foreach (Action<string> a in slusaoci.ToList())
                {
                    a(value);
                }
            }
        }
    }

    public class Scrollbar : Behaviour
    {
        float vrednost;

        /// <summary>Kept within 0..1.</summary>
        public float value
        {
            get { return vrednost; }
            set { vrednost = Math.Clamp(value, 0f, 1f); }
        }
    }
}
