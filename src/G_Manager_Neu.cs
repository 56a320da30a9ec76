/*
 * Runs a quiz round in Unity. It picks each question's type, shows the matching question screen,
 * reacts to right, wrong and cheated answers, and ends with a result screen or a return to the
 * menu. Set_Fragen_Art is the hub: Set_Zufall, Set_Zeit, Weiter and the timed-answer coroutine all
 * call it with the stored thema and the counter Frage. For thema 19 to 24 it generates a question
 * locally; for lower values it asks DB_Script for one. Richtig, Falsch and Geschummelt update
 * Frage, Falsche_Fragen and the flags that Weiter reads. In time mode a countdown coroutine and
 * RichtigFalschZeit replace the button-driven flow, and on first start old star scores are
 * migrated once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MaterialUI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System;

/// <summary>
/// Question type now on screen. Set_Fragen_Art maps database codes 1 to 5 and themes 19 to 24 onto
/// these values, and Frage_Pruefen and Geschummelt dispatch on it.
/// </summary>
public enum Fragen_Art{
	Normale_Fragen,
	Logik_Fragen,
	Text_Fragen,
	Mathe_Fragen,
    Jahres_Fragen,
    Zahlenstrahl,
    Rechnungen,
    Tabelle,
    Dreisatz,
    Dreieck,
    Primfaktor
}

/// <summary>
/// UI language. Every text switch in this class uses English for any value other than Deutsch.
/// </summary>
public enum Sprache{
	Deutsch,
	Englisch
}

public class G_Manager_Neu : MonoBehaviour {
	public Sprache Jetzt_Sprache = Sprache.Englisch;

	public GameObject Script_OBJ;

	public Rueckgabe rueckgabe;

	/// <summary>
	/// Set once an answer has been checked without a timer or has been cheated. Weiter does nothing
	/// while it is false and clears it when it proceeds.
	/// </summary>
	public bool Darf_weiter;
	/// <summary>
	/// True after a correct or cheated untimed answer, so Weiter fires Screens_Deaktivieren and
	/// clears it. It stays false after a wrong answer, so the screens are not torn down.
	/// </summary>
	public bool Richtige_Antwort;
	public Fragen_Art Jetzt_Fragen_Art;

	public GameObject Zeichen_Richtig, Zeichen_Falsch, Zeichen_Geschummelt;

	public Text Richtig_Falsch, Frage_Oben_Text;
	public EZAnim Frage_Oben, Frage_Unten;
	public Button Frage_Button;

	public EZAnim Laden_Oben, Laden_Mitte, Laden_Unten;
	public Text Laden_Text_oben, Laden_Text_unten;
	public Slider Laden_Slider;
	/// <summary>
	/// Guards the first-question setup in Set_Fragen_Art so that it runs once per round. Richtig
	/// and Zurueck_zum_Menue clear it.
	/// </summary>
	public bool Laden_Durchgefuehrt;

	public Text Ergebnis_Text;
	public GameObject Ergebnis;
	public GameObject Menue, Zurueck_zum_Menue_Button, No_Ads;

	public bool Zufall,Zeit_Modus;
	/// <summary>
	/// Seconds left in time mode. It is set to 30, lowered by 0.1 per tick in Gegen_die_Zeit and by
	/// 5 per wrong timed answer, and reset to 30 per right one.
	/// </summary>
	private float Zeit;
	/// <summary>
	/// thema is the last theme stored by Set_Fragen_Art, after the random-mode step, and is reused
	/// for each following question. Frage is the 1-based question number; the round ends once it
	/// passes 15.
	/// </summary>
	private int thema, Frage = 1;
	/// <summary>
	/// Penalty count passed to the result screen: 1 per wrong answer and 5 per cheat in both modes.
	/// In time mode the cheat's 5 is 4 from Geschummelt plus 1 from RichtigFalschZeit.
	/// </summary>
	public int Falsche_Fragen;

	public GameObject Zeit_RichtigI, Zeit_FalschI;
	/// <summary>
	/// Held true for one second after a timed answer. While it is set, further timed answers and
	/// the cheat penalty are skipped.
	/// </summary>
	public bool Zeit_Frage_wechsel_warten;
	public GameObject Zeit_Bar;
	public Slider Zeit_Slider;

	/// <summary>
	/// Laden invokes one of these when loading finishes: Zeit_Aus in time mode, Zeit_An otherwise.
	/// </summary>
	public UnityEvent Zeit_An, Zeit_Aus;

    /// <summary>
    /// The events are static, so any subscriber on any object receives them. The empty delegate
    /// lets them be invoked with no subscribers and no null check.
    /// </summary>
    public static event Action Frage_Geschummelt = delegate { };

    public static event Action Screens_Deaktivieren = delegate { };

    public static event Action Text_Aktivieren = delegate { };

    public static event Action Frage_ueberprueft = delegate { };

    public static event Action Alle_Menue_Hoch = delegate { };

    public GameObject Willkommen;

    /// <summary>
    /// When true, random mode steps to the next generated type. An untimed wrong answer sets it
    /// false, so the same type is asked again.
    /// </summary>
    public bool Zufall_Weiter = true;

    /// <summary>
    /// Limits the interstitial in Weiter to one per round. It is reset at question 9 and on return
    /// to the menu.
    /// </summary>
    private bool Werbung_Gespielt;

    // Use this for initialization
    void Start () {

        // A missing key reads as 0, so this block runs only until the flag is written as 1. It
        // shows the welcome screen and migrates old star data once.
        if (PlayerPrefs.GetInt("Willkommen_Tutorial", 0) == 0)
        {

            Willkommen.SetActive(true);

            PlayerPrefs.SetInt("Willkommen_Tutorial", 1);

            // Each call maps an old key prefix to a new tile name, writing Sterne plus the tile
            // name and Gesamt_Sterne.
            Alt_Sterne("Frage0", "Gemischt1");
            Alt_Sterne("Frage1", "Gemischt2");
            Alt_Sterne("Frage2", "Mathe101");
            Alt_Sterne("Frage3", "Mathe102");
            Alt_Sterne("Frage4", "Gemischt5");
            Alt_Sterne("Frage5", "Englisch101");
            Alt_Sterne("Frage6", "Englisch102");
            Alt_Sterne("Frage7", "Englisch103");
            Alt_Sterne("Frage8", "Gemischt9");
            Alt_Sterne("Frage9", "Gemischt10");
            Alt_Sterne("Frage10", "Gemischt11");
            Alt_Sterne("Frage11", "Gemischt12");
            Alt_Sterne("Frage12", "Gemischt13");
            Alt_Sterne("Frage13", "Gemischt14");
            Alt_Sterne("Frage14", "Gemischt15");
            Alt_Sterne("Frage15", "Gemischt16");
            Alt_Sterne("Frage16", "Gemischt17");
            Alt_Sterne("Frage17", "Gemischt18");
            Alt_Sterne("Frage18", "Gemischt19");

            // Runs after every migration call, so the tiles read the newly written star keys.
            Script_OBJ.GetComponent<Fragenkatalog_Kachel>().Sterne_Updaten();

            Debug.Log("" + PlayerPrefs.GetFloat("Frage02"));

            Debug.Log("" + PlayerPrefs.GetFloat("Frage01"));

            Debug.Log("" + PlayerPrefs.GetFloat("Frage0"));
        }

	}

    /// <summary>
    /// Converts one old score into 1 to 3 stars. A stored value of 0 or more gives 1, 50 or less
    /// gives 2, and exactly 0 gives 3; missing or negative values write nothing. The keys are
    /// checked in this order: prefix plus 2, prefix plus 1, then the bare prefix, with the int
    /// appended as text ("Frage0" + 2 is "Frage02"). Each later hit overwrites the tile's stars, so
    /// the bare key wins when present. Example: Frage02 = 30 and Frage0 = 80 end at 1 star.
    /// </summary>
    private void Alt_Sterne(string Frage_Alt, string Frage_Neu)
    {

        int Gesamt_Sterne = PlayerPrefs.GetInt("Gesamt_Sterne", 0);


        if (PlayerPrefs.HasKey(Frage_Alt + 2) && PlayerPrefs.GetFloat(Frage_Alt + 2) >= 0)
        {

            PlayerPrefs.SetInt("Sterne"+Frage_Neu, 1);

            // Gesamt_Sterne is read once before the three blocks, so every write in this method
            // stores the starting total plus the stars written beside it, and the total grows by
            // the stars the tile ends with.
            PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne+1);


            // The nested checks stack: 75 stays at 1 star, 50 becomes 2, and 0 falls through to 3.
            if (PlayerPrefs.GetFloat(Frage_Alt + 2) <= 50)
            {

                PlayerPrefs.SetInt("Sterne"+Frage_Neu, 2);

                PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 2);


                if (PlayerPrefs.GetFloat(Frage_Alt + 2) == 0)
                {

                    PlayerPrefs.SetInt("Sterne"+Frage_Neu, 3);

                    PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 3);

                }


            }

        }

        // Runs even when the block above matched, and replaces its star count with this key's
        // result.
        if (PlayerPrefs.HasKey(Frage_Alt + 1) && PlayerPrefs.GetFloat(Frage_Alt + 1) >= 0)
        {

            PlayerPrefs.SetInt("Sterne"+Frage_Neu, 1);

            PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 1);


            if (PlayerPrefs.GetFloat(Frage_Alt + 1) <= 50)
            {

                PlayerPrefs.SetInt("Sterne"+Frage_Neu, 2);

                PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 2);


                if (PlayerPrefs.GetFloat(Frage_Alt + 1) == 0)
                {

                    PlayerPrefs.SetInt("Sterne"+Frage_Neu, 3);

                    PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 3);

                }


            }

        }

        // Checked last, so its result is the one that stays when this key exists.
        if (PlayerPrefs.HasKey(Frage_Alt) && PlayerPrefs.GetFloat(Frage_Alt) >= 0)
        {

            PlayerPrefs.SetInt("Sterne"+Frage_Neu, 1);

            PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 1);


            if (PlayerPrefs.GetFloat(Frage_Alt) <= 50)
            {

                PlayerPrefs.SetInt("Sterne" + Frage_Neu, 2);

                PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 2);


                if (PlayerPrefs.GetFloat(Frage_Alt) == 0)
                {

                    PlayerPrefs.SetInt("Sterne" + Frage_Neu, 3);

                    PlayerPrefs.SetInt("Gesamt_Sterne", Gesamt_Sterne + 3);

                }


            }

        }

    }
	
	// Update is called once per frame
	void Update () {

		// Mirrors the countdown into the slider once per frame. Outside time mode the slider keeps
		// its last value.
		if (Zeit_Modus) {

			Zeit_Slider.value = Zeit;

		}
			
	}

	/// <summary>
	/// Resets only the counters. thema, the mode flags and the screens are left as they are.
	/// </summary>
	public void Frage_Reset(){

		Frage = 1;

		Falsche_Fragen = 0;

	}

	/// <summary>
	/// Any Stufe other than "Ende" acts like "Anfang". At the start the back-to-menu button appears
	/// and No_Ads hides; at the end it is the reverse. Both toggles land 0.5 s later through
	/// Kurz_Warten, while the loading text changes at once.
	/// </summary>
	private void Laden_Text_wechsel(string Stufe){

		switch(Stufe){

		case "Anfang":

			StartCoroutine(Kurz_Warten(Zurueck_zum_Menue_Button, true));
			StartCoroutine(Kurz_Warten(No_Ads, false));

			break;

		case "Ende":

			StartCoroutine(Kurz_Warten(Zurueck_zum_Menue_Button, false));
			StartCoroutine(Kurz_Warten(No_Ads, true));

			break;

		default:

			StartCoroutine(Kurz_Warten(Zurueck_zum_Menue_Button, true));
			StartCoroutine(Kurz_Warten(No_Ads, false));

			break;

		}

		switch (Jetzt_Sprache) {
		case Sprache.Deutsch:

			switch (Stufe) {
			case "Anfang":

				Laden_Text_oben.text = "Fragen werden geladen...";

				break;
			case "Ende":

				Laden_Text_oben.text = "Menü wird geladen...";

				break;
			default:

				Laden_Text_oben.text = "Fragen werden geladen...";

				break;

			}

			break;
		case Sprache.Englisch:

			switch (Stufe) {
			case "Anfang":

				Laden_Text_oben.text = "Loading the questions...";
				break;

			case "Ende":

				Laden_Text_oben.text = "Loading the menu...";

				break;
			default:

				Laden_Text_oben.text = "Loading the questions...";

				break;

			}
			break;
		default:

			switch (Stufe) {
			case "Anfang":

				Laden_Text_oben.text = "Loading the questions...";
				break;

			case "Ende":

				Laden_Text_oben.text = "Loading the menu...";

				break;
			default:

				Laden_Text_oben.text = "Loading the questions...";

				break;

			}
			break;
		}
	}

	/// <summary>
	/// Zeit_Modus is set before Set_Zufall starts the first question. Laden reads it when its 100
	/// frames end to choose between showing the time bar and hiding it.
	/// </summary>
	public void Set_Zeit(){

		Zeit = 30;

		Zeit_Modus = true;

		Set_Zufall (true);

		Zeit_Ablauf = StartCoroutine (Gegen_die_Zeit ());

    }

    /// <summary>
    /// Handle of the running countdown, kept so that Zurueck_zum_Menue can stop it.
    /// </summary>
    Coroutine Zeit_Ablauf;

	/// <summary>
	/// Turning random mode on starts a round at once. Zufall_Weiter is forced true so the 18 passed
	/// on steps to 19, the first generated type. Turning it off only clears the flag.
	/// </summary>
	public void Set_Zufall(bool JaNein){

		Zufall = JaNein;

		if (JaNein){
            Zufall_Weiter = true;
			Set_Fragen_Art (18);
        }

	}

	/// <summary>
	/// Prepares and shows one question for the given theme, using the member Frage as the question
	/// index.
	/// </summary>
	public void Set_Fragen_Art(int Thema){

		// Runs on the first question of a round only. It resets the alternation counter of the six
		// generators, names the tile for themes below 6 (theme 0 becomes "Gemischt1"), hides the
		// menu after 0.5 s and runs the loading animation.
		if (Frage == 1 && !Laden_Durchgefuehrt) {

			gameObject.GetComponent<Zahlenreihen_Fragen> ().Frage_Abwechslung = 1;
			gameObject.GetComponent<Rechnungen_Fragen>().Frage_Abwechslung =1;
			gameObject.GetComponent<Tabelle_Fragen>().Frage_Abwechslung = 1;
            gameObject.GetComponent<Dreisatz_Fragen>().Frage_Abwechslung = 1;
            gameObject.GetComponent<Dreieck_Fragen>().Frage_Abwechslung = 1;
            gameObject.GetComponent<Primfaktor_Fragen>().Frage_Abwechslung = 1;

            if (Thema < 6)
            {
                Script_OBJ.GetComponent<Fragenkatalog_Kachel>().Set_Kachel_name("Gemischt"+(Thema+1));
            }

			Laden_Durchgefuehrt = true;
			StartCoroutine (Kurz_Warten (Menue, false));
			Laden_Text_wechsel ("Anfang");
			StartCoroutine (Laden ());
		}

		// Random mode cycles the generated types in order: 18 becomes 19, 19 becomes 20, and so
		// on, with 24 wrapping to 19. While Zufall_Weiter is false the same theme repeats.
		if (Zufall && Thema >= 18 && Zufall_Weiter) {
            if (Thema >= 24)
            {
                Thema = 19;
            }
            else
            {
                Thema++;
            }
		}

		// Stored so that Weiter and RichtigFalschZeit can ask the next question of the same theme.
		thema = Thema;

		// Themes 19 to 24 each select one local generator, fed with Frage. A higher value matches
		// no case and shows nothing.
		if (Thema >= 19) {

			switch (thema) {
			case 19:

				Jetzt_Fragen_Art = Fragen_Art.Zahlenstrahl;

				gameObject.GetComponent<Zahlenreihen_Fragen> ().Zahlenreihe_generieren (Frage);

				if (Frage == 1) {

					// On the first question the screen appears 0.5 s later, while the loading
					// animation runs; later questions show it immediately.
					StartCoroutine (Kurz_Warten (gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen, true));

				} else {

					gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen.SetActive (true);

				}

				break;
                
            case 20:

                Jetzt_Fragen_Art = Fragen_Art.Rechnungen;

                gameObject.GetComponent<Rechnungen_Fragen>().Rechnungen_generieren(Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Rechnungen_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Rechnungen_Fragen>().Aufgaben_Screen.SetActive(true);

                }

                break;

			case 21:

				Jetzt_Fragen_Art = Fragen_Art.Tabelle;

				gameObject.GetComponent<Tabelle_Fragen> ().Tabelle_generieren(Frage);

				if (Frage == 1) {

					StartCoroutine (Kurz_Warten (gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen, true));

				} else {

					gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen.SetActive (true);

				}
				break;
			case 22:

				Jetzt_Fragen_Art = Fragen_Art.Dreisatz;

                gameObject.GetComponent<Dreisatz_Fragen>().Dreisatz_generieren(Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Dreisatz_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Dreisatz_Fragen>().Aufgaben_Screen.SetActive(true);

                }

                break;
			case 23:

				Jetzt_Fragen_Art = Fragen_Art.Dreieck;

                gameObject.GetComponent<Dreieck_Fragen>().Dreieck_generieren(Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Dreieck_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Dreieck_Fragen>().Aufgaben_Screen.SetActive(true);

                }
                break;
            case 24:

                Jetzt_Fragen_Art = Fragen_Art.Primfaktor;

                gameObject.GetComponent<Primfaktor_Fragen>().Primfaktor_generieren(Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Primfaktor_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Primfaktor_Fragen>().Aufgaben_Screen.SetActive(true);

                }

                break;

            }

        } else {

			// Below 19 the question comes from DB_Update. Its Fragen_A_1 code picks the component:
			// 1 Normale_Fragen, 2 Jahres_Fragen, 3 Logik_Fragen, 4 Text_Fragen, 5 Mathe_Fragen.
			// Any other code leaves Jetzt_Fragen_Art unchanged and shows no screen.
			rueckgabe = Script_OBJ.GetComponent<DB_Script> ().DB_Update (0, Thema, Frage);

            Debug.Log(Frage);

            Debug.Log(rueckgabe.Fragen_A_1);

            switch (rueckgabe.Fragen_A_1) {

            case 1:

                Jetzt_Fragen_Art = Fragen_Art.Normale_Fragen;

                gameObject.GetComponent<Normale_Fragen>().Normale_Fragen_Set(Thema, Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Normale_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Normale_Fragen>().Aufgaben_Screen.SetActive(true);

                }

                break;
          
            case 2:

                Jetzt_Fragen_Art = Fragen_Art.Jahres_Fragen;

                gameObject.GetComponent<Jahres_Fragen>().Jahres_Fragen_Set(Thema, Frage);

                if (Frage == 1)
                {

                    StartCoroutine(Kurz_Warten(gameObject.GetComponent<Jahres_Fragen>().Aufgaben_Screen, true));

                }
                else
                {

                    gameObject.GetComponent<Jahres_Fragen>().Aufgaben_Screen.SetActive(true);

                }

                break;

            case 3:

				Jetzt_Fragen_Art = Fragen_Art.Logik_Fragen;

				gameObject.GetComponent<Logik_Fragen> ().Logik_Fragen_Set (Thema, Frage);

				if (Frage == 1) {

					StartCoroutine (Kurz_Warten (gameObject.GetComponent<Logik_Fragen> ().Aufgaben_Screen, true));

				} else {

					gameObject.GetComponent<Logik_Fragen> ().Aufgaben_Screen.SetActive (true);

				}

				break;

			case 4:
              
                Jetzt_Fragen_Art = Fragen_Art.Text_Fragen;

				gameObject.GetComponent<Text_Fragen> ().Text_Fragen_Set (Thema, Frage);

				if (Frage == 1) {

					StartCoroutine (Kurz_Warten (gameObject.GetComponent<Text_Fragen>().Aufgaben_Screen, true));

				} else {

					gameObject.GetComponent<Text_Fragen> ().Aufgaben_Screen.SetActive (true);

				}

                break;

			case 5:

                Jetzt_Fragen_Art = Fragen_Art.Mathe_Fragen;

                gameObject.GetComponent<Mathe_Fragen>().Mathe_Fragen_Set(Thema, Frage);
	
				if (Frage == 1) {

					StartCoroutine (Kurz_Warten (gameObject.GetComponent<Mathe_Fragen>().Aufgaben_Screen, true));

				} else {

					gameObject.GetComponent<Mathe_Fragen> ().Aufgaben_Screen.SetActive (true);

				}

                break;

			}

		}

	}

	/// <summary>
	/// Without a timer this opens the Weiter gate and slides the question panels up before the
	/// check. In time mode neither happens, because timed outcomes move on through
	/// RichtigFalschZeit.
	/// </summary>
	public void Frage_Pruefen(){

        if (Zeit_Modus)
        {

        }
        else
        {

            Darf_weiter = true;

            Frage_Oben.AnimateByName("oben");
            Frage_Unten.AnimateByName("oben2");

        }

		// Exactly one of these blocks matches, since Jetzt_Fragen_Art holds a single value.
		if(Jetzt_Fragen_Art == Fragen_Art.Normale_Fragen){
			 
			gameObject.GetComponent<Normale_Fragen> ().Normale_Fragen_Richtig ();

		}

		if (Jetzt_Fragen_Art == Fragen_Art.Logik_Fragen) {

			gameObject.GetComponent<Logik_Fragen> ().Logik_Fragen_Richtig ();

		}

		if (Jetzt_Fragen_Art == Fragen_Art.Text_Fragen) {

            gameObject.GetComponent<Text_Fragen>().Text_Fragen_Richtig();

		}

		if (Jetzt_Fragen_Art == Fragen_Art.Mathe_Fragen) {

            gameObject.GetComponent<Mathe_Fragen>().Mathe_Fragen_Richtig();

		}

        if (Jetzt_Fragen_Art == Fragen_Art.Jahres_Fragen)
        {

            gameObject.GetComponent<Jahres_Fragen>().Jahres_Fragen_Richtig();

        }

        if (Jetzt_Fragen_Art == Fragen_Art.Zahlenstrahl)
        {

            gameObject.GetComponent<Zahlenreihen_Fragen>().Zahlenreihen_Fragen_Richtig();

        }

        if (Jetzt_Fragen_Art == Fragen_Art.Rechnungen)
        {

            gameObject.GetComponent<Rechnungen_Fragen>().Rechnungen_Fragen_Richtig();

        }

		if (Jetzt_Fragen_Art == Fragen_Art.Tabelle) {

            gameObject.GetComponent<Tabelle_Fragen>().Tabelle_Fragen_Richtig();

		}

        if (Jetzt_Fragen_Art == Fragen_Art.Dreisatz) {

            gameObject.GetComponent<Dreisatz_Fragen>().Dreisatz_Fragen_Richtig();

        }

        if (Jetzt_Fragen_Art == Fragen_Art.Dreieck) {

            gameObject.GetComponent<Dreieck_Fragen>().Dreieck_Fragen_Richtig();

        }

        if (Jetzt_Fragen_Art == Fragen_Art.Primfaktor)
        {

            gameObject.GetComponent<Primfaktor_Fragen>().Primfaktor_Fragen_Richtig();

        }

    }

	/// <summary>
	/// Handles a correct answer, given its explanation in both languages.
	/// </summary>
	public void Richtig(string Antwort_Deutsch, string Antwort_Englisch){

        if (Zeit_Modus){

			// Time mode skips the panel texts and signs and only advances through
			// RichtigFalschZeit.
			StartCoroutine (RichtigFalschZeit (true));

		} else {

            Frage_ueberprueft();

            Frage_Oben_Text.text = "";

			Richtig_Falsch.text = "";

			Richtige_Antwort = true;

			// Only correct and cheated answers advance Frage, so an untimed round needs 15 of them
			// to reach the result.
			Frage++;

			// Clearing this does not rerun the first-question setup, because Frage is now above 1.
			Laden_Durchgefuehrt = false;

			Zeichen_Falsch.SetActive (false);
			Zeichen_Richtig.SetActive (true);
			Zeichen_Geschummelt.SetActive (false);

			switch (Jetzt_Sprache) {
			case Sprache.Deutsch:

				Richtig_Falsch.text = Antwort_Deutsch;

				break;
			case Sprache.Englisch:

				Richtig_Falsch.text = Antwort_Englisch;

				break;
			default:

				Richtig_Falsch.text = Antwort_Englisch;

				break;
			}

			switch (Jetzt_Sprache) {
			case Sprache.Deutsch:

				Frage_Oben_Text.text = "Richtige Antwort !";

				break;
			case Sprache.Englisch:

				Frage_Oben_Text.text = "Right answer !";

				break;

			default:

				Frage_Oben_Text.text = "Right answer !";

				break;
			}
		}
		Script_OBJ.GetComponent<Audio_Manager> ().Abspielen ("Richtig");

        // Lets random mode move on to the next type in both modes.
        Zufall_Weiter = true;

    }

	/// <summary>
	/// Without a timer this counts the mistake but leaves Frage alone. Weiter then asks the same
	/// question number again, and with Zufall_Weiter cleared it keeps the same theme in random
	/// mode. Richtige_Antwort stays false, so Screens_Deaktivieren is not fired.
	/// </summary>
	public void Falsch(){
        if (Zeit_Modus)
        {

            StartCoroutine(RichtigFalschZeit(false));

        }
        else
        {

            Frage_ueberprueft();

            Frage_Oben_Text.text = "";

            Richtig_Falsch.text = "";

            Falsche_Fragen ++;

            Zeichen_Falsch.SetActive(true);
            Zeichen_Richtig.SetActive(false);
            Zeichen_Geschummelt.SetActive(false);

            switch (Jetzt_Sprache)
            {
                case Sprache.Deutsch:

                    Frage_Oben_Text.text = "Falsche Antwort";

                    break;
                case Sprache.Englisch:

                    Frage_Oben_Text.text = "Wrong answer";

                    break;

                default:

                    Frage_Oben_Text.text = "Wrong answer";

                    break;
            }

            Zufall_Weiter = false;
        }

        Script_OBJ.GetComponent<Audio_Manager>().Abspielen("Falsch");
    }

	public void Weiter(){

        // The ad check runs before the Darf_weiter gate, so any press at question 7 can trigger
        // it, once per round.
        if (Frage == 7 && !Werbung_Gespielt)
        {

            Werbung_Gespielt = true;

            Script_OBJ.GetComponent<ADMOB_SCRIPT>().Interstitial_Admob_jetzt();
            
        }

        // Frage only rises within a round, so clearing the flag here cannot cause a second ad at
        // question 7.
        if (Frage == 9)
        {

            Werbung_Gespielt = false;

        }

        if (Darf_weiter) {

			Darf_weiter = false; 

            Text_Aktivieren();

            if (Richtige_Antwort) {

				Richtige_Antwort = false;

                Screens_Deaktivieren();

            }

			Frage_Oben.AnimateByName ("unten");
			Frage_Unten.AnimateByName ("unten2");

			// Frage reaches 16 after the 15th counted question, which ends the round.
			if (Frage > 15) {

				Ergebnis_berechnen ();

			} else {

				Set_Fragen_Art (thema);

			}

		}

	}

	/// <summary>
	/// In time mode the 4 added here plus the 1 added in RichtigFalschZeit make 5 per cheat. During
	/// the one-second pause both are skipped.
	/// </summary>
	public void Geschummelt(){
		if (Zeit_Modus) {

			if (!Zeit_Frage_wechsel_warten)
				Falsche_Fragen = Falsche_Fragen + 4;

			StartCoroutine (RichtigFalschZeit (false));

		} else {

            Frage_ueberprueft();

            // The reveal runs only if the answer has not been checked yet. Otherwise only the
            // event, Zufall_Weiter and the sound take effect.
            if (!Darf_weiter)
            {

                Frage_Oben_Text.text = "";

                Frage_Geschummelt();

                Richtige_Antwort = true;

                Darf_weiter = true;

                Frage_Oben.AnimateByName("oben");
                Frage_Unten.AnimateByName("oben2");

                Zeichen_Falsch.SetActive(false);
                Zeichen_Richtig.SetActive(false);
                Zeichen_Geschummelt.SetActive(true);

                Falsche_Fragen = Falsche_Fragen + 5;

                Frage++;

                switch (Jetzt_Sprache)
                {
                    case Sprache.Englisch:

                        Frage_Oben_Text.text = "Cheated ! \n correct answer:";

                        break;
                    case Sprache.Deutsch:

                        Frage_Oben_Text.text = "Geschummelt ! \n Richtige Antwort:";

                        break;

                    default:

                        Frage_Oben_Text.text = "Cheated ! \n correct answer:";

                        break;
                }
				// The older types reveal their answer through Geschummelt_Alt. The generated types
				// use Geschummelt_Generisch, and then Sprache_Kurz replaces the longer header set
				// above.
				if (Jetzt_Fragen_Art == Fragen_Art.Normale_Fragen) {

					gameObject.GetComponent<Normale_Fragen> ().Geschummelt_Alt ();

				}

				if (Jetzt_Fragen_Art == Fragen_Art.Logik_Fragen) {

					gameObject.GetComponent<Logik_Fragen> ().Geschummelt_Alt ();

				}

				if (Jetzt_Fragen_Art == Fragen_Art.Text_Fragen) {

					gameObject.GetComponent<Text_Fragen> ().Geschummelt_Alt ();

				}

				if (Jetzt_Fragen_Art == Fragen_Art.Mathe_Fragen) {

					gameObject.GetComponent<Mathe_Fragen> ().Geschummelt_Alt ();

				}

                if (Jetzt_Fragen_Art == Fragen_Art.Jahres_Fragen)
                {

                    gameObject.GetComponent<Jahres_Fragen>().Geschummelt_Alt();

                }

                if (Jetzt_Fragen_Art == Fragen_Art.Zahlenstrahl)
                {

                    gameObject.GetComponent<Zahlenreihen_Fragen>().Geschummelt_Zahlenreihe();
                    Sprache_Kurz();
                }

                if (Jetzt_Fragen_Art == Fragen_Art.Rechnungen)
                {

                    gameObject.GetComponent<Rechnungen_Fragen>().Geschummelt_Generisch();
                    Sprache_Kurz();
                }

                if (Jetzt_Fragen_Art == Fragen_Art.Tabelle)
                {

                    gameObject.GetComponent<Tabelle_Fragen>().Geschummelt_Generisch();
                    Sprache_Kurz();
                }

                if (Jetzt_Fragen_Art == Fragen_Art.Dreisatz)
                {

                    gameObject.GetComponent<Dreisatz_Fragen>().Geschummelt_Generisch();
                    Sprache_Kurz();
                }

                if (Jetzt_Fragen_Art == Fragen_Art.Dreieck)
                {

                    gameObject.GetComponent<Dreieck_Fragen>().Geschummelt_Generisch();
                    Sprache_Kurz();
                }

                if (Jetzt_Fragen_Art == Fragen_Art.Primfaktor)
                {

                    gameObject.GetComponent<Primfaktor_Fragen>().Geschummelt_Generisch();
                    Sprache_Kurz();
                }

            }

            Zufall_Weiter = true;
        }

        Script_OBJ.GetComponent<Audio_Manager>().Abspielen("Geschummelt");

    }

    /// <summary>
    /// Writes the short cheat header in the current language, dropping the answer prompt.
    /// </summary>
    public void Sprache_Kurz()
    {

        switch (Jetzt_Sprache)
        {
            case Sprache.Englisch:

                Frage_Oben_Text.text = "Cheated !";

                break;
            case Sprache.Deutsch:

                Frage_Oben_Text.text = "Geschummelt !";

                break;

            default:

                Frage_Oben_Text.text = "Cheated !";

                break;
        }

    }

	/// <summary>
	/// Puts a revealed answer into Richtig_Falsch in the current language, with English for any
	/// value other than Deutsch.
	/// </summary>
	public void Geschummelt_Text(string Antwort_Deutsch, string Antwort_Englisch){

        Debug.Log("Test");

        Debug.Log(Antwort_Deutsch);

        Debug.Log(Antwort_Englisch);

        switch (Jetzt_Sprache) {
		case Sprache.Deutsch:

			Richtig_Falsch.text = Antwort_Deutsch;

			break;
		case Sprache.Englisch:

			Richtig_Falsch.text = Antwort_Englisch;

			break;
		default:

			Richtig_Falsch.text = Antwort_Englisch;

			break;
		}

	}

	/// <summary>
	/// Untimed end of round. It passes false here, where Gegen_die_Zeit passes true, along with the
	/// current Frage and penalty count.
	/// </summary>
	public void Ergebnis_berechnen(){

		Ergebnis.SetActive (true);

		Ergebnis.GetComponent<Ergebnis_Script> ().Ergebnis_darstellen (Frage, Falsche_Fragen, false);

		Script_OBJ.GetComponent<Audio_Manager> ().Abspielen ("Fertig");

	}

	public void Zurueck_zum_Menue(){

		// The ad check reads Frage before Frage_Reset sets it back to 1.
		if (Frage >= 12) {

			Script_OBJ.GetComponent<ADMOB_SCRIPT> ().Interstitial_Admob_jetzt ();

		}

		Menue_Reset ();

        Werbung_Gespielt = false;

		Zufall = false;

		// Cleared before Laden starts, so that Laden hides the time bar and invokes Zeit_An when
		// it ends.
		Zeit_Modus = false;

		if (Zeit_Ablauf != null) {
			StopCoroutine (Zeit_Ablauf);
		}

		// Reuses the loading overlay. "Ende" also hides the back-to-menu button and shows No_Ads.
		Laden_Text_wechsel ("Ende");
		StartCoroutine (Laden ());

		// Together with Frage_Reset this restores the state that Set_Fragen_Art needs to run its
		// first-question setup again.
		Laden_Durchgefuehrt = false;

		Frage_Reset ();

		// The result, every question screen and the time bar hide, and the menu shows, all 0.5 s
		// later.
		StartCoroutine (Kurz_Warten (Ergebnis, false));

        //Themen
        StartCoroutine(Kurz_Warten(gameObject.GetComponent<Logik_Fragen>().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Normale_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Mathe_Fragen>().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Jahres_Fragen>().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Text_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Rechnungen_Fragen>().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Dreisatz_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Dreieck_Fragen> ().Aufgaben_Screen, false));
		StartCoroutine (Kurz_Warten (gameObject.GetComponent<Primfaktor_Fragen> ().Aufgaben_Screen, false));

		StartCoroutine (Kurz_Warten (Menue, true));

		StartCoroutine (Kurz_Warten (Zeit_Bar, false));

	}

	public void Menue_Reset(){

        Alle_Menue_Hoch ();

	}

	/// <summary>
	/// Opens a fixed external page through Application.OpenURL.
	/// </summary>
	public void App_Bewerten(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");

	}

	/// <summary>
	/// Opens a second fixed external page the same way.
	/// </summary>
	public void Appstore_Besuchen(){

		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");

	}

	/// <summary>
	/// Countdown for time mode. It lowers Zeit in 0.1 steps every 0.1 s until Zeit drops below 0;
	/// from 30 that is about 300 ticks. A wrong answer lowering Zeit by 5 shortens it, and a right
	/// one resets it to 30.
	/// </summary>
	public IEnumerator Gegen_die_Zeit(){

		do{

			yield return new WaitForSeconds (0.1f);

			Zeit = Zeit - 0.1f;

		}while(Zeit >= 0);

		// On timeout every question screen hides and the result opens with true, even in the
		// middle of a question.
		gameObject.GetComponent<Logik_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Normale_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Mathe_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Jahres_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Text_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Rechnungen_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Dreisatz_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Dreieck_Fragen> ().Aufgaben_Screen.SetActive (false);
		gameObject.GetComponent<Primfaktor_Fragen> ().Aufgaben_Screen.SetActive (false);

		Ergebnis.SetActive (true);

		Ergebnis.GetComponent<Ergebnis_Script> ().Ergebnis_darstellen (Frage, Falsche_Fragen, true);

		Script_OBJ.GetComponent<Audio_Manager> ().Abspielen ("Fertig");

	}

	/// <summary>
	/// Applies SetActive 0.5 s later instead of in the calling frame. Several calls can run at
	/// once, and the last to fire wins.
	/// </summary>
	public IEnumerator Kurz_Warten(GameObject Aktiv, bool AnAus){

		yield return new WaitForSeconds (0.5f);

		Aktiv.SetActive (AnAus);

	}

	/// <summary>
	/// Loading overlay. The three panels move to the middle, the counter rises by 1 per frame from
	/// 1 to 100 (so 100 frames), and then the panels move out.
	/// </summary>
	public IEnumerator Laden(){

		Laden_Oben.AnimateByName ("Mitte");
		Laden_Mitte.AnimateByName ("Mitte");
		Laden_Unten.AnimateByName ("Mitte");

		int Prozent = 0;

		do{

            Prozent++;

			Laden_Text_unten.text = Prozent + " %";
			Laden_Slider.value = Prozent;

			yield return new WaitForEndOfFrame ();

		}while (Prozent < 100);

		// Zeit_Modus is read only here, after the count, so a change made during loading still
		// counts.
		if (Zeit_Modus) {

			Zeit_Bar.SetActive (true);
			Zeit_Aus.Invoke ();

		} else {

			Zeit_Bar.SetActive (false);
			Zeit_An.Invoke ();

		}

		Laden_Oben.AnimateByName ("Rechts");
		Laden_Mitte.AnimateByName ("Links");
		Laden_Unten.AnimateByName ("Rechts");

	}

	/// <summary>
	/// Fades a sign in and out. Alpha rises by 5 out of 255 per step, with each wait at least 0.01
	/// s and at least a frame, then falls back, and the sign is deactivated.
	/// </summary>
	public IEnumerator Zeit_Zeichen_RichtigFalsch(GameObject Zeichen){

		Zeichen.SetActive (true);
		float Deckkraft = 0;

		do{

			Zeichen.GetComponent<Image> ().color = new Color (255, 255, 255, Deckkraft / 255);
			Deckkraft = Deckkraft + 5;

			yield return new WaitForSeconds (0.01f);

		}while(Deckkraft <= 255);

		// Starts from 260, the value left by the first loop, and runs until it passes below 0.
		do {

			Zeichen.GetComponent<Image> ().color = new Color (255, 255, 255, Deckkraft / 255);
			Deckkraft = Deckkraft - 5;

			yield return new WaitForSeconds (0.01f);

		} while(Deckkraft >= 0);

		Zeichen.SetActive (false);

	}

	/// <summary>
	/// Timed outcome. The Zeit_Frage_wechsel_warten flag makes only one of the two blocks run and
	/// ignores answers for one second. Both blocks hide every question screen, advance Frage and
	/// ask the next question of the same theme.
	/// </summary>
	public IEnumerator RichtigFalschZeit(bool Richtig){

		if(Richtig && !Zeit_Frage_wechsel_warten){
			Zeit_Frage_wechsel_warten = true;
			StartCoroutine (Zeit_Zeichen_RichtigFalsch(Zeit_RichtigI));
			gameObject.GetComponent<Logik_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Normale_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Mathe_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Jahres_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Text_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Rechnungen_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Dreisatz_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Dreieck_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Primfaktor_Fragen> ().Aufgaben_Screen.SetActive (false);
			// A right answer refills the timer to the full 30 seconds.
			Zeit = 30;
			Frage++;
			Set_Fragen_Art (thema);
			yield return new WaitForSeconds (1f);
			Zeit_Frage_wechsel_warten = false;
		}

		if(!Richtig && !Zeit_Frage_wechsel_warten){
			Zeit_Frage_wechsel_warten = true;
            Debug.Log("TEEEEST");
			StartCoroutine (Zeit_Zeichen_RichtigFalsch(Zeit_FalschI));
			gameObject.GetComponent<Logik_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Normale_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Mathe_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Jahres_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Text_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Zahlenreihen_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Rechnungen_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Tabelle_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Dreisatz_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Dreieck_Fragen> ().Aufgaben_Screen.SetActive (false);
			gameObject.GetComponent<Primfaktor_Fragen> ().Aufgaben_Screen.SetActive (false);
			// A wrong answer costs 5 seconds; if Zeit then falls below 0, the countdown ends on
			// its next tick.
			Zeit = Zeit - 5;
			Frage++;
			Falsche_Fragen++;
            // Unlike an untimed wrong answer, random mode still moves on to the next type.
            Zufall_Weiter = true;
			Set_Fragen_Art (thema);
			yield return new WaitForSeconds (1f);
			Zeit_Frage_wechsel_warten = false;
		}

	}



}
