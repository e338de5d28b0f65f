// Stand-in for the game engine's UI components (not the engine): labels, images, buttons and
// input fields hold what the scripts set (a field shows its text in its text component); the host
// types into fields and ends their edit.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
        public TextAnchor alignment;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        public class SubmitEvent
        {
            readonly List<Action<string>> listeners = new List<Action<string>>();
            public void AddListener(Action<string> call) => listeners.Add(call);

            public void Invoke(string value)
            {
                foreach (Action<string> call in listeners)
                    call(value);
            }
        }

        string value = "";
        public Text textComponent;
        public SubmitEvent onEndEdit = new SubmitEvent();

        /// <summary>The field's text, shown in its text component whenever it is set.</summary>
        public string text
        {
            get => value;
            set
            {
                this.value = value;
                if (textComponent != null)
                    textComponent.text = value;
            }
        }
    }
}
