// Stand-in for the Unity engine, not the engine itself: only the members that the scripts, the
// host and the tests call, and a plain loop (Welt) that runs the scripts as the engine would:
// OnEnable/OnDisable, Start before the first Update, Update every frame and coroutines on game
// time, which advances by a fixed step per frame. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> Komponenten = new List<Component>();
        bool Aktiv = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)Komponenten[0];
        public bool activeSelf => Aktiv;
        public bool activeInHierarchy => Aktiv && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (Aktiv == value)
                return;
            var Vorher = Welt.Alle_Darunter(this).ToDictionary(k => k, k => k.gameObject.activeInHierarchy);
            Aktiv = value;
            foreach (var Eintrag in Vorher)
                Welt.Aktiv_Geaendert(Eintrag.Key, Eintrag.Value);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type Typ)
        {
            foreach (RequireComponent Noetig in Typ.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(Noetig.m_Type0) == null)
                    AddComponent(Noetig.m_Type0);
            var Neu = (Component)Activator.CreateInstance(Typ);
            Neu.gameObject = this;
            Komponenten.Add(Neu);
            // Unlike Unity, this stub never calls Awake, here or anywhere else. A new component
            // gets only OnEnable, and only if its object is active in the hierarchy.
            Welt.Anmelden(Neu);
            return Neu;
        }

        public T GetComponent<T>() where T : class => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type Typ) => Komponenten.FirstOrDefault(Typ.IsInstanceOfType);

        public T[] GetComponentsInChildren<T>() where T : class
        {
            var Liste = new List<T>();
            void Sammeln(Transform Ort)
            {
                if (!Ort.gameObject.activeInHierarchy)
                    return;
                Liste.AddRange(Ort.gameObject.Alle_Komponenten.OfType<T>());
                foreach (var Kind in Ort.children)
                    Sammeln(Kind);
            }
            Sammeln(transform);
            return Liste.ToArray();
        }

        public IEnumerable<Component> Alle_Komponenten => Komponenten;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>() where T : class
        {
            // Inactive parents are searched as well. Unity's GetComponentInParent leaves inactive
            // objects out unless includeInactive is passed as true.
            for (var Ort = transform; Ort != null; Ort = Ort.parent)
                if (Ort.gameObject.GetComponent<T>() is T Gefunden)
                    return Gefunden;
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : class => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component
    {
        Transform Eltern;
        public readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        public Transform parent
        {
            get => Eltern;
            set
            {
                Eltern?.children.Remove(this);
                Eltern = value;
                Eltern?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> Laufend = new List<Coroutine>();
        internal bool Gestartet;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var Neu = new Coroutine { Ablauf = routine, Besitzer = this };
            Laufend.Add(Neu);
            Welt.Weiterlaufen(Neu);
            return Neu;
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.Beendet = true;
            Laufend.Remove(routine);
        }
    }

    public sealed class Coroutine
    {
        internal IEnumerator Ablauf;
        internal MonoBehaviour Besitzer;
        internal bool Beendet;
        internal object Warten_Auf;
        internal float Bis_Zeit;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float Sekunden;
        public WaitForSeconds(float seconds) { Sekunden = seconds; }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    /// <summary>
    /// The loop: one scene at a time, a fixed step of game time per frame.
    /// </summary>
    public static class Welt
    {
        public const float Schritt = 0.02f;
        public static float Zeit { get; private set; }

        static List<Component> Alle = new List<Component>();
        static List<Coroutine> Naechster_Frame = new List<Coroutine>();
        static List<Coroutine> Frame_Ende = new List<Coroutine>();

        [ModuleInitializer]
        internal static void Codepages_Anmelden()
        {
            // The engine's Mono runtime has Windows-1252 built in; .NET needs the provider.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Leaves the old scene as unloading does (OnDisable on what was active) and starts empty.
        /// </summary>
        public static void Neu()
        {
            foreach (var Alt in Alle.ToList())
                if (Alt.gameObject.activeInHierarchy)
                    Aufrufen(Alt, "OnDisable");
            Alle = new List<Component>();
            Naechster_Frame = new List<Coroutine>();
            Frame_Ende = new List<Coroutine>();
            Zeit = 0;
        }

        internal static void Anmelden(Component Neu)
        {
            Alle.Add(Neu);
            if (Neu.gameObject.activeInHierarchy)
                Aufrufen(Neu, "OnEnable");
        }

        internal static IEnumerable<Component> Alle_Darunter(GameObject Ort)
        {
            foreach (var Komponente in Ort.Alle_Komponenten)
                yield return Komponente;
            foreach (var Kind in Ort.transform.children)
                foreach (var Komponente in Alle_Darunter(Kind.gameObject))
                    yield return Komponente;
        }

        internal static void Aktiv_Geaendert(Component Komponente, bool Vorher)
        {
            if (Vorher == Komponente.gameObject.activeInHierarchy || !Alle.Contains(Komponente))
                return;
            if (Vorher)
            {
                // Deactivating an object stops the coroutines running on it, as in the engine.
                if (Komponente is MonoBehaviour Verhalten)
                {
                    foreach (var Routine in Verhalten.Laufend)
                        Routine.Beendet = true;
                    Verhalten.Laufend.Clear();
                }
                Aufrufen(Komponente, "OnDisable");
            }
            else
            {
                Aufrufen(Komponente, "OnEnable");
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> Methoden = new Dictionary<(Type, string), MethodInfo>();

        static void Aufrufen(Component Komponente, string Name)
        {
            var Schluessel = (Komponente.GetType(), Name);
            if (!Methoden.TryGetValue(Schluessel, out var Methode))
            {
                for (var Typ = Komponente.GetType(); Methode == null && Typ != null && Typ != typeof(MonoBehaviour); Typ = Typ.BaseType)
                    Methode = Typ.GetMethod(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                Methoden[Schluessel] = Methode;
            }
            if (Methode == null)
                return;
            try
            {
                // The return value is dropped. A Start or OnEnable declared as an IEnumerator runs
                // none of its body here, whereas Unity runs such a Start as a coroutine.
                Methode.Invoke(Komponente, null);
            }
            catch (TargetInvocationException Fehler) when (Fehler.InnerException != null)
            {
                // The exception is rethrown to the caller of Frame or SetActive, so the loop
                // stops. Unity instead logs an exception thrown by a message method and goes on
                // with the other scripts.
                ExceptionDispatchInfo.Capture(Fehler.InnerException).Throw();
            }
        }

        internal static void Weiterlaufen(Coroutine Routine)
        {
            if (Routine.Beendet)
                return;
            if (!Routine.Ablauf.MoveNext())
            {
                Routine.Beendet = true;
                Routine.Besitzer.Laufend.Remove(Routine);
                return;
            }
            // Only WaitForSeconds and WaitForEndOfFrame are waited for. A yielded Coroutine or
            // IEnumerator resumes on the next frame, unlike Unity, which waits until that nested
            // routine has ended.
            Routine.Warten_Auf = Routine.Ablauf.Current;
            if (Routine.Warten_Auf is WaitForSeconds Sekunden)
                Routine.Bis_Zeit = Zeit + Sekunden.Sekunden;
            if (Routine.Warten_Auf is WaitForEndOfFrame)
                Frame_Ende.Add(Routine);
            else
                Naechster_Frame.Add(Routine);
        }

        /// <summary>
        /// One frame: Start for new components, Update, the waiting coroutines, the end of the
        /// frame; then game time moves on by one step.
        /// </summary>
        public static void Frame()
        {
            var Verhalten = Alle.OfType<MonoBehaviour>().ToList();
            foreach (var Komponente in Verhalten)
                if (!Komponente.Gestartet && Komponente.gameObject.activeInHierarchy)
                {
                    Komponente.Gestartet = true;
                    Aufrufen(Komponente, "Start");
                }
            foreach (var Komponente in Verhalten)
                if (Komponente.Gestartet && Komponente.gameObject.activeInHierarchy)
                    Aufrufen(Komponente, "Update");
            var Wartend = Naechster_Frame;
            Naechster_Frame = new List<Coroutine>();
            foreach (var Routine in Wartend)
            {
                if (Routine.Warten_Auf is WaitForSeconds && Routine.Bis_Zeit > Zeit + Schritt / 2)
                    Naechster_Frame.Add(Routine);
                else
                    Weiterlaufen(Routine);
            }
            var Am_Ende = Frame_Ende;
            Frame_Ende = new List<Coroutine>();
            foreach (var Routine in Am_Ende)
                Weiterlaufen(Routine);
            Zeit += Schritt;
        }

        public static void Laufen(float Sekunden)
        {
            for (int i = 0; i < Math.Round(Sekunden / Schritt); i++)
                Frame();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random Zufall = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => Zufall.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static int Max(int a, int b) => Math.Max(a, b);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// Blank placeholder: a sprite with a name and no picture.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// Blank placeholder: a clip with a name and no sound.
    /// </summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool playOnAwake = true;

        public void PlayOneShot(AudioClip clip)
        {
            // No sound is played; only the clip's name is printed. The line appears whatever the
            // volume is, even at 0.
            Console.WriteLine("[Ton] " + clip?.name);
        }
    }

    public enum SystemLanguage
    {
        English,
        German,
        Unknown
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                // Any language other than German or English gives Unknown here, while Unity has a
                // value for many more languages.
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "de": return SystemLanguage.German;
                    case "en": return SystemLanguage.English;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static string streamingAssetsPath => System.IO.Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static void OpenURL(string url)
        {
            // No browser is opened; the address is only printed.
            Console.WriteLine("[Browser] " + url);
        }
    }
}
