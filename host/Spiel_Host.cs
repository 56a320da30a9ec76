using System;

/// <summary>
/// The start: builds the scene, runs the loop and takes the player's taps as typed commands, one a
/// line, until "ende" or the end of the input. "primzahlen" as argument runs the prime console
/// routine that Primfaktor_Fragen carries.
/// </summary>
public static class Spiel_Host
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "primzahlen")
        {
            Primfaktor_Fragen.Main(args);
            return;
        }

        var Szene = global::Szene.Bauen();
        Console.WriteLine(Szene.Hilfe);
        Console.WriteLine();
        Console.Write(Szene.Bildschirm());

        string Zeile;
        while ((Zeile = Console.ReadLine()) != null)
        {
            Zeile = Zeile.Trim();
            if (Zeile == "")
                continue;
            if (Zeile == "ende")
                break;
            if (Zeile == "hilfe")
            {
                Console.WriteLine(Szene.Hilfe);
                continue;
            }
            Console.WriteLine("> " + Zeile);
            try
            {
                if (Zeile != "zeige")
                    Szene.Befehl(Zeile);
            }
            catch (Exception Fehler)
            {
                Console.WriteLine("Fehler: " + Fehler.Message);
            }
            Console.Write(Szene.Bildschirm());
        }
    }
}
