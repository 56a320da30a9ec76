/*
 * Builds the game's whole object tree in code and then plays it from typed lines. One scripts
 * object carries the manager, the database, every question class and the menus, next to screens,
 * menu tiles and one button per command; a final reflection pass fills each public reference field
 * still left empty. Befehl splits a line into a command word and a parameter, keeps the parameter
 * in a field that the button listeners read, presses the button and lets game time run. Bildschirm
 * reads the active objects back as text: overlays, the menu with its tiles and stars, the visible
 * question, the feedback and the result. Bauen must create the scene, because Aufbauen leaves the
 * root inactive until all wiring is done.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Grundklasse;
using MaterialUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code and wired as the scene wires it, and the player's taps as typed
/// commands.
/// </summary>
public class Szene
{
    public GameObject Wurzel, Script_OBJ, Menue, Start_Panel;
    public G_Manager_Neu Manager;
    /// <summary>
    /// Kacheln is keyed by the names in Kachel_Liste and Knoepfe by the keys of Befehle, so Befehl
    /// accepts only the command words that have a button here.
    /// </summary>
    public readonly Dictionary<string, Kachel> Kacheln = new Dictionary<string, Kachel>();
    public readonly Dictionary<string, Button> Knoepfe = new Dictionary<string, Button>();
    public InputField Logik_Eingabe;
    /// <summary>
    /// Seconds of game time handed to Welt.Laufen after building and after every tapped command,
    /// before the screen is read again.
    /// </summary>
    public const float Nach_Befehl = 3f;

    /// <summary>
    /// Text after the command word, set by Befehl just before the click. The listeners take no
    /// argument, so they read it here at click time: "kachel Mathe 2" leaves "Mathe 2".
    /// </summary>
    string Parameter = "";

    /// <summary>
    /// GameObject fields that Felder_Fuellen gives an Image, because Bildschirm reads their sprite
    /// through GetComponent&lt;Image&gt;() and would get null without one.
    /// </summary>
    static readonly string[] Mit_Image = { "Stern_1", "Stern_2", "Stern_3", "Zeit_RichtigI", "Zeit_FalschI", "Sprache_Jetzt" };

    /// <summary>
    /// The three top menus. They are created active, and "reiter" accepts only these names; their
    /// "_Menue" ending is how Aufbauen tells them from sub-menus.
    /// </summary>
    static readonly string[] Reiter = { "Allgemeines_Menue", "Minispiel_Menue", "Statistiken_Menue" };

    // Menue_Script's field of each sub-menu and the name WechselnDa and WechselnWeg take.
    static readonly (string Feld, string Name)[] Untermenues =
    {
        ("Zahlenreihen", "Zahlenreihen"), ("Mathe", "Mathe Aufgaben"), ("Tabellen", "Tabellenrechnungen"),
        ("Primfaktor", "Primfaktor"), ("Dreisatz", "Dreisatz"), ("Dreiecke", "Dreiecke")
    };

    // These buttons and the typing sit on the question screen.
    static readonly string[] Nur_Mit_Frage = { "antwort", "pruefen", "schummeln", "weiter" };

    /// <summary>
    /// The order matters: Gezeigte_Frage returns the first class whose screen is active, and
    /// Bildschirm takes each tutorial field from the first class that declares it.
    /// </summary>
    static readonly Type[] Fragen_Klassen =
    {
        typeof(Normale_Fragen), typeof(Jahres_Fragen), typeof(Logik_Fragen), typeof(Text_Fragen), typeof(Mathe_Fragen),
        typeof(Zahlenreihen_Fragen), typeof(Rechnungen_Fragen), typeof(Tabelle_Fragen), typeof(Dreisatz_Fragen),
        typeof(Dreieck_Fragen), typeof(Primfaktor_Fragen)
    };

    // Name, Thema_Int, English and German caption; the exercise tiles also name their topic.
    static readonly (string Name, int Thema, string Englisch, string Deutsch, int Fragen_Art)[] Kachel_Liste =
    {
        ("Gemischt1", 0, "General test 1", "Allgemeiner Test 1", 0),
        ("Zahlenreihen", 1, "Number series", "Zahlenreihen", 19),
        ("Mathe", 2, "Arithmetic", "Rechnungen", 20),
        ("Tabellen", 3, "Tables", "Tabellen", 21),
        ("Dreisatz", 4, "Rule of three", "Dreisatz", 22),
        ("Dreiecke", 5, "Math triangles", "Rechendreiecke", 23),
        ("Primfaktor", 6, "Prime factors", "Primfaktoren", 24),
        ("Zufall", 7, "Random", "Zufall", 0),
        ("Auf_Zeit", 8, "Against the clock", "Auf Zeit", 0),
    };

    /// <summary>
    /// Starts from an empty world, as loading a scene does, builds the scene inactive, wires it,
    /// then activates it and runs the first frames.
    /// </summary>
    public static Szene Bauen()
    {
        Welt.Neu();
        var Szene = new Szene();
        Szene.Aufbauen();
        // Activating only after Aufbauen means the components come to life with all their fields
        // already set.
        Szene.Wurzel.SetActive(true);
        Welt.Laufen(Nach_Befehl);
        return Szene;
    }

    /// <summary>
    /// Creates a named child of Eltern; an inactive child stays hidden until game code turns it on.
    /// </summary>
    GameObject Objekt(string Name, GameObject Eltern, bool Aktiv = true)
    {
        var Neu = new GameObject(Name);
        Neu.transform.parent = Eltern.transform;
        Neu.SetActive(Aktiv);
        return Neu;
    }

    /// <summary>
    /// Order matters here: Felder_Fuellen runs last and skips fields that are already set, so
    /// everything wired by hand above is kept and only the rest gets generic objects.
    /// </summary>
    void Aufbauen()
    {
        Wurzel = new GameObject("Szene");
        Wurzel.SetActive(false);
        var Oberflaeche = Objekt("Oberflaeche", Wurzel);

        // Every script sits on this one object, so GetComponent<T>() on Script_OBJ finds each of
        // them. Dreieck_Fragen even looks up the manager through its own gameObject, which works
        // only because both share this object.
        Script_OBJ = Objekt("Script_OBJ", Wurzel);
        Script_OBJ.AddComponent<AudioSource>();
        Manager = Script_OBJ.AddComponent<G_Manager_Neu>();
        Script_OBJ.AddComponent<DB_Script>();
        Script_OBJ.AddComponent<Generische_Hash_Sammlung>();
        foreach (var Typ in Fragen_Klassen)
        {
            var Fragen = (Fragen_Basis)Script_OBJ.AddComponent(Typ);
            // Each question class gets its own screen, named after the class and hidden;
            // Gezeigte_Frage tells which question is showing by this screen's activeSelf.
            Fragen.Aufgaben_Screen = Objekt(Typ.Name + "_Screen", Oberflaeche, false);
        }
        Script_OBJ.AddComponent<Fragenkatalog_Kachel>();
        Script_OBJ.AddComponent<Audio_Manager>();
        Script_OBJ.AddComponent<ADMOB_SCRIPT>();
        Script_OBJ.AddComponent<Text_Refresh>();
        Script_OBJ.AddComponent<Sprache_Wechseln>();
        var Menues = Script_OBJ.AddComponent<Menue_Script>();
        Script_OBJ.AddComponent<Level_Update>();

        // The result and welcome panels start hidden, and Bildschirm lists them only once game
        // code shows them.
        Manager.Ergebnis = Objekt("Ergebnis", Oberflaeche, false);
        Manager.Ergebnis.AddComponent<Ergebnis_Script>();
        Manager.Willkommen = Objekt("Willkommen", Oberflaeche, false);
        Start_Panel = Objekt("Start_Panel", Oberflaeche);
        Start_Panel.AddComponent<EZAnim>();
        Start_Panel.AddComponent<Test_Start>();

        // The same object is Szene's Menue and the manager's, so Kachel_Tippen's check sees what
        // the manager shows or hides.
        Menue = Manager.Menue = Objekt("Menue", Oberflaeche);
        var Liste = Objekt("Menue_Liste", Menue);
        Liste.AddComponent<Scroll_Hoch>();
        foreach (var Eintrag in Kachel_Liste)
        {
            // Each tile takes its list name as prefs name, and Kacheln maps that name to the tile.
            var Kachel = Objekt(Eintrag.Name, Liste).AddComponent<Kachel>();
            Kachel.Thema_Int = Eintrag.Thema;
            Kachel.Kachel_Prefs_Name = Eintrag.Name;
            Kachel.Kachel_Englisch = Eintrag.Englisch;
            Kachel.Kachel_Deutsch = Eintrag.Deutsch;
            Kacheln[Eintrag.Name] = Kachel;
        }

        // The sub-menus hold children named "Schwierigkeit"; they open on WechselnDa.
        foreach (var Feld in Reiter.Concat(Untermenues.Select(u => u.Feld)))
        {
            // Any name not ending in "_Menue" is a sub-menu: "Dreisatz" starts hidden and gets a
            // "Schwierigkeit" child, while "Minispiel_Menue" starts active without one.
            bool Untermenue = !Feld.EndsWith("_Menue");
            var Ort = Objekt(Feld, Menue, !Untermenue);
            Ort.AddComponent<EZAnim>();
            if (Untermenue)
                Objekt("Schwierigkeit", Ort);
            // The name must be a public field of Menue_Script, otherwise GetField returns null and
            // SetValue throws.
            typeof(Menue_Script).GetField(Feld).SetValue(Menues, Ort);
        }
        Menues.Aktuelles_Menue = Menues.Allgemeines_Menue;

        // Mathe's three parts exist before Felder_Fuellen runs, so Eltern_Fuer can nest fields
        // such as Antwort_4_Mathe_Vorne inside Mathe_Vorne.
        var Mathe = Script_OBJ.GetComponent<Mathe_Fragen>();
        foreach (var Teil in new[] { "Mathe_Vorne", "Mathe_Mitte", "Mathe_Hinten" })
            typeof(Mathe_Fragen).GetField(Teil).SetValue(Mathe, Objekt(Teil, Mathe.Aufgaben_Screen));
        var Primfaktor = Script_OBJ.GetComponent<Primfaktor_Fragen>();
        // Felder_Fuellen fills no int arrays, so this one is sized here.
        Primfaktor.Richtig = new int[6];
        foreach (var Teil in new[] { "Eins", "Zwei", "Drei", "Vier", "Fuenf", "Sechs" })
            typeof(Primfaktor_Fragen).GetField(Teil).SetValue(Primfaktor, Objekt(Teil, Primfaktor.Aufgaben_Screen));
        // Three rows of three Texts, named like Text_Array_Zeile1_Einfach0 to 2; Bildschirm prints
        // each row joined by " | ".
        var Tabelle = Script_OBJ.GetComponent<Tabelle_Fragen>();
        foreach (var Zeile in new[] { "Text_Array_Zeile1_Einfach", "Text_Array_Zeile2_Einfach", "Text_Array_Zeile3_Einfach" })
            typeof(Tabelle_Fragen).GetField(Zeile).SetValue(Tabelle, Enumerable.Range(0, 3).Select(i => Objekt(Zeile + i, Tabelle.Aufgaben_Screen).AddComponent<Text>()).ToArray());

        // Where a script reads the typing through a Text, that Text is its InputField's textComponent.
        Eingabe_Mit_Text(Script_OBJ.GetComponent<Text_Fragen>(), "Text_F_1", "Antwort_4_Text");
        Eingabe_Mit_Text(Mathe, "Mathe_F_1", "Antwort_4_Mathe_Vorne");
        Eingabe_Mit_Text(Mathe, "Mathe_F_2", "Antwort_4_Mathe_Mitte");
        Eingabe_Mit_Text(Mathe, "Mathe_F_3", "Antwort_4_Mathe_Hinten");
        // Logik_Fragen declares no InputField of its own here, so the input is kept in
        // Logik_Eingabe, where Eingabefelder adds it; its textComponent is the Text the class
        // reads.
        var Logik = Script_OBJ.GetComponent<Logik_Fragen>();
        Logik.Antwort_4_Logik = Objekt("Antwort_4_Logik", Logik.Aufgaben_Screen).AddComponent<Text>();
        Logik_Eingabe = Objekt("Logik_Eingabe", Logik.Aufgaben_Screen).AddComponent<InputField>();
        Logik_Eingabe.textComponent = Logik.Antwort_4_Logik;

        // One button per command in Befehle. Each listener looks up the command by its own key and
        // passes the Parameter current at click time.
        var Tasten = Objekt("Tasten", Oberflaeche);
        foreach (var Taste in Befehle.Keys)
        {
            var Knopf = Objekt(Taste, Tasten).AddComponent<Button_Sound>();
            Knopf.Script_OBJ = Script_OBJ;
            var Name = Taste;
            Knopf.GetComponent<Button>().onClick.AddListener(() => Befehle[Name](this, Parameter));
            Knoepfe[Taste] = Knopf.GetComponent<Button>();
        }

        // ToList takes a snapshot, since Felder_Fuellen adds objects and components under Wurzel
        // while the loop runs; components created during filling keep their own fields unset.
        foreach (var Komponente in Welt.Alle_Darunter(Wurzel).ToList())
            Felder_Fuellen(Komponente, Oberflaeche);
    }

    /// <summary>
    /// Places the Text where Eltern_Fuer puts Text_Feld, then the InputField beside it under the
    /// same parent. For "Antwort_4_Mathe_Hinten" both the Text and Mathe_F_3 land in Mathe_Hinten.
    /// </summary>
    void Eingabe_Mit_Text(Component Besitzer, string Eingabe_Feld, string Text_Feld)
    {
        var Text_Objekt = Objekt(Text_Feld, Eltern_Fuer(Besitzer, Text_Feld, null)).AddComponent<Text>();
        Besitzer.GetType().GetField(Text_Feld).SetValue(Besitzer, Text_Objekt);
        var Eingabe = Objekt(Eingabe_Feld, Text_Objekt.transform.parent.gameObject).AddComponent<InputField>();
        Eingabe.textComponent = Text_Objekt;
        Besitzer.GetType().GetField(Eingabe_Feld).SetValue(Besitzer, Eingabe);
    }

    /// <summary>
    /// Inside a question screen, a field named after one of the class's own objects (Eins_Input,
    /// Antwort_1_Mathe_Vorne) sits in that object; the others sit in the screen itself.
    /// </summary>
    GameObject Eltern_Fuer(Component Besitzer, string Feld, GameObject Sonst)
    {
        // Tile fields such as Stern_1 sit inside the tile itself.
        if (Besitzer is Kachel)
            return Besitzer.gameObject;
        // Owners that aren't question classes, and every "_Tutorial" field, go to Sonst; a
        // tutorial under Oberflaeche is not hidden when its question screen is.
        if (!(Besitzer is Fragen_Basis Fragen) || Feld.EndsWith("_Tutorial"))
            return Sonst;
        // Scans the class's other public GameObject fields that are already set, leaving out the
        // screen and Script_OBJ. "Eins_Input" starts with "Eins_", so it goes into Eins; the first
        // match in field order wins.
        foreach (var Teil in Besitzer.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != Feld))
            if (Teil.GetValue(Besitzer) is GameObject Ort && Ort != Fragen.Aufgaben_Screen && Ort != Script_OBJ
                && (Feld.StartsWith(Teil.Name + "_") || Feld.EndsWith("_" + Teil.Name)))
                return Ort;
        return Fragen.Aufgaben_Screen;
    }

    /// <summary>
    /// Every public reference field still unset gets its own object, as the scene gives it one.
    /// </summary>
    void Felder_Fuellen(Component Komponente, GameObject Oberflaeche)
    {
        // GameObject fields come first, so the part objects made in this pass already exist when
        // component fields look for their parent.
        var Felder = Komponente.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
        foreach (var Feld in Felder.OrderBy(f => f.FieldType == typeof(GameObject) ? 0 : 1))
        {
            // Fields that are already set are never overwritten.
            if (Feld.GetValue(Komponente) != null)
                continue;
            var Typ = Feld.FieldType;
            object Wert = null;
            // A Script_OBJ field gets the shared scripts object, not a new one.
            if (Feld.Name == "Script_OBJ")
                Wert = Script_OBJ;
            else if (Typ == typeof(GameObject))
            {
                // Tutorial objects start hidden and appear only when game code shows them, as
                // Dreieck_Fragen's Frame_Abwarten does.
                bool Aktiv = !Feld.Name.EndsWith("_Tutorial");
                var Neu = Objekt(Feld.Name, Eltern_Fuer(Komponente, Feld.Name, Oberflaeche), Aktiv);
                if (Mit_Image.Contains(Feld.Name))
                    Neu.AddComponent<Image>();
                Wert = Neu;
            }
            else if (typeof(Component).IsAssignableFrom(Typ))
                Wert = Objekt(Feld.Name, Eltern_Fuer(Komponente, Feld.Name, Oberflaeche)).AddComponent(Typ);
            else if (Typ == typeof(Sprite))
                Wert = new Sprite { name = Feld.Name };
            else if (Typ == typeof(AudioClip))
                Wert = new AudioClip { name = Feld.Name };
            else if (Typ == typeof(UnityEvent))
                Wert = new UnityEvent();
            // Any other type, such as int, string or an array, stays as it was.
            if (Wert != null)
                Feld.SetValue(Komponente, Wert);
        }
    }

    // ---------- Taps as typed commands ----------

    public static readonly Dictionary<string, Action<Szene, string>> Befehle = new Dictionary<string, Action<Szene, string>>
    {
        ["kachel"] = (s, p) => s.Kachel_Tippen(p),
        ["antwort"] = (s, p) => s.Antworten(p),
        ["pruefen"] = (s, p) => s.Manager.Frage_Pruefen(),
        ["weiter"] = (s, p) => s.Manager.Weiter(),
        ["schummeln"] = (s, p) => s.Manager.Geschummelt(),
        ["menue"] = (s, p) => s.Manager.Zurueck_zum_Menue(),
        ["schliessen"] = (s, p) => s.Schliessen(),
        ["sprache"] = (s, p) =>
        {
            // With no parameter the language list opens; a parameter that isn't a number makes
            // int.Parse throw, and the host prints the error.
            if (p == "")
                s.Script_OBJ.GetComponent<Sprache_Wechseln>().Ausklappen();
            else
                s.Script_OBJ.GetComponent<Sprache_Wechseln>().Sprache_wechseln(int.Parse(p));
        },
        ["ton"] = (s, p) => s.Script_OBJ.GetComponent<Audio_Manager>().SoundAnAus(),
        ["reiter"] = (s, p) =>
        {
            // Only the three top menus are checked; untermenue passes its name to WechselnDa and
            // WechselnWeg unchecked.
            if (!Reiter.Contains(p))
                throw new ArgumentException("Unbekanntes Menü: " + p + " (" + string.Join(", ", Reiter) + ")");
            s.Script_OBJ.GetComponent<Menue_Script>().MenueWechseln(s.Menue_Objekt(p));
        },
        ["untermenue"] = (s, p) => s.Script_OBJ.GetComponent<Menue_Script>().WechselnDa(p),
        ["untermenue_zu"] = (s, p) => s.Script_OBJ.GetComponent<Menue_Script>().WechselnWeg(p),
        ["bewerten"] = (s, p) => s.Manager.App_Bewerten(),
        ["appstore"] = (s, p) => s.Manager.Appstore_Besuchen(),
    };

    /// <summary>
    /// warte, zeige, hilfe and ende have no button: Befehl handles warte, and the host loop handles
    /// the other three.
    /// </summary>
    public const string Hilfe = @"Befehle:
  kachel NAME [STUFE]   Kachel tippen: Gemischt1, Zufall, Auf_Zeit; Zahlenreihen, Mathe, Tabellen,
                        Dreisatz, Dreiecke, Primfaktor mit Schwierigkeit 1 bis 4
  antwort TEXT          antworten: Nummer der Auswahl, Jahr, Text oder Zahl; bei mehreren
                        Feldern (Dreieck, Primfaktoren) die Zahlen durch Leerzeichen getrennt
  pruefen               Antwort prüfen          weiter        nächste Frage
  schummeln             Lösung zeigen (+5)      menue         zurück zum Menü
  schliessen            Willkommen oder Tutorial schließen
  sprache [1|2]         Sprachwahl öffnen, 1 Deutsch, 2 Englisch
  ton                   Ton an oder aus
  reiter NAME           Menü wählen: Allgemeines_Menue, Minispiel_Menue, Statistiken_Menue
  untermenue NAME       Untermenü öffnen: Zahlenreihen, Mathe Aufgaben, Tabellenrechnungen,
  untermenue_zu NAME    Primfaktor, Dreisatz, Dreiecke (schließen)
  bewerten, appstore    App bewerten, Store besuchen
  warte SEKUNDEN        Spielzeit laufen lassen
  zeige, hilfe, ende";

    /// <summary>
    /// Runs one typed command: a tap on its button, then the game runs on for a while.
    /// </summary>
    public void Befehl(string Zeile)
    {
        // Only the first space splits: "antwort 3 4 5" gives "antwort" and "3 4 5". The command
        // word is lowercased, while the parameter keeps its case.
        var Teile = Zeile.Trim().Split(' ', 2);
        var Name = Teile[0].ToLowerInvariant();
        Parameter = Teile.Length > 1 ? Teile[1].Trim() : "";
        if (Name == "warte")
        {
            // Parsing uses the invariant culture, so "1.5" means one and a half seconds
            // everywhere; no button is pressed and no Nach_Befehl time follows.
            Welt.Laufen(float.Parse(Parameter, CultureInfo.InvariantCulture));
            return;
        }
        if (!Knoepfe.ContainsKey(Name))
            throw new ArgumentException("Unbekannter Befehl: " + Name + " (hilfe zeigt die Befehle)");
        // The answer and check commands need a visible question screen.
        if (Nur_Mit_Frage.Contains(Name) && Gezeigte_Frage == null)
            throw new InvalidOperationException("Keine Frage zu sehen.");
        // The command runs through its button like a tap, and the game runs on before the next
        // line.
        Knoepfe[Name].onClick.Invoke();
        Welt.Laufen(Nach_Befehl);
    }

    void Kachel_Tippen(string Angabe)
    {
        // Tiles respond only while the menu object is active.
        if (!Menue.activeSelf)
            throw new InvalidOperationException("Die Kacheln sind nur im Menü zu sehen (menue).");
        // With no name, Teile[0] throws, and an unknown name makes First throw; the host prints
        // either as an error.
        var Teile = Angabe.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var Eintrag = Kachel_Liste.First(k => k.Name.Equals(Teile[0], StringComparison.OrdinalIgnoreCase));
        var Kachel = Kacheln[Eintrag.Name];
        // The level defaults to 1: "Dreisatz 3" calls Dreisatz_Generic_Set(3) and then
        // Set_Fragen_Art(22). Gemischt1, Zufall and Auf_Zeit ignore it.
        int Stufe = Teile.Length > 1 ? int.Parse(Teile[1]) : 1;
        switch (Eintrag.Name)
        {
            // Gemischt1 uses the tile's Thema_Int, 0, as the question kind; Zufall and Auf_Zeit
            // return without calling Set_Fragen_Art.
            case "Gemischt1":
                Kachel.Set_Name();
                Manager.Set_Fragen_Art(Kachel.Thema_Int);
                return;
            case "Zufall":
                Kachel.Alles_Einfach_Set();
                return;
            case "Auf_Zeit":
                Kachel.Alles_Zeit_Set();
                Manager.Set_Zeit();
                return;
            case "Zahlenreihen":
                Kachel.Zahlenreihe_Generic_Set(Stufe);
                break;
            case "Mathe":
                Kachel.Rechnungen_Generic_Set(Stufe);
                break;
            case "Tabellen":
                Kachel.Tabelle_Generic_Set(Stufe);
                break;
            case "Dreisatz":
                Kachel.Dreisatz_Generic_Set(Stufe);
                break;
            case "Dreiecke":
                Kachel.Dreiecke_Generic_Set(Stufe);
                break;
            case "Primfaktor":
                Kachel.Primfaktor_Generic_Set(Stufe);
                break;
        }
        // The exercise tiles set their question kind from the list's last column.
        Manager.Set_Fragen_Art(Eintrag.Fragen_Art);
    }

    /// <summary>
    /// Null when no question screen is active, which Befehl and Bildschirm read as "no question".
    /// </summary>
    public Fragen_Basis Gezeigte_Frage => Fragen_Klassen.Select(t => (Fragen_Basis)Script_OBJ.GetComponent(t)).FirstOrDefault(f => f.Aufgaben_Screen.activeSelf);

    void Antworten(string Antwort)
    {
        // Normale_Fragen and Jahres_Fragen are matched before the general Fragen_Basis case,
        // because both derive from it.
        switch (Gezeigte_Frage)
        {
            case Normale_Fragen Normale:
                // "2" turns on Toggle2 and turns the other three off; any other text clears all
                // four.
                var Toggles = new[] { Normale.Toggle1, Normale.Toggle2, Normale.Toggle3, Normale.Toggle4 };
                for (int i = 0; i < 4; i++)
                    Toggles[i].isOn = Antwort == string.Empty + (i + 1);
                return;
            case Jahres_Fragen Jahres:
                Jahres.Slider_Jahres_Fragen.value = float.Parse(Antwort, CultureInfo.InvariantCulture);
                return;
            case Fragen_Basis Fragen:
                var Felder = Eingabefelder(Fragen);
                // A single field gets the whole text, spaces included. Several fields take one
                // value each: "3 4 5" fills a triangle's three inputs, missing values clear the
                // rest, and extra values are ignored.
                var Werte = Felder.Count > 1 ? Antwort.Split(' ', StringSplitOptions.RemoveEmptyEntries) : new[] { Antwort };
                for (int i = 0; i < Felder.Count; i++)
                    Felder[i].text = i < Werte.Length ? Werte[i] : string.Empty;
                return;
        }
    }

    /// <summary>
    /// The class's public InputField fields in field order, plus Logik_Eingabe for logic questions.
    /// Fields whose objects are hidden are left out, so the count matches what the screen shows.
    /// </summary>
    List<InputField> Eingabefelder(Fragen_Basis Fragen)
    {
        var Felder = Fragen.GetType().GetFields().Where(f => f.FieldType == typeof(InputField)).Select(f => (InputField)f.GetValue(Fragen)).ToList();
        if (Fragen is Logik_Fragen)
            Felder.Add(Logik_Eingabe);
        return Felder.Where(f => f.gameObject.activeInHierarchy).ToList();
    }

    /// <summary>
    /// Closes the welcome panel and all three tutorials, whichever of them is open.
    /// </summary>
    void Schliessen()
    {
        Manager.Willkommen.SetActive(false);
        Script_OBJ.GetComponent<Zahlenreihen_Fragen>().Zahlenreihen_Tutorial.SetActive(false);
        Script_OBJ.GetComponent<Dreieck_Fragen>().Dreieck_Tutorial.SetActive(false);
        Script_OBJ.GetComponent<Primfaktor_Fragen>().Primfaktor_Tutorial.SetActive(false);
    }

    // ---------- What the screen shows ----------

    public string Bildschirm()
    {
        var Ausgabe = new StringBuilder();
        if (Manager.Willkommen.activeSelf)
            Ausgabe.AppendLine("[Willkommen] " + Sprache_Text("Willkommen_Oben") + " " + Sprache_Text("Willkommen_Unten").Replace("\n", " ") + " (schliessen)");
        // Each tutorial field is read from the first question class that declares it.
        foreach (var (Tutorial, Text_Feld) in new[] { ("Zahlenreihen_Tutorial", "Tutorial_Zahlenstrahl"), ("Dreieck_Tutorial", "Tutorial_Dreieck"), ("Primfaktor_Tutorial", "Tutorial_Primzahl") })
        {
            var Typ = Fragen_Klassen.First(t => t.GetField(Tutorial) != null);
            if (((GameObject)Typ.GetField(Tutorial).GetValue(Script_OBJ.GetComponent(Typ))).activeSelf)
                Ausgabe.AppendLine("[Tutorial] " + Sprache_Text(Text_Feld) + " (schliessen)");
        }
        var Sprache = Script_OBJ.GetComponent<Sprache_Wechseln>();
        // While the current-language image shows the Nichts sprite, the language picker is listed
        // as open.
        if (Sprache.Sprache_Jetzt.GetComponent<Image>().sprite == Sprache.Nichts)
            Ausgabe.AppendLine("[Sprachwahl] 1 Deutsch, 2 Englisch (sprache 1|2)");
        var Level = Script_OBJ.GetComponent<Level_Update>();
        if (Menue.activeSelf)
        {
            Ausgabe.AppendLine("== Menü ==  " + Level.Text_Level.text + "  Exp " + Level.Text_Exp.value + "/100  Sterne gesamt: " + PlayerPrefs.GetInt("Gesamt_Sterne", 0));
            foreach (var Kachel in Kacheln.Values)
            {
                // One mark per star: "*" where the sprite is Stern_Da, otherwise "-"; two stars
                // earned shows "**-".
                string Sterne = string.Concat(new[] { Kachel.Stern_1, Kachel.Stern_2, Kachel.Stern_3 }.Select(s => s.GetComponent<Image>().sprite == Kachel.Stern_Da ? "*" : "-"));
                Ausgabe.AppendLine("  " + Kachel.Kachel_Prefs_Name.PadRight(14) + Kachel.Kachel_Text.text.PadRight(26) + Sterne);
            }
            foreach (var (Feld, Name) in Untermenues)
                if (Menue_Objekt(Feld).activeSelf)
                    Ausgabe.AppendLine("[Untermenü] " + Name + " (untermenue_zu)");
        }
        var Frage = Gezeigte_Frage;
        if (Frage != null)
        {
            // In timed mode the header adds the timer slider's value with one decimal.
            Ausgabe.AppendLine("== " + Frage.GetType().Name + " ==" + (Manager.Zeit_Modus ? "  Zeit: " + Manager.Zeit_Slider.value.ToString("0.0", CultureInfo.InvariantCulture) + " s" : ""));
            // Lists the question's public fields: Texts only when active and not empty, every Text
            // array, every toggle, and images that have a sprite.
            foreach (var Feld in Frage.GetType().GetFields())
            {
                var Wert = Feld.GetValue(Frage);
                if (Wert is Text Text && Text.gameObject.activeInHierarchy && Text.text != "")
                    Ausgabe.AppendLine("  " + Feld.Name + ": " + Text.text.Replace("\n", " "));
                else if (Wert is Text[] Zeile)
                    Ausgabe.AppendLine("  " + Feld.Name + ": " + string.Join(" | ", Zeile.Select(t => t.text)));
                else if (Wert is Toggle Toggle)
                    Ausgabe.AppendLine("  " + Feld.Name + ": " + (Toggle.isOn ? "[x]" : "[ ]"));
                else if (Wert is Image Bild && Bild.sprite != null)
                    Ausgabe.AppendLine("  " + Feld.Name + ": Bild " + Bild.sprite.name);
            }
            int Felder = Eingabefelder(Frage).Count;
            // The number of input fields is shown only when there is more than one, so the player
            // knows how many numbers to type.
            if (Felder > 1)
                Ausgabe.AppendLine("  Eingabefelder: " + Felder);
        }
        // The feedback banner shows only while Frage_Oben's last animation was "oben" and a
        // question or the result is on screen.
        if (Manager.Frage_Oben.Letzte_Animation == "oben" && (Frage != null || Manager.Ergebnis.activeSelf))
            Ausgabe.AppendLine("  >> " + Manager.Frage_Oben_Text.text.Replace("\n", " ") + " " + Manager.Richtig_Falsch.text.Replace("\n", " "));
        if (Manager.Ergebnis.activeSelf)
            Ausgabe.AppendLine("== Ergebnis ==  " + Sprache_Text("Ergebnis_Sterneerhalten") + " " + Manager.Ergebnis_Text.text + "  (menue)");
        return Ausgabe.ToString();
    }

    /// <summary>
    /// Reads a Menue_Script field by name; the name must exist there.
    /// </summary>
    GameObject Menue_Objekt(string Feld) => (GameObject)typeof(Menue_Script).GetField(Feld).GetValue(Script_OBJ.GetComponent<Menue_Script>());

    /// <summary>
    /// Reads the text of a Sprache_Wechseln Text field by name; the name must exist there.
    /// </summary>
    string Sprache_Text(string Feld) => ((Text)typeof(Sprache_Wechseln).GetField(Feld).GetValue(Script_OBJ.GetComponent<Sprache_Wechseln>())).text;
}
