// Plain stand-in for the game engine's UI: text, a one-line input field and its events.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        string value = "";

        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        // Setting a new text tells onValueChanged
        public string text
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        /// <summary>
        /// Empty in this stub, whereas Unity's Select gives the field focus and ActivateInputField
        /// starts editing; here neither call changes anything.
        /// </summary>
        public void Select()
        {
        }

        public void ActivateInputField()
        {
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T>
    {
        List<System.Action<T>> listeners = new List<System.Action<T>>();

        public void AddListener(System.Action<T> listener)
        {
            listeners.Add(listener);
        }

        public void Invoke(T arg)
        {
            listeners.ForEach(l => l(arg));
        }
    }
}
