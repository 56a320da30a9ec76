/*
 * Covers the menu scripts: language switching and its drop-down, sound on and off, levels from
 * experience points, sub-menu animations, and the rate and store links. Each test starts a fresh
 * scene and drives it with text commands. It then checks labels, component fields, PlayerPrefs
 * values, or console lines captured with Test_Hilfe.Ausgabe. The sound test also builds a second
 * scene to check that a saved setting holds.
 */
using System;
using System.Linq;
using MaterialUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Menue_Tests
{
    [Fact]
    public void Sprachwechsel_aendert_Texte_Kacheln_Datenbank_und_die_gezeigte_Frage()
    {
        var Szene = Test_Hilfe.Starten();
        var Sprache = Szene.Teil<Sprache_Wechseln>();

        // In the menu only labels, captions and the database change.
        Szene.Befehl("sprache 1");
        Assert.Equal("Zurück zum Menü", Sprache.Zurueck_zum_Menue.text);
        Assert.Equal("Allgemeiner Test 1", Szene.Kacheln["Gemischt1"].Kachel_Text.text);
        // "sprache 1" sets DB_Script.Sprache to 2, so the command's number and the database's
        // number differ.
        Assert.Equal(2, Szene.Teil<DB_Script>().Sprache);
        Assert.Null(Szene.Gezeigte_Frage);

        Szene.Befehl("kachel Gemischt1");
        var Frage = Szene.Teil<Normale_Fragen>();
        Assert.Equal("Was ist die Hauptstadt von Frankreich?", Frage.Frage_text.text);
        Szene.Antworten("1");
        Assert.Equal("Falsche Antwort", Szene.Oben());

        // Switching while a question is shown rewrites its text at once, in both directions.
        Szene.Befehl("sprache 2");
        Assert.Equal("What is the capital of France?", Frage.Frage_text.text);
        Szene.Befehl("sprache 1");
        Assert.Equal("Was ist die Hauptstadt von Frankreich?", Frage.Frage_text.text);
        Szene.Befehl("sprache 2");
        Szene.Befehl("menue");
        // Tile captions follow the language after a return to the menu.
        Assert.Equal("General test 1", Szene.Kacheln["Gemischt1"].Kachel_Text.text);
    }

    [Fact]
    public void Sprachwahl_klappt_auf_und_wieder_zu()
    {
        var Szene = Test_Hilfe.Starten();
        var Sprache = Szene.Teil<Sprache_Wechseln>();

        // Without a number, the command opens the choice: the current flag shows the Nichts sprite
        // and the two options sit at y -70 and -140.
        Szene.Befehl("sprache");
        Assert.Same(Sprache.Nichts, Sprache.Sprache_Jetzt.GetComponent<Image>().sprite);
        Assert.Equal(-70f, Sprache.Sprache1.transform.localPosition.y);
        Assert.Equal(-140f, Sprache.Sprache2.transform.localPosition.y);
        Assert.Contains("[Sprachwahl] 1 Deutsch, 2 Englisch", Szene.Bildschirm());

        Szene.Befehl("sprache 1");
        Assert.Same(Sprache.Deutsch, Sprache.Sprache_Jetzt.GetComponent<Image>().sprite);
        // Choosing closes the list and moves Sprache1 back to -1.7.
        Assert.Equal(-1.7f, Sprache.Sprache1.transform.localPosition.y);
        Assert.DoesNotContain("[Sprachwahl]", Szene.Bildschirm());
    }

    [Fact]
    public void Ton_ist_aus_bis_er_eingeschaltet_wird()
    {
        var Szene = Test_Hilfe.Starten();
        var Audio = Szene.Teil<Audio_Manager>();
        Szene.Befehl("kachel Gemischt1");
        // No answer plays a sound before "ton", so sound starts switched off.
        Assert.DoesNotContain("[Ton]", Test_Hilfe.Ausgabe(() => Szene.Antworten("3")));

        Szene.Befehl("ton");
        // "ton" saves 1 under AudioAn and raises the music volume to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("AudioAn"));
        Assert.Equal(1, Audio.Hintergrund_Musik.volume);
        var Ausgabe = Test_Hilfe.Ausgabe(() => Szene.Befehl("weiter"));
        Assert.Contains("[Ton] Klick", Ausgabe);
        Assert.Contains("[Ton] Falsch", Test_Hilfe.Ausgabe(() =>
        {
            // Falsch is called directly, and the wrong-answer sound is expected within the one
            // frame run after it.
            Szene.Manager.Falsch();
            Welt.Frame();
        }));

        // The saved setting holds on the next start.
        var Zweiter = Szene.Bauen();
        Assert.Equal(1, Zweiter.Teil<Audio_Manager>().Hintergrund_Musik.volume);
        Zweiter.Befehl("ton");
        // The second scene reads the saved 1; "ton" there switches the sound back off, and a tab
        // change then plays no click.
        Assert.Equal(0, Zweiter.Teil<Audio_Manager>().Hintergrund_Musik.volume);
        Assert.DoesNotContain("[Ton]", Test_Hilfe.Ausgabe(() => Zweiter.Befehl("reiter Allgemeines_Menue")));
    }

    [Fact]
    public void Hundert_Exp_machen_ein_Level()
    {
        // 230 points saved before the start become level 2 with 30 left. Three Level_Geschafft
        // calls then give level 3 with 20 left, which is 30 points each: 30 + 90 = 120, one level
        // of 100 and 20 over.
        var Szene = Test_Hilfe.Starten(Vorher: () => PlayerPrefs.SetInt("Spieler_Exp", 230));
        var Level = Szene.Teil<Level_Update>();

        Assert.Equal(2, PlayerPrefs.GetInt("Spieler_Level"));
        Assert.Equal(30, PlayerPrefs.GetInt("Spieler_Exp"));
        Assert.Equal("Level: 2", Level.Text_Level.text);
        Assert.Equal(30, Level.Text_Exp.value);

        for (int i = 0; i < 3; i++)
            Level.Level_Geschafft();
        // Runs one second of game time, 50 frames of 0.02, before the result is read.
        Welt.Laufen(1);
        Assert.Equal("Level: 3", Level.Text_Level.text);
        Assert.Equal(20, Level.Text_Exp.value);
    }

    [Fact]
    public void Untermenue_kommt_und_geht()
    {
        var Szene = Test_Hilfe.Starten();
        var Menues = Szene.Teil<Menue_Script>();

        Szene.Befehl("reiter Minispiel_Menue");
        Assert.Same(Menues.Minispiel_Menue, Menues.Aktuelles_Menue);
        // An unknown tab name throws and leaves the current tab unchanged.
        Assert.Throws<ArgumentException>(() => Szene.Befehl("reiter Quatsch"));
        Assert.Same(Menues.Minispiel_Menue, Menues.Aktuelles_Menue);

        Szene.Befehl("untermenue Dreiecke");
        Assert.True(Menues.Dreiecke.activeSelf);
        // Opening plays Weg on the tab and Da on the sub-menu; closing swaps the two animations
        // and hides the sub-menu.
        Assert.Equal("Weg", Menues.Minispiel_Menue.GetComponent<EZAnim>().Letzte_Animation);
        Assert.Equal("Da", Menues.Dreiecke.GetComponent<EZAnim>().Letzte_Animation);
        Assert.Contains("[Untermenü] Dreiecke (untermenue_zu)", Szene.Bildschirm());

        Szene.Befehl("untermenue_zu Dreiecke");
        Assert.Equal("Da", Menues.Minispiel_Menue.GetComponent<EZAnim>().Letzte_Animation);
        Assert.Equal("Weg", Menues.Dreiecke.GetComponent<EZAnim>().Letzte_Animation);
        Assert.False(Menues.Dreiecke.activeSelf);
        Assert.DoesNotContain("[Untermenü]", Szene.Bildschirm());
    }

    [Fact]
    public void Bewerten_und_Store_oeffnen_ihre_Adressen()
    {
        var Szene = Test_Hilfe.Starten();

        // Only the address up to id= is checked, not the id itself.
        Assert.Contains("[Browser] https://play.google.com/store/apps/details?id=", Test_Hilfe.Ausgabe(() => Szene.Befehl("bewerten")));
        Assert.Contains("[Browser] https://play.google.com/store/apps/dev?id=", Test_Hilfe.Ausgabe(() => Szene.Befehl("appstore")));
    }
}
