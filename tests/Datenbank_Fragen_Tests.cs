/*
 * Walks the database questions of tile Gemischt1 one type at a time: choice, year slider, logic
 * with a picture, text, and math with three gap layouts. Each test starts a fresh scene, moves on
 * with Bis_Frage, and checks the shown texts and the verdicts for wrong and right answers. A wrong
 * answer followed by "weiter" brings back the same question with its input cleared.
 */
using UnityEngine;
using Xunit;

public class Datenbank_Fragen_Tests
{
    [Fact]
    public void Auswahlfrage_wiederholt_sich_nach_falscher_Antwort()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        var Frage = Szene.Teil<Normale_Fragen>();
        Assert.Same(Frage, Szene.Gezeigte_Frage);
        Assert.Equal("What is the capital of France?", Frage.Frage_text.text);
        Assert.Equal("Paris", Frage.Antwort_3.text);

        Szene.Antworten("1");
        Assert.Equal("Wrong answer", Szene.Oben());
        // The wrong answer is counted in Falsche_Fragen.
        Assert.Equal(1, Szene.Manager.Falsche_Fragen);
        Szene.Befehl("weiter");
        Assert.Same(Frage, Szene.Gezeigte_Frage);
        Assert.False(Frage.Toggle1.isOn);

        Szene.Antworten("3");
        Assert.Equal("Right answer !", Szene.Oben());
        // After a right answer, Richtig_Falsch shows the row's Der_Text_6 text.
        Assert.Equal(Frage.rueckgabe.Der_Text_6, Szene.Manager.Richtig_Falsch.text);
        Szene.Befehl("weiter");
        // The year question comes next, and only after the right answer.
        Assert.Same(Szene.Teil<Jahres_Fragen>(), Szene.Gezeigte_Frage);
    }

    [Theory]
    [InlineData("1913", false)]
    [InlineData("1914", true)]
    [InlineData("1918", true)]
    [InlineData("1919", false)]
    public void Jahresfrage_nimmt_beide_Enden_des_Zeitraums(string Jahr, bool Richtig)
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        Szene.Bis_Frage(2);
        var Frage = Szene.Teil<Jahres_Fragen>();
        // Before any answer, the slider label reads 1900.
        Assert.Equal("1900", Frage.Slider_Antwort.text);

        // 1914 and 1918 are both accepted and the years just outside them are not, so both ends of
        // the range count.
        Szene.Antworten(Jahr);

        Assert.Equal(Jahr, Frage.Slider_Antwort.text);
        Assert.Equal(Richtig ? "Right answer !" : "Wrong answer", Szene.Oben());
    }

    [Fact]
    public void Logikfrage_zeigt_ihr_Bild_und_vergleicht_genau()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        Szene.Bis_Frage(3);
        var Frage = Szene.Teil<Logik_Fragen>();
        Assert.Same(Frage, Szene.Gezeigte_Frage);
        Assert.Equal("Logik1", Frage.Logik_Image.sprite.name);

        // 08 fails although it equals 8 as a number, so the answer is compared as text.
        Szene.Antworten("08");
        Assert.Equal("Wrong answer", Szene.Oben());
        Szene.Befehl("weiter");
        Assert.Equal("", Frage.Antwort_4_Logik.text);
        Szene.Antworten("8");
        Assert.Equal("Right answer !", Szene.Oben());
    }

    [Fact]
    public void Textfrage_nimmt_jede_ihrer_Schreibweisen()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        Szene.Bis_Frage(4);
        Assert.Same(Szene.Teil<Text_Fragen>(), Szene.Gezeigte_Frage);

        Szene.Antworten("Gold");
        Assert.Equal("Wrong answer", Szene.Oben());
        Szene.Befehl("weiter");
        // Gold is rejected and AU is accepted: only the stored spellings count.
        Szene.Antworten("AU");
        Assert.Equal("Right answer !", Szene.Oben());
    }

    [Fact]
    public void Mathefrage_zeigt_nur_die_Luecke_ihres_Layouts()
    {
        var Szene = Test_Hilfe.Starten();
        Szene.Befehl("kachel Gemischt1");
        Szene.Bis_Frage(5);
        var Frage = Szene.Teil<Mathe_Fragen>();
        Assert.Same(Frage, Szene.Gezeigte_Frage);
        Assert.True(Frage.Mathe_Vorne.activeSelf);
        Assert.False(Frage.Mathe_Mitte.activeSelf);
        Assert.False(Frage.Mathe_Hinten.activeSelf);
        // The first math question fills only Mathe_Vorne; 4 is shown there, and the expected
        // answer is 5.
        Assert.Equal("4", Frage.Antwort_1_Mathe_Vorne.text);

        Szene.Antworten("4");
        Assert.Equal("Wrong answer", Szene.Oben());
        Szene.Befehl("weiter");
        Szene.Antworten("5");
        Assert.Equal("Right answer !", Szene.Oben());
        Szene.Befehl("weiter");

        // After the fifth question, Bis_Frage(2) reaches a math question with the Mathe_Mitte
        // layout, whose answer is 8.
        Szene.Bis_Frage(2);
        Assert.True(Frage.Mathe_Mitte.activeSelf);
        Assert.False(Frage.Mathe_Vorne.activeSelf);
        Szene.Antworten("8");
        Assert.Equal("Right answer !", Szene.Oben());
    }
}
