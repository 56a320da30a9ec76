/*
 * Helpers the tests share: building a started scene from cleared prefs and a chosen culture,
 * reaching components, counting tile stars, driving a round with commands, capturing console
 * output, and working out the correct answer for each question type.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Grundklasse;
using UnityEngine;
using Xunit;

// The tests share static state (PlayerPrefs, the scripts' static events): one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Test_Hilfe
{
    /// <summary>
    /// A first start on an English system, with the welcome panel closed.
    /// </summary>
    public static Szene Starten(string Kultur = "en-US", Action Vorher = null)
    {
        // Clearing the prefs first makes every test start empty. Vorher runs after this, so the
        // values it sets reach the build.
        PlayerPrefs.DeleteAll();
        // Both cultures are set before the build, which reads them to choose the language.
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(Kultur);
        Vorher?.Invoke();
        var Szene = global::Szene.Bauen();
        Szene.Befehl("schliessen");
        return Szene;
    }

    public static T Teil<T>(this Szene Szene) where T : class => Szene.Script_OBJ.GetComponent<T>();

    public static System.Collections.Generic.IEnumerable<Fragen_Basis> Alle_Fragen(this GameObject Objekt) =>
        Objekt.Alle_Komponenten.OfType<Fragen_Basis>();

    /// <summary>
    /// Counts the star images that show the Stern_Da sprite, so the result is 0 to 3.
    /// </summary>
    public static int Sterne(Kachel Kachel) => new[] { Kachel.Stern_1, Kachel.Stern_2, Kachel.Stern_3 }.Count(s => s.GetComponent<UnityEngine.UI.Image>().sprite == Kachel.Stern_Da);

    public static string Oben(this Szene Szene) => Szene.Manager.Frage_Oben_Text.text;

    /// <summary>
    /// Moves a database round on to question Nummer by cheating through the ones before it.
    /// </summary>
    public static void Bis_Frage(this Szene Szene, int Nummer)
    {
        // Cheats Nummer - 1 times. For example, Bis_Frage(16) passes 15 questions at 5 error
        // points each.
        for (int i = 1; i < Nummer; i++)
        {
            Szene.Befehl("schummeln");
            Szene.Befehl("weiter");
        }
    }

    public static void Antworten(this Szene Szene, string Antwort)
    {
        Szene.Befehl("antwort " + Antwort);
        Szene.Befehl("pruefen");
    }

    /// <summary>
    /// What the game printed to standard output while Aktion ran.
    /// </summary>
    public static string Ausgabe(Action Aktion)
    {
        // Console.Out is put back in finally, so a failing assertion inside Aktion does not leave
        // later output going into this buffer.
        var Vorher = Console.Out;
        var Puffer = new StringWriter();
        Console.SetOut(Puffer);
        try
        {
            Aktion();
        }
        finally
        {
            Console.SetOut(Vorher);
        }
        return Puffer.ToString();
    }

    /// <summary>
    /// Reads the answer each question type keeps and formats it as it would be typed into the
    /// answer field. A type not listed throws ArgumentException with its name.
    /// </summary>
    public static string Richtige_Antwort(Fragen_Basis Frage)
    {
        switch (Frage)
        {
            case Normale_Fragen Normale: return string.Empty + Normale.rueckgabe.Antwort_A_1;
            case Jahres_Fragen Jahres: return Jahres.rueckgabe.Der_Text_4;
            case Logik_Fragen Logik: return Logik.rueckgabe.Der_Text_5;
            case Text_Fragen Text: return Text.rueckgabe.Der_Text_2;
            case Mathe_Fragen Mathe: return Mathe.rueckgabe.Der_Text_5;
            case Zahlenreihen_Fragen Zahlenreihe: return string.Empty + Zahlenreihe.Richtig;
            case Rechnungen_Fragen Rechnung: return string.Empty + Rechnung.Richtig;
            case Tabelle_Fragen Tabelle: return string.Empty + Tabelle.Richtig;
            case Dreisatz_Fragen Dreisatz: return string.Empty + Dreisatz.Richtig;
            // The triangle's sides go in separated by single spaces, unlike the three-space
            // solution text.
            case Dreieck_Fragen Dreieck: return Dreieck.Zahl1 + " " + Dreieck.Zahl2 + " " + Dreieck.Zahl3;
            // Only as many prime factors as Rueckgabe has entries are joined, separated by spaces.
            case Primfaktor_Fragen Primfaktor: return string.Join(" ", Primfaktor.Richtig.Take(Primfaktor.Rueckgabe.Count));
        }
        throw new ArgumentException(Frage.GetType().Name);
    }
}
