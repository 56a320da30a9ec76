// Stand-in for the engine's UI components and events, not the engine itself: they hold their
// values and call their listeners; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> Zuhoerer = new List<UnityAction>();

        public void AddListener(UnityAction call) => Zuhoerer.Add(call);

        public void Invoke()
        {
            foreach (var Aufruf in Zuhoerer.ToArray())
                Aufruf();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> Zuhoerer = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => Zuhoerer.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var Aufruf in Zuhoerer.ToArray())
                Aufruf(arg0);
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color;
    }

    /// <summary>
    /// As in the engine, what is typed shows in the textComponent.
    /// </summary>
    public class InputField : MonoBehaviour
    {
        string Inhalt = "";
        public Text textComponent;

        public string text
        {
            get => Inhalt;
            set
            {
                Inhalt = value ?? "";
                if (textComponent != null)
                    textComponent.text = Inhalt;
            }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Slider : MonoBehaviour
    {
        float Wert;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>
        /// As in the engine, a change of the value calls the listeners.
        /// </summary>
        public float value
        {
            get => Wert;
            set
            {
                if (Wert == value)
                    return;
                Wert = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition;
    }
}
