// Stand-in for the game engine's UI components (not the engine): labels, images, buttons and
// input fields hold what the scripts set; the host types into fields and ends their edit.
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

        public string text = "";
        public SubmitEvent onEndEdit = new SubmitEvent();
    }
}
