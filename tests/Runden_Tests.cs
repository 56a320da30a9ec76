/*
 * Plays whole rounds through the scene's text commands and checks what the game shows and saves:
 * the order of the random tile, the clock of the timed tile, cheating, the stars at a round's end
 * and the way back to the menu. Each test starts from Test_Hilfe.Starten with cleared PlayerPrefs
 * and drives the game only with Befehl and the helpers built on it.
 */
using System;
using System.Linq;
using Grundklasse;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Runden_Tests
{
    /// <summary>
    /// Question types of the Zufall tile in the order the first test expects; i % 6 lets the
    /// seventh question wrap back to the first type.
    /// </summary>
    static readonly Type[] Zufalls_Reihe = { typeof(Zahlenreihen_Fragen), typeof(Rechnungen_Fragen), typeof(Tabelle_Fragen), typeof(Dreisatz_Fragen), typeof(Dreieck_Fragen), typeof(Primfaktor_Fragen) };

    /// <summary>
    /// Counts question components with an active screen: 1 during a round, 0 once the result or the
    /// menu shows.
    /// </summary>
    static int Sichtbare_Screens(Szene Szene) => Szene.Script_OBJ.Alle_Fragen().Count(f => f.Aufgaben_Screen.activeSelf);

    /// <summary>
    /// At the third question (i == 2), a wrong answer followed by "weiter" keeps Tabelle_Fragen in
    /// place; only the correct answer after it moves on.
    /// </summary>
    [Fact]
    public void Zufall_geht_die_Themen_der_Reihe_nach_und_wiederholt_nach_Fehler()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Zufall");
        Assert.Equal("Zufall", Szene.Teil<Fragenkatalog_Kachel>().Kachel_Name);

        for (int i = 0; i < 7; i++)
        {
            Assert.IsType(Zufalls_Reihe[i % 6], Szene.Gezeigte_Frage);
            Assert.Equal(1, Sichtbare_Screens(Szene));
            if (i == 2)
            {
                Szene.Antworten("-999");
                Szene.Befehl("weiter");
                Assert.IsType(Zufalls_Reihe[2], Szene.Gezeigte_Frage);
            }
            Szene.Antworten(Test_Hilfe.Richtige_Antwort(Szene.Gezeigte_Frage));
            Szene.Befehl("weiter");
        }

        // A wrong answer left from an earlier round does not hold the next one back.
        Szene.Antworten("-999");
        Szene.Befehl("menue");
        Szene.Befehl("kachel Zufall");
        Assert.IsType(Zufalls_Reihe[0], Szene.Gezeigte_Frage);
    }

    /// <summary>
    /// Each command advances the clock by Szene.Nach_Befehl, and the slider is checked within 0.3.
    /// A correct answer resets it to 30, so after "pruefen" it reads 30 less one step. The wrong
    /// answer then costs two more command steps and 5 more, giving 30 - 3 steps - 5, and the round
    /// still moves on to the next type.
    /// </summary>
    [Fact]
    public void Auf_Zeit_setzt_die_Uhr_zurueck_zieht_ab_und_endet_mit_dem_Ergebnis()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Auf_Zeit");
        Assert.True(Szene.Manager.Zeit_Modus);
        Assert.Equal(30 - Szene.Nach_Befehl, Szene.Manager.Zeit_Slider.value, 0.3);

        Szene.Befehl("antwort " + Test_Hilfe.Richtige_Antwort(Szene.Gezeigte_Frage));
        Szene.Befehl("pruefen");
        Assert.Equal(30 - Szene.Nach_Befehl, Szene.Manager.Zeit_Slider.value, 0.3);
        Assert.IsType<Rechnungen_Fragen>(Szene.Gezeigte_Frage);

        Szene.Antworten("-999");
        Assert.Equal(30 - 3 * Szene.Nach_Befehl - 5, Szene.Manager.Zeit_Slider.value, 0.3);
        Assert.IsType<Tabelle_Fragen>(Szene.Gezeigte_Frage);

        // Waiting 20 ends the timed round: the one correct answer gives one star, which the tile
        // shows back in the menu.
        Szene.Befehl("warte 20");
        Assert.True(Szene.Manager.Ergebnis.activeSelf);
        Assert.Equal(0, Sichtbare_Screens(Szene));
        Assert.Equal("1", Szene.Manager.Ergebnis_Text.text);
        Szene.Befehl("menue");
        Assert.Equal(1, Test_Hilfe.Sterne(Szene.Kacheln["Auf_Zeit"]));
    }

    /// <summary>
    /// Cheating on a database question shows its stored solution, sets the cheat marker and adds 5
    /// error points. A generated Dreieck_Fragen shows a shorter header and its three numbers
    /// separated by three spaces.
    /// </summary>
    [Fact]
    public void Schummeln_zeigt_die_Loesung_kostet_5_Punkte_und_geht_weiter()
    {
        var Szene = Test_Hilfe.Starten();
        // In the menu no question shows, and the question screen's buttons change nothing.
        foreach (var Befehl in new[] { "pruefen", "schummeln", "weiter" })
            Assert.Throws<InvalidOperationException>(() => Szene.Befehl(Befehl));
        Assert.Equal(0, Szene.Manager.Falsche_Fragen);
        Assert.Null(Szene.Gezeigte_Frage);

        Szene.Befehl("kachel Gemischt1");
        Szene.Befehl("schummeln");
        Assert.Equal("Cheated ! \n correct answer:", Szene.Oben());
        Assert.Equal(Szene.Teil<Normale_Fragen>().rueckgabe.Der_Text_6, Szene.Manager.Richtig_Falsch.text);
        Assert.True(Szene.Manager.Zeichen_Geschummelt.activeSelf);
        Assert.Equal(5, Szene.Manager.Falsche_Fragen);

        // A second tap on the same question costs nothing more.
        Szene.Befehl("schummeln");
        Assert.Equal(5, Szene.Manager.Falsche_Fragen);
        Szene.Befehl("weiter");
        Assert.IsType<Jahres_Fragen>(Szene.Gezeigte_Frage);

        var Aufgabe = Test_Hilfe.Starten();
        Aufgabe.Befehl("kachel Dreiecke 1");
        var Dreieck = Aufgabe.Teil<Dreieck_Fragen>();
        Aufgabe.Befehl("schummeln");
        Assert.Equal("Cheated !", Aufgabe.Oben());
        Assert.Equal("Solution: \n" + Dreieck.Zahl1 + "   " + Dreieck.Zahl2 + "   " + Dreieck.Zahl3, Aufgabe.Manager.Richtig_Falsch.text);
    }

    /// <summary>
    /// Fifteen correct answers keep the error points at 0 throughout, print exactly one "[Werbung]"
    /// line, and earn 3 stars and 30 experience.
    /// </summary>
    [Fact]
    public void Rundenende_zeigt_Sterne_und_behaelt_das_beste_Ergebnis()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        string Ausgabe = Test_Hilfe.Ausgabe(() =>
        {
            for (int i = 0; i < 15; i++)
            {
                Assert.Equal(0, Szene.Manager.Falsche_Fragen);
                Szene.Antworten(Test_Hilfe.Richtige_Antwort(Szene.Gezeigte_Frage));
                Szene.Befehl("weiter");
            }
        });
        Assert.Single(Ausgabe.Split('\n'), Zeile => Zeile.StartsWith("[Werbung]"));
        Assert.True(Szene.Manager.Ergebnis.activeSelf);
        Assert.Equal("3", Szene.Manager.Ergebnis_Text.text);
        Assert.Equal(3, PlayerPrefs.GetInt("Gesamt_Sterne"));
        Assert.Equal(30, PlayerPrefs.GetInt("Spieler_Exp"));
        Szene.Befehl("menue");
        Assert.Equal(3, Test_Hilfe.Sterne(Szene.Kacheln["Gemischt1"]));

        // A worse round keeps the better stars and the total.
        Szene.Befehl("kachel Gemischt1");
        // Cheats through 15 questions, 15 × 5 = 75 error points, which ends the round with one
        // star; experience still grows by 30, to 60.
        Szene.Bis_Frage(16);
        Assert.Equal("1", Szene.Manager.Ergebnis_Text.text);
        Szene.Befehl("menue");
        Assert.Equal(3, Test_Hilfe.Sterne(Szene.Kacheln["Gemischt1"]));
        Assert.Equal(3, PlayerPrefs.GetInt("Gesamt_Sterne"));
        Assert.Equal(60, PlayerPrefs.GetInt("Spieler_Exp"));
    }

    /// <summary>
    /// Without the clock, 7 error points still give two stars and 8 drop to one. On time with 3
    /// error points, question 12 gives two stars and question 11 gives one.
    /// </summary>
    [Theory]
    [InlineData(16, 7, false, "2")]
    [InlineData(16, 8, false, "1")]
    [InlineData(16, 0, true, "3")]
    [InlineData(12, 3, true, "2")]
    [InlineData(11, 3, true, "1")]
    [InlineData(3, 9, true, "1")]
    public void Sterne_nach_Fehlerpunkten_oder_richtigen_Antworten_auf_Zeit(int Frage, int Falsche_Fragen, bool Zeit_Modus, string Sterne)
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Manager.Ergebnis.GetComponent<Ergebnis_Script>().Ergebnis_darstellen(Frage, Falsche_Fragen, Zeit_Modus);

        Assert.Equal(Sterne, Szene.Manager.Ergebnis_Text.text);
    }

    /// <summary>
    /// Leaving a timed round at its start prints no ad and scrolls the tile list back to the top
    /// (1). Waiting 40, past the clock's 30, shows no result, so the clock has stopped. Leaving
    /// Gemischt1 at question 12 does print an ad.
    /// </summary>
    [Fact]
    public void Zurueck_zum_Menue_raeumt_auf_und_haelt_die_Uhr_an()
    {
        var Szene = Test_Hilfe.Starten();
        var Liste = Szene.Menue.GetComponentsInChildren<ScrollRect>().Single();
        Szene.Befehl("kachel Auf_Zeit");
        Liste.verticalNormalizedPosition = 0;
        Assert.DoesNotContain("[Werbung]", Test_Hilfe.Ausgabe(() => Szene.Befehl("menue")));

        Assert.Equal("Loading the menu...", Szene.Manager.Laden_Text_oben.text);
        Assert.True(Szene.Menue.activeSelf);
        Assert.Equal(0, Sichtbare_Screens(Szene));
        Assert.Equal(1, Liste.verticalNormalizedPosition);
        Szene.Befehl("warte 40");
        Assert.False(Szene.Manager.Ergebnis.activeSelf);

        Szene.Befehl("kachel Gemischt1");
        Szene.Bis_Frage(12);
        Assert.Contains("[Werbung]", Test_Hilfe.Ausgabe(() => Szene.Befehl("menue")));
    }
}
