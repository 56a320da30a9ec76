using System;
using System.Globalization;
using System.IO;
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
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(Kultur);
        Vorher?.Invoke();
        var Szene = global::Szene.Bauen();
        Szene.Befehl("schliessen");
        return Szene;
    }

    public static T Teil<T>(this Szene Szene) where T : class => Szene.Script_OBJ.GetComponent<T>();

    public static System.Collections.Generic.IEnumerable<Grundklasse.Fragen_Basis> Alle_Fragen(this GameObject Objekt) =>
        System.Linq.Enumerable.OfType<Grundklasse.Fragen_Basis>(Objekt.Alle_Komponenten);

    public static string Oben(this Szene Szene) => Szene.Manager.Frage_Oben_Text.text;

    /// <summary>
    /// Moves a database round on to question Nummer by cheating through the ones before it.
    /// </summary>
    public static void Bis_Frage(this Szene Szene, int Nummer)
    {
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
}
