/*
 * Checks what a start of the game does before any round: the welcome on the first start, the start
 * counter, the start panel animation, the language taken from the system culture, and turning old
 * saved results into stars. Saved values go in through Vorher, after the prefs are cleared and
 * before the scene is built, so the start reads them.
 */
using System.Linq;
using MaterialUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Start_Tests
{
    /// <summary>
    /// A star count saved before the first start shows on its tile. Building a second scene without
    /// clearing the prefs plays a later start.
    /// </summary>
    [Fact]
    public void Erster_Start_zeigt_Willkommen_und_zaehlt_jeden_Start()
    {
        var Szene = Test_Hilfe.Starten(Vorher: () => PlayerPrefs.SetInt("SterneZahlenreihen", 2));

        Assert.Equal(1, PlayerPrefs.GetInt("Willkommen_Tutorial"));
        Assert.Equal("Da", Szene.Start_Panel.GetComponent<EZAnim>().Letzte_Animation);
        Assert.Equal(1, PlayerPrefs.GetInt("Gestartet"));
        Assert.Equal(0, Szene.Teil<Audio_Manager>().Hintergrund_Musik.volume);
        Assert.Equal("General test 1", Szene.Kacheln["Gemischt1"].Kachel_Text.text);
        Assert.Equal(2, Test_Hilfe.Sterne(Szene.Kacheln["Zahlenreihen"]));

        // A second start reads the saved file again: no welcome, one more start.
        var Zweiter = Szene.Bauen();
        Assert.False(Zweiter.Manager.Willkommen.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Gestartet"));
    }

    /// <summary>
    /// Builds a world holding only the start panel. Its "Da" animation plays on the sixth frame and
    /// not in the first five, and the start is counted once the world runs on.
    /// </summary>
    [Fact]
    public void Startanimation_wartet_ein_paar_Frames()
    {
        PlayerPrefs.DeleteAll();
        Welt.Neu();
        var Panel = new GameObject("Start_Panel");
        Panel.AddComponent<EZAnim>();
        Panel.AddComponent<Test_Start>();
        for (int i = 0; i < 5; i++)
            Welt.Frame();
        Assert.Null(Panel.GetComponent<EZAnim>().Letzte_Animation);
        Welt.Frame();
        Assert.Equal("Da", Panel.GetComponent<EZAnim>().Letzte_Animation);
        Welt.Laufen(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Gestartet"));
    }

    /// <summary>
    /// A German culture picks German and database 2. French has no language of its own here and
    /// falls back to English and database 1.
    /// </summary>
    [Theory]
    [InlineData("de-DE", Sprache.Deutsch, 2, "Allgemeiner Test 1")]
    [InlineData("fr-FR", Sprache.Englisch, 1, "General test 1")]
    public void Sprache_folgt_dem_System(string Kultur, Sprache Erwartet, int Datenbank, string Kachel_Text)
    {
        var Szene = Test_Hilfe.Starten(Kultur);

        Assert.Equal(Erwartet, Szene.Manager.Jetzt_Sprache);
        Assert.Equal(Datenbank, Szene.Teil<DB_Script>().Sprache);
        Assert.Equal(Kachel_Text, Szene.Kacheln["Gemischt1"].Kachel_Text.text);
    }

    /// <summary>
    /// An old Frage0 result becomes stars for Gemischt1: 0 gives 3, 30 gives 2 and 70 gives 1. The
    /// stars are saved under SterneGemischt1 and added to Gesamt_Sterne.
    /// </summary>
    [Theory]
    [InlineData(0f, 3)]
    [InlineData(30f, 2)]
    [InlineData(70f, 1)]
    public void Alte_Ergebnisse_werden_Sterne(float Alt, int Erwartet)
    {
        var Szene = Test_Hilfe.Starten(Vorher: () => PlayerPrefs.SetFloat("Frage0", Alt));

        Assert.Equal(Erwartet, PlayerPrefs.GetInt("SterneGemischt1"));
        Assert.Equal(Erwartet, Test_Hilfe.Sterne(Szene.Kacheln["Gemischt1"]));
        Assert.Equal(Erwartet, PlayerPrefs.GetInt("Gesamt_Sterne"));
    }

    /// <summary>
    /// With Frage02 at 0 and Frage0 at 70, the 70 decides and gives one star, and the total counts
    /// Gemischt1 only once.
    /// </summary>
    [Fact]
    public void Bei_mehreren_alten_Ergebnissen_entscheidet_der_letzte_Schluessel()
    {
        Test_Hilfe.Starten(Vorher: () =>
        {
            PlayerPrefs.SetFloat("Frage02", 0f);
            PlayerPrefs.SetFloat("Frage0", 70f);
        });

        Assert.Equal(1, PlayerPrefs.GetInt("SterneGemischt1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gesamt_Sterne"));
    }
}
