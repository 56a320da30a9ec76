/*
 * Exercises the topics that generate their own numbers, each opened with a "kachel" command on a
 * freshly started scene and answered through Szene.Antworten, with the verdict read from
 * Szene.Oben. A wrong answer followed by "weiter" must show exactly the same screen again. A right
 * answer must show a text starting with "Solution:", and after "weiter" the same question object
 * must show a different screen. Further tests check rules of single topics, and one checks that
 * the tutorial panels open only once and never in timed mode.
 */
using System;
using System.Linq;
using Grundklasse;
using Xunit;

public class Aufgaben_Tests
{
    [Theory]
    [InlineData("Zahlenreihen", typeof(Zahlenreihen_Fragen))]
    [InlineData("Mathe", typeof(Rechnungen_Fragen))]
    [InlineData("Tabellen", typeof(Tabelle_Fragen))]
    [InlineData("Dreisatz", typeof(Dreisatz_Fragen))]
    [InlineData("Dreiecke", typeof(Dreieck_Fragen))]
    [InlineData("Primfaktor", typeof(Primfaktor_Fragen))]
    public void Aufgabe_aus_ihrer_Kachel_in_jeder_Schwierigkeit(string Kachel, Type Typ)
    {
        // Stufe goes from 1 to 4 and must equal the shown question's Schwierigkeitsgrad, so the
        // number after the tile name sets the difficulty.
        for (int Stufe = 1; Stufe <= 4; Stufe++)
        {
            var Szene = Test_Hilfe.Starten();
            Szene.Befehl("kachel " + Kachel + " " + Stufe);
            var Frage = Szene.Gezeigte_Frage;
            Assert.IsType(Typ, Frage);
            Assert.Equal(Stufe, Frage.Schwierigkeitsgrad);
            var Erste = Szene.Bildschirm();

            // -999 is relied on to be wrong at every level of every topic listed above.
            Szene.Antworten("-999");
            Assert.Equal("Wrong answer", Szene.Oben());
            Szene.Befehl("weiter");
            Assert.Equal(Erste, Szene.Bildschirm());

            Szene.Antworten(Test_Hilfe.Richtige_Antwort(Frage));
            Assert.Equal("Right answer !", Szene.Oben());
            Assert.StartsWith("Solution:", Szene.Manager.Richtig_Falsch.text);
            Szene.Befehl("weiter");
            Assert.Same(Frage, Szene.Gezeigte_Frage);
            // The question object stays the same while the screen changes, so the component fills
            // in new numbers itself.
            Assert.NotEqual(Erste, Szene.Bildschirm());

            // The same tile and question number give the same numbers.
            var Nochmal = Test_Hilfe.Starten();
            Nochmal.Befehl("kachel " + Kachel + " " + Stufe);
            Assert.Equal(Erste, Nochmal.Bildschirm());
        }
    }

    [Fact]
    public void Dreieck_zeigt_die_Summen_der_inneren_Zahlen()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Dreiecke 3");
        var Dreieck = Szene.Teil<Dreieck_Fragen>();

        // string.Empty + turns the int sum into text. For example, Zahl1 3 and Zahl2 5 must give
        // "8" in Aussen_Eins.
        Assert.Equal(string.Empty + (Dreieck.Zahl1 + Dreieck.Zahl2), Dreieck.Aussen_Eins.text);
        Assert.Equal(string.Empty + (Dreieck.Zahl2 + Dreieck.Zahl3), Dreieck.Aussen_Zwei.text);
        Assert.Equal(string.Empty + (Dreieck.Zahl3 + Dreieck.Zahl1), Dreieck.Aussen_Drei.text);

        // Right numbers in the wrong order are wrong.
        Szene.Antworten(Dreieck.Zahl2 + " " + Dreieck.Zahl1 + " " + Dreieck.Zahl3);
        // If Zahl1 equals Zahl2, the swap changes nothing, so in that case the answer has to count
        // as right.
        Assert.Equal(Dreieck.Zahl1 == Dreieck.Zahl2 ? "Right answer !" : "Wrong answer", Szene.Oben());
    }

    [Fact]
    public void Rechnungen_gehen_in_jeder_Stufe_ohne_Rest_auf()
    {
        for (int Stufe = 2; Stufe <= 4; Stufe++)
        {
            var Szene = Test_Hilfe.Starten();
            Szene.Befehl("kachel Mathe " + Stufe);
            // The loop ends only when no question is shown any more, so a tile that never runs out
            // of questions would keep this test running forever.
            while (Szene.Gezeigte_Frage != null)
            {
                var Rechnung = Szene.Teil<Rechnungen_Fragen>();
                // Richtig % 1 is 0 only for a whole number. For example, 12 % 1 is 0, but 2.5 % 1
                // is 0.5.
                Assert.Equal(0, Rechnung.Richtig % 1);
                Szene.Antworten(Test_Hilfe.Richtige_Antwort(Rechnung));
                Szene.Befehl("weiter");
            }
        }
    }

    [Fact]
    public void Primfaktoren_zaehlen_nur_selbst_nicht_ihre_Summe()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Primfaktor 2");
        var Primfaktor = Szene.Teil<Primfaktor_Fragen>();
        Assert.Equal(2, Primfaktor.Rueckgabe.Count);

        // Both changed values keep the same sum; for example, factors 3 and 5 become 2 and 6. A
        // check on the sum alone would therefore let them pass.
        Szene.Antworten((Primfaktor.Richtig[0] - 1) + " " + (Primfaktor.Richtig[1] + 1));
        Assert.Equal("Wrong answer", Szene.Oben());
        Szene.Befehl("weiter");
        // The right factors in reverse order are accepted, unlike the triangle, where order
        // counts.
        Szene.Antworten(Primfaktor.Richtig[1] + " " + Primfaktor.Richtig[0]);
        Assert.Equal("Right answer !", Szene.Oben());
    }

    [Theory]
    [InlineData("Zahlenreihen", "Zahlenreihen_Tutorial")]
    [InlineData("Dreiecke", "Dreieck_Tutorial")]
    [InlineData("Primfaktor", "Primfaktor_Tutorial")]
    public void Tutorial_oeffnet_sich_einmal_und_nie_auf_Zeit(string Kachel, string Tutorial)
    {
        var Szene = Test_Hilfe.Starten();
        // Picks whichever of the three topic components declares a public field named after the
        // tutorial, then reads that panel by reflection.
        var Besitzer = new Fragen_Basis[] { Szene.Teil<Zahlenreihen_Fragen>(), Szene.Teil<Dreieck_Fragen>(), Szene.Teil<Primfaktor_Fragen>() }
            .First(f => f.GetType().GetField(Tutorial) != null);
        var Panel = (UnityEngine.GameObject)Besitzer.GetType().GetField(Tutorial).GetValue(Besitzer);

        // Timed mode walks every topic without opening it.
        Szene.Befehl("kachel Auf_Zeit");
        // Answers right until the timed run reaches this topic; if it never came up, the loop
        // would not end.
        while (Szene.Gezeigte_Frage != Besitzer)
            Szene.Antworten(Test_Hilfe.Richtige_Antwort(Szene.Gezeigte_Frage));
        Assert.False(Panel.activeSelf);
        Szene.Befehl("menue");

        Szene.Befehl("kachel " + Kachel + " 1");
        Assert.True(Panel.activeSelf);
        Szene.Befehl("schliessen");
        Szene.Befehl("menue");
        Szene.Befehl("kachel " + Kachel + " 1");
        // Once closed, the panel stays hidden when the tile is opened again.
        Assert.False(Panel.activeSelf);
    }
}
