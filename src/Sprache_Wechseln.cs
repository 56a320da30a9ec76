/*
 * Switches every label of the quiz UI between German and English by writing fixed strings into the
 * Text fields assigned in the Inspector, and tells the components on Script_OBJ which language is
 * active. Start picks the language from the device's system language, and Sprache_wechseln picks
 * it from an integer and then slides the language choices back up. Both then raise the static
 * Sprache_Gewechselt event, which Auf_Deutsch_Umstellen and Auf_Englisch_Umstellen do not raise
 * themselves. Ausklappen slides the two choices down and blanks the current-language badge until a
 * choice is made.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// Every Text and GameObject field below must be assigned in the Inspector. Each switch method
/// writes them one after another, so a single empty reference throws and leaves the labels after it
/// in the old language.
/// </summary>
public class Sprache_Wechseln : MonoBehaviour {
    /// <summary>
    /// Must carry G_Manager_Neu, DB_Script and Text_Refresh components. Both switch methods fetch
    /// each one with GetComponent on every call and use the result at once, so a missing component
    /// throws before any label is changed.
    /// </summary>
    public GameObject Script_OBJ;


    //Sprache Umstelung
    public GameObject Sprache_Jetzt;
    /// <summary>
    /// Sprache1 and Sprache2 are the two language choices. Ausklappen_Jetzt slides them to local y
    /// -70 and -140, and Ausklappen_Zurueck slides both back to -1.7.
    /// </summary>
    public GameObject Sprache1;
    public GameObject Sprache2;

    /// <summary>
    /// Nichts is shown on Sprache_Jetzt while the choices are open. It is replaced by Deutsch or
    /// Englisch as soon as either switch method runs.
    /// </summary>
    public Sprite Nichts;
    public Sprite Deutsch;
    public Sprite Englisch;

    //Hier Texte ändern

    public Text Zurueck_zum_Menue;


    //Rechnung
    public Text Rechnung_Frage;
    public Text Rechnung_Fuelltext;
    public Text Rechnung_Pruefen;
    public Text Rechnung_Schummeln;

    //Zahlenstrahl
    public Text Zahlenstrahl_Frage;
    public Text Zahlenstrahl_Fuelltext;
    public Text Zahlenstrahl_Pruefen;
    public Text Zahlenstrahl_Schummeln;

    //Mathe
    public Text Mathe_Fragen_Fuelltext1;
    public Text Mathe_Fragen_Fuelltext2;
    public Text Mathe_Fragen_Fuelltext3;
    public Text Mathe_Fragen_Pruefen;
    public Text Mathe_Fragen_Schummeln;

    //Logik
    public Text Logik_Fragen_Wechselfrage;
    public Text Logik_Fragen_Pruefen;
    public Text Logik_Fragen_Schummeln;

    //Englisch
    public Text Englisch_Fragen_Fuelltext;
    public Text Englisch_Fragen_Pruefen;
    public Text Englisch_Fragen_Schummeln;

    //Jahre
    public Text Jahres_Fragen_Pruefen;
    public Text Jahres_Fragen_Schummeln;

    //Normale
    public Text Normale_Fragen_Pruefen;
    public Text Normale_Fragen_Schummeln;

    //Ergebnis
    public Text Ergebnis_Sterneerhalten;
    public Text Ergebnis_Weiter;

    //Tabellen
    public Text Tabelle_Fragen_Fuelltext;
    public Text Tabelle_Fragen_Pruefen;
    public Text Tabelle_Fragen_Schummeln;
    public Text Tabelle_Fragen_Ergebnis;

    //Dreisatz
    public Text Dreisatz_Fragen_Pruefen;
    public Text Dreisatz_Fragen_Schummeln;

    //Dreiecke
    public Text Dreieck_Fragen_Fuelltext;
    public Text Dreieck_Fragen_Pruefen;
    public Text Dreieck_Fragen_Schummeln;

    //Primfaktoren
    public Text Primfaktor_Fragen_Fuelltext;
    public Text Primfaktor_Fragen_Pruefen;
    public Text Primfaktor_Fragen_Schummeln;

    //Check
    public Text Check_Weiter;

    //NLP Menu
    public Text Header_Allgemein;
    public Text Header_Mathe;
    public Text Header_Zahlen;
    public Text Header_Dreisatz;
    public Text Header_Dreieck;
    public Text Header_Tabellen;
    public Text Header_Primzahl;

    /// <summary>
    /// These second copies of the headers and the Weiter labels get exactly the same strings as
    /// their first copies in both languages. Only the Mathe entries have no second copy.
    /// </summary>
    public Text Header_Zahlen2;
    public Text Header_Dreisatz2;
    public Text Header_Dreieck2;
    public Text Header_Tabellen2;
    public Text Header_Primzahl2;

    public Text Weiter_Mathe;
    public Text Weiter_Zahlenreihe;
    public Text Weiter_Dreisatz;
    public Text Weiter_Dreieck;
    public Text Weiter_Tabellen;
    public Text Weiter_Primzahl;

    public Text Weiter_Zahlenreihe2;
    public Text Weiter_Dreisatz2;
    public Text Weiter_Dreieck2;
    public Text Weiter_Tabellen2;
    public Text Weiter_Primzahl2;

    public Text Zahlenreihen;
    public Text Mathe_Aufgaben;
    public Text Tabellenrechnungen;
    public Text Dreisatz_Uebungen;
    public Text Primfaktor_Zerlegung;
    public Text Rechendreiecke;

    /// <summary>
    /// Each of the six categories has four difficulty labels, and both switch methods give every
    /// category the same four strings.
    /// </summary>
    public Text Zahlenreihen_Einfach;
    public Text Zahlenreihen_Mittel;
    public Text Zahlenreihen_Schwehr;
    public Text Zahlenreihen_Sehr_Schwehr;

    public Text Mathe_Einfach;
    public Text Mathe_Mittel;
    public Text Mathe_Schwehr;
    public Text Mathe_Sehr_Schwehr;

    public Text Tabelle_Einfach;
    public Text Tabelle_Mittel;
    public Text Tabelle_Schwehr;
    public Text Tabelle_Sehr_Schwehr;

    public Text Dreisatz_Einfach;
    public Text Dreisatz_Mittel;
    public Text Dreisatz_Schwehr;
    public Text Dreisatz_Sehr_Schwehr;

    public Text Primfaktor_Einfach;
    public Text Primfaktor_Mittel;
    public Text Primfaktor_Schwehr;
    public Text Primfaktor_Sehr_Schwehr;

    public Text Dreieck_Einfach;
    public Text Dreieck_Mittel;
    public Text Dreieck_Schwehr;
    public Text Dreieck_Sehr_Schwehr;

    /// <summary>
    /// The question counts are fixed text in both languages and are not read from any data.
    /// </summary>
    public Text Zahlen_Fragen;
    public Text Mathe_Aufgaben_Fragen;
    public Text Tabellenrechnungen_Fragen;
    public Text Dreisatz_Uebungen_Fragen;
    public Text Primfaktor_Zerlegung_Fragen;
    public Text Rechendreiecke_Fragen;

    /// <summary>
    /// The star thresholds 5, 10, 15, 20, 25, 30, 50, 100 and 150 exist only inside the label
    /// strings, with Trophy1 as the lowest and Trophy9 as the highest.
    /// </summary>
    public Text Trophy1;
    public Text Trophy2;
    public Text Trophy3;
    public Text Trophy4;
    public Text Trophy5;
    public Text Trophy6;
    public Text Trophy7;
    public Text Trophy8;
    public Text Trophy9;

    //Erweiterungsbutton
    public Text Erweiterungsbutton;
    public Text Erweiterungsbutton_Englisch;

    //Erweiterungsmenü
    public Text Button_Zusatztests;
    public Text Button_Testarten;

    //Tutorial
    public Text Tutorial_Dreieck;
    public Text Tutorial_Primzahl;
    public Text Tutorial_Zahlenstrahl;

    //Shop
    public Text Restore_Button;
    public Text Kaufen_Button;
    public Text Shop_Zurueck;

    //Verlassen
    public Text Verlassen_Oben;
    public Text Verlassen_Ja;
    public Text Verlassen_Nein;

    //Willkommen
    public Text Willkommen_Oben;
    public Text Willkommen_Unten;
    public Text Willkommen_Button;

    /// <summary>
    /// After either switch, exactly one of these two objects is active: the _D one for German and
    /// the _E one for English.
    /// </summary>
    public GameObject Willkommen_Smilie_D;
    public GameObject Willkommen_Smilie_E;



    /// <summary>
    /// The English switch activates Englisch_Menue and hides Deutsch_Menue, and the German switch
    /// does the reverse, so exactly one of the two is shown afterwards.
    /// </summary>
    public GameObject Englisch_Menue;
    public GameObject Deutsch_Menue;

    /// <summary>
    /// Initialised with an empty delegate so that raising it with no subscribers does not throw.
    /// Because the event is static, handlers stay attached across instances until they remove
    /// themselves.
    /// </summary>
    public static event Action Sprache_Gewechselt = delegate () { };






    /// <summary>
    /// Records German in three places before any text changes: the Jetzt_Sprache value on
    /// G_Manager_Neu, the integer 2 on DB_Script, and Sprache_aendern_2(2) on Text_Refresh. It then
    /// swaps the menus and overwrites each label with a fixed German string. Sprache_wechseln maps
    /// its input the other way round and sends 1 to this method.
    /// </summary>
    public void Auf_Deutsch_Umstellen () {

        Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache = Sprache.Deutsch;
        // This brings back the current-language badge after Ausklappen_Jetzt has set it to Nichts.
        Sprache_Jetzt.GetComponent<Image>().sprite = Deutsch;

        // German is code 2 for DB_Script, and the same 2 goes to Text_Refresh next, so the two
        // components agree.
        Script_OBJ.GetComponent<DB_Script>().Sprache = 2;
        Script_OBJ.GetComponent<Text_Refresh>().Sprache_aendern_2(2);

        Deutsch_Menue.SetActive(true);
        Englisch_Menue.SetActive(false);


        //Hier Texte ändern


        Zurueck_zum_Menue.text = "Zurück zum Menü";


        //Rechnung
        Rechnung_Frage.text = "Lösen Sie diese Mathematik Aufgabe:";
        Rechnung_Fuelltext.text = "Lösung:";
        Rechnung_Pruefen.text = "Antwort prüfen";
        // The same cheat label is repeated on every question screen. The +5 exists only as text
        // here, because this class applies no penalty.
        Rechnung_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Zahlenstrahl
        Zahlenstrahl_Frage.text = "Lösen Sie diesen Zahlenstrahl:";
        Zahlenstrahl_Fuelltext.text = "Lösung:";
        Zahlenstrahl_Pruefen.text = "Antwort prüfen";
        Zahlenstrahl_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Mathe
        Mathe_Fragen_Fuelltext1.text = "Lösung:";
        Mathe_Fragen_Fuelltext2.text = "Lösung:";
        Mathe_Fragen_Fuelltext3.text = "Lösung:";
        Mathe_Fragen_Pruefen.text = "Antwort prüfen";
        Mathe_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Logik
        Logik_Fragen_Wechselfrage.text = "Lösung:";
        Logik_Fragen_Pruefen.text = "Antwort prüfen";
        Logik_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Englisch
        Englisch_Fragen_Fuelltext.text = "Lösung:";
        Englisch_Fragen_Pruefen.text = "Antwort prüfen";
        Englisch_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Jahre
        Jahres_Fragen_Pruefen.text = "Antwort prüfen";
        Jahres_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Normale
        Normale_Fragen_Pruefen.text = "Antwort prüfen";
        Normale_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Tabellen
        Tabelle_Fragen_Fuelltext.text = "Vervollständigen Sie diese \n Tabelle.";
        Tabelle_Fragen_Pruefen.text = "Antwort prüfen";
        Tabelle_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";
        Tabelle_Fragen_Ergebnis.text = "Ergebnis";

        //Dreisatz
        Dreisatz_Fragen_Pruefen.text = "Antwort prüfen";
        Dreisatz_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Dreiecke
        Dreieck_Fragen_Fuelltext.text = "Lösen Sie dieses Mathematik Dreieck:";
        Dreieck_Fragen_Pruefen.text = "Antwort prüfen";
        Dreieck_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Primen
        Primfaktor_Fragen_Fuelltext.text = "Zerlegen Sie diese Zahl in ihre Primfaktoren.";
        Primfaktor_Fragen_Pruefen.text = "Antwort prüfen";
        Primfaktor_Fragen_Schummeln.text = "Schummeln ( + 5 Fehlerpunkte)";

        //Ergebnis
        Ergebnis_Sterneerhalten.text = "Sterne erhalten:";
        Ergebnis_Weiter.text = "Weiter";

        //Check
        Check_Weiter.text = "Weiter";

        //NLP Menu
        Header_Allgemein.text = "Einstellungstest Allgemein";
        Header_Mathe.text = "Einstellungstest Mathe";
        Header_Zahlen.text = "Einstellungstest Zahlenreihen";
        Header_Dreisatz.text = "Einstellungstest Dreisatz";
        Header_Dreieck.text = "Einstellungstest Dreieck";
        Header_Tabellen.text = "Einstellungstest Tabellen";
        Header_Primzahl.text = "Einstellungstest Primzahlen";

        Header_Zahlen2.text = "Einstellungstest Zahlenreihen";
        Header_Dreisatz2.text = "Einstellungstest Dreisatz";
        Header_Dreieck2.text = "Einstellungstest Dreieck";
        Header_Tabellen2.text = "Einstellungstest Tabellen";
        Header_Primzahl2.text = "Einstellungstest Primzahlen";

        Weiter_Zahlenreihe2.text = "Weitere Zahlenreihen";
        Weiter_Dreisatz2.text = "Weitere Dreisatz Aufgaben";
        Weiter_Dreieck2.text = "Weitere Rechendreiecke";
        Weiter_Tabellen2.text = "Weitere Tabellen";
        Weiter_Primzahl2.text = "Weitere Primzahlen" ;

        Weiter_Mathe.text = "Weitere Mathe Aufgaben";
        Weiter_Zahlenreihe.text = "Weitere Zahlenreihen";
        Weiter_Dreisatz.text = "Weitere Dreisatz Aufgaben";
        Weiter_Dreieck.text = "Weitere Rechendreiecke";
        Weiter_Tabellen.text = "Weitere Tabellen";
        Weiter_Primzahl.text = "Weitere Primzahlen";



        Zahlenreihen.text = "Zahlenreihen";
        Mathe_Aufgaben.text = "Mathe Aufgaben";
        Tabellenrechnungen.text = "Tabellenrechnungen";
        Dreisatz_Uebungen.text = "Dreisatz Uebungen";
        Primfaktor_Zerlegung.text = "Primfaktor Zerlegung";
        Rechendreiecke.text = "Rechendreiecke";


        //Fragenanzahlen
        Zahlen_Fragen.text = "1200 Fragen";
        Mathe_Aufgaben_Fragen.text = "1200 Fragen";
        Tabellenrechnungen_Fragen.text = "1200 Fragen";
        Dreisatz_Uebungen_Fragen.text = "1200 Fragen";
        Primfaktor_Zerlegung_Fragen.text = "1200 Fragen";
        Rechendreiecke_Fragen.text = "1200 Fragen";

        //Schwierigkeiten
        Zahlenreihen_Einfach.text = "Einfach";
        Zahlenreihen_Mittel.text = "Mittel";
        Zahlenreihen_Schwehr.text = "Schwer";
        Zahlenreihen_Sehr_Schwehr.text = "Sehr Schwer";

        Mathe_Einfach.text = "Einfach";
        Mathe_Mittel.text = "Mittel";
        Mathe_Schwehr.text = "Schwer";
        Mathe_Sehr_Schwehr.text = "Sehr Schwer";

        Tabelle_Einfach.text = "Einfach";
        Tabelle_Mittel.text = "Mittel";
        Tabelle_Schwehr.text = "Schwer";
        Tabelle_Sehr_Schwehr.text = "Sehr Schwer";

        Dreisatz_Einfach.text = "Einfach";
        Dreisatz_Mittel.text = "Mittel";
        Dreisatz_Schwehr.text = "Schwer";
        Dreisatz_Sehr_Schwehr.text = "Sehr Schwer";

        Primfaktor_Einfach.text = "Einfach";
        Primfaktor_Mittel.text = "Mittel";
        Primfaktor_Schwehr.text = "Schwer";
        Primfaktor_Sehr_Schwehr.text = "Sehr Schwer";

        Dreieck_Einfach.text = "Einfach";
        Dreieck_Mittel.text = "Mittel";
        Dreieck_Schwehr.text = "Schwer";
        Dreieck_Sehr_Schwehr.text = "Sehr Schwer";


        //Trophäen
        Trophy1.text = "Tropähe: \n Erreichen Sie 5 Sterne";
        Trophy2.text = "Tropähe: \n Erreichen Sie 10 Sterne";
        Trophy3.text = "Tropähe: \n Erreichen Sie 15 Sterne";
        Trophy4.text = "Tropähe: \n Erreichen Sie 20 Sterne";
        Trophy5.text = "Tropähe: \n Erreichen Sie 25 Sterne";
        Trophy6.text = "Tropähe: \n Erreichen Sie 30 Sterne";
        Trophy7.text = "Tropähe: \n Erreichen Sie 50 Sterne";
        Trophy8.text = "Tropähe: \n Erreichen Sie 100 Sterne";
        Trophy9.text = "Tropähe: \n Erreichen Sie 150 Sterne";

        //Erweiterungsbutton
        Erweiterungsbutton.text = "Drücken Sie den den Button um auf Erweiterungstests zuzugreifen:";

        //Erweiterungsmenü
        Button_Zusatztests.text = "Themenkategorien für Zusatzfragen";
        Button_Testarten.text = "Zufällige Spielmodi";


        //Tutorial
        Tutorial_Dreieck.text = "Die beiden nebeneinander liegenden Zahlen müssen miteinander die außenstehende Zahl ergeben.";
        Tutorial_Primzahl.text = "Eine Primzahl ist eine Zahl, die größer als 1 und ausschließlich durch sich selbst und durch 1 teilbar ist. Lösen Sie die folgenden Zahlen in ihre Primzahlen auf.";
        Tutorial_Zahlenstrahl.text = "Die letzte Zahl der Zahlenreihe können Sie herausfinden, indem Sie die wiederholende Reihenfolge aus den vorherigen Zahlen herauslesen.";

        //Kaufen
        Kaufen_Button.text = "Werbung entfernen";
        Restore_Button.text = "Kauf wiederherstellen";
        Shop_Zurueck.text = "Zurück";

        //Verlassen
        Verlassen_Oben.text = "App verlassen ?";
        Verlassen_Ja.text = "Ja";
        Verlassen_Nein.text = "Nein";

        //Willkommen
        Willkommen_Oben.text = "Willkommen !";
        // Each \n starts a new line in the Text, so this gives a blank-line gap before the last
        // sentence. The English version uses the same layout.
        Willkommen_Unten.text = "Vielen Dank, dass Sie sich für diese App entschieden haben.\n \n \nWir wünschen ihnen viel Erfolg !";
        Willkommen_Button.text = "Weiter";

        // The smilie is toggled together with the welcome texts, so the greeting and its picture
        // match the chosen language.
        Willkommen_Smilie_D.SetActive(true);
        Willkommen_Smilie_E.SetActive(false);


    }



    /// <summary>
    /// Mirrors Auf_Deutsch_Umstellen with code 1 for DB_Script and Text_Refresh, and it writes the
    /// same set of labels. The one exception is that it fills Erweiterungsbutton_Englisch instead
    /// of Erweiterungsbutton.
    /// </summary>
    public void Auf_Englisch_Umstellen () {

        Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache = Sprache.Englisch;
        Sprache_Jetzt.GetComponent<Image>().sprite = Englisch;

        // English is code 1 for DB_Script and Text_Refresh, the reverse of the numbers
        // Sprache_wechseln accepts.
        Script_OBJ.GetComponent<DB_Script>().Sprache = 1;
        Script_OBJ.GetComponent<Text_Refresh>().Sprache_aendern_2(1);

        Deutsch_Menue.SetActive(false);
        Englisch_Menue.SetActive(true);


        //Hier Texte ändern
        Zurueck_zum_Menue.text = "Back to the menu" ; 


        //Rechnung
        Rechnung_Frage.text = "Solve this math task:" ;  
        Rechnung_Fuelltext.text = "Solution:" ; 
        Rechnung_Pruefen.text = "Check the answer" ; 
        Rechnung_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Zahlenstrahl
        Zahlenstrahl_Frage.text = "Solve this number line:" ; 
        Zahlenstrahl_Fuelltext.text = "Solution:" ; 
        Zahlenstrahl_Pruefen.text = "Check the answer" ; 
        Zahlenstrahl_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Mathe
        Mathe_Fragen_Fuelltext1.text = "Solution:" ; 
        Mathe_Fragen_Fuelltext2.text = "Solution:" ; 
        Mathe_Fragen_Fuelltext3.text = "Solution:" ; 
        Mathe_Fragen_Pruefen.text = "Check the answer" ; 
        Mathe_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Logik
        Logik_Fragen_Wechselfrage.text = "Solution:" ; 
        Logik_Fragen_Pruefen.text = "Check the answer" ; 
        Logik_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Englisch
        Englisch_Fragen_Fuelltext.text = "Solution:" ; 
        Englisch_Fragen_Pruefen.text = "Check the answer" ; 
        Englisch_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Jahre
        Jahres_Fragen_Pruefen.text = "Check the answer" ; 
        Jahres_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Normale
        Normale_Fragen_Pruefen.text = "Check the answer" ; 
        Normale_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Tabellen
        Tabelle_Fragen_Fuelltext.text = "Solve this table"  ; 
        Tabelle_Fragen_Pruefen.text = "Check the answer" ; 
        Tabelle_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;
        Tabelle_Fragen_Ergebnis.text = "result" ;

        //Dreisatz
        Dreisatz_Fragen_Pruefen.text = "Check the answer" ; 
        Dreisatz_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Dreiecke
        Dreieck_Fragen_Fuelltext.text = "Solve this math triangle:" ; 
        Dreieck_Fragen_Pruefen.text = "Check the answer" ; 
        Dreieck_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;

        //Primen
        Primfaktor_Fragen_Fuelltext.text = "Try to get the primfactor numbers.";
        Primfaktor_Fragen_Pruefen.text = "Check the answer" ; 
        Primfaktor_Fragen_Schummeln.text = "Cheat ( + 5 penalty points)" ;


        //Ergebnis
        Ergebnis_Sterneerhalten.text = "Stars won:" ; 
        Ergebnis_Weiter.text = "Continue" ; 


        //Check
        Check_Weiter.text = "Continue" ; 

        //NLP Menu
        Header_Allgemein.text = "General tests" ;
        Header_Mathe.text = "Math tests" ;
        Header_Zahlen.text = "Number series tests" ;
        Header_Dreisatz.text = "Three sets tests";
        Header_Dreieck.text = "Math triangle tests";
        Header_Tabellen.text = "Table tests" ;
        Header_Primzahl.text = "Primfactor tests" ;

         Header_Zahlen2.text = "Number series tests" ;
         Header_Dreisatz2.text = "Three sets tests";
         Header_Dreieck2.text = "Math triangle tests";
         Header_Tabellen2.text = "Table tests" ;
         Header_Primzahl2.text = "Primfactor tests" ;

        Weiter_Zahlenreihe2.text = "More number series tests" ;
        Weiter_Dreisatz2.text = "More three sets tests";
        Weiter_Dreieck2.text = "More math triangle tests";
        Weiter_Tabellen2.text = "More Table tests" ;
        Weiter_Primzahl2.text = "More Primfactor tests" ;

        Weiter_Mathe.text = "More math tests" ;
        Weiter_Zahlenreihe.text = "More number series tests" ;
        Weiter_Dreisatz.text = "More three sets tests";
        Weiter_Dreieck.text = "More math triangle tests";
        Weiter_Tabellen.text = "More Table tests" ;
        Weiter_Primzahl.text = "More Primfactor tests" ;


        Zahlenreihen.text = "Number series tests" ; 
        Mathe_Aufgaben.text = "Math tests" ;
        Tabellenrechnungen.text = "Table calculations" ;
        Dreisatz_Uebungen.text = "Three sets tests" ;
        Primfaktor_Zerlegung.text = "Primfactor tests" ;
        Rechendreiecke.text = "Math triangle tests" ;

        //Fragenanzahlen
        Zahlen_Fragen.text = "1200 Questions" ;
        Mathe_Aufgaben_Fragen.text = "1200 Questions" ;
        Tabellenrechnungen_Fragen.text = "1200 Questions" ;
        Dreisatz_Uebungen_Fragen.text = "1200 Questions" ;
        Primfaktor_Zerlegung_Fragen.text = "1200 Questions" ;
        Rechendreiecke_Fragen.text = "1200 Questions" ;

        
        //Schwierigkeiten
        Zahlenreihen_Einfach.text = "Easy";
        Zahlenreihen_Mittel.text = "Medium";
        Zahlenreihen_Schwehr.text = "Hard";
        Zahlenreihen_Sehr_Schwehr.text = "Very Hard";

        Mathe_Einfach.text = "Easy";
        Mathe_Mittel.text = "Medium";
        Mathe_Schwehr.text = "Hard";
        Mathe_Sehr_Schwehr.text = "Very Hard";

        Tabelle_Einfach.text = "Easy";
        Tabelle_Mittel.text = "Medium";
        Tabelle_Schwehr.text = "Hard";
        Tabelle_Sehr_Schwehr.text = "Very Hard";

        Dreisatz_Einfach.text = "Easy";
        Dreisatz_Mittel.text = "Medium";
        Dreisatz_Schwehr.text = "Hard";
        Dreisatz_Sehr_Schwehr.text = "Very Hard";

        Primfaktor_Einfach.text = "Easy";
        Primfaktor_Mittel.text = "Medium";
        Primfaktor_Schwehr.text = "Hard";
        Primfaktor_Sehr_Schwehr.text = "Very Hard";

        Dreieck_Einfach.text = "Easy";
        Dreieck_Mittel.text = "Medium";
        Dreieck_Schwehr.text = "Hard";
        Dreieck_Sehr_Schwehr.text = "Very Hard";


        //Trophäen
        Trophy1.text =  "Trophy: \n Get 5 Stars";
        Trophy2.text = "Trophy: \n Get 10 Stars";
        Trophy3.text = "Trophy: \n Get 15 Stars";
        Trophy4.text = "Trophy: \n Get 20 Stars";
        Trophy5.text = "Trophy: \n Get 25 Stars";
        Trophy6.text = "Trophy: \n Get 30 Stars";
        Trophy7.text = "Trophy: \n Get 50 Stars";
        Trophy8.text = "Trophy: \n Get 100 Stars";
        Trophy9.text = "Trophy: \n Get 150 Stars";

        //Erweiterungsbutton
        Erweiterungsbutton_Englisch.text = "Press this button to get to the additional tests:";

        //Erweiterungsmenü
        Button_Zusatztests.text = "Additional Questions";
        Button_Testarten.text = "Random Questions";


        //Tutorial
       Tutorial_Dreieck.text = "The 2 numbers which are next to each other should have the sum of the number outside of the triangle.";
       Tutorial_Primzahl.text = "A prime number is a number greater than 1 that has no positive divisors other than 1 and itself. Solve the next tasks by splitting the number into prime numbers.";
       Tutorial_Zahlenstrahl.text = "You can find the last number of the number row, if you can see which repeating order is occurring in the other numbers.";

        //Kaufen
        Kaufen_Button.text = "Buy ad removal";
        Restore_Button.text = "Restore Purchase";
        Shop_Zurueck.text = "Back";

        //Verlassen
        Verlassen_Oben.text = "Leave the app ?";
        Verlassen_Ja.text = "Yes";
        Verlassen_Nein.text = "No";


        //Willkommen
        Willkommen_Oben.text = "Welcome !";
        Willkommen_Unten.text = "Thank you for choosing our app.\n \n \nWe wish you a lot of success !";
        // The button text differs from the German "Weiter" here, while the result and check
        // screens use "Continue".
        Willkommen_Button.text = "Tap here";

        Willkommen_Smilie_D.SetActive(false);
        Willkommen_Smilie_E.SetActive(true);




    }



    /// <summary>
    /// Chooses the startup language from the device, then raises Sprache_Gewechselt once. Unity
    /// calls Start once before this object's first Update, so the labels are filled before they are
    /// first shown by this object's updates.
    /// </summary>
    void Start () {
        // ToString gives the SystemLanguage enum name. For example, a German device yields
        // "German" and picks Auf_Deutsch_Umstellen.
        switch (Application.systemLanguage.ToString() ) {
            case "German":
            Auf_Deutsch_Umstellen ();
                break;

            case "English":
            Auf_Englisch_Umstellen ();
                break;

            // Any system language other than German or English falls back to English, so "English"
            // and the default behave the same.
            default:
            Auf_Englisch_Umstellen ();
                break;

        }

	    // The event is raised only after the switch has finished, so handlers see the new
	    // Jetzt_Sprache and DB_Script values.
	    Sprache_Gewechselt();

    }

    /// <summary>
    /// Starts Ausklappen_Jetzt as a coroutine on this MonoBehaviour and returns at once. The slide
    /// then runs over the following frames.
    /// </summary>
    public void Ausklappen () {
        StartCoroutine(Ausklappen_Jetzt() ) ;
    }

    /// <summary>
    /// Input 1 selects German, and 2 or any other number selects English. For example, input 1 runs
    /// Auf_Deutsch_Umstellen, which stores code 2 on DB_Script. Afterwards it raises
    /// Sprache_Gewechselt and slides the choices back up.
    /// </summary>
    public void Sprache_wechseln  (int Sprache_Eingabe) {

    switch (Sprache_Eingabe ) {
            case 1:
                 Auf_Deutsch_Umstellen () ;
                break;

            case 2:
                 Auf_Englisch_Umstellen () ;
                break;

            default:
                 Auf_Englisch_Umstellen () ;
                break;

        }



	    // The event is raised after the switch and before the slide back, so handlers run while
	    // the choices are still open.
	    Sprache_Gewechselt();

        // The slide back starts only after the texts have changed, so the new language is visible
        // while the choices close.
        StartCoroutine(Ausklappen_Zurueck() ) ;

    }




    /// <summary>
    /// Blanks the badge, then runs 40 steps that each move every choice 10% of its remaining
    /// distance toward its target. Starting from -1.7, Sprache1 moves to -1.7 + 0.1 × (-68.3) =
    /// -8.53 after the first step. After 40 steps 0.9^40 ≈ 1.5% of the gap remains, about 1.0 unit
    /// for Sprache1 and 2.0 for Sprache2, and the final assignments close it.
    /// </summary>
    public IEnumerator Ausklappen_Jetzt () {
        Sprache_Jetzt.GetComponent<Image>().sprite = Nichts ;


            int i = 0;
            while ( i < 40) {
                // The Lerp factor is a fixed 0.1 per step rather than a value scaled by time, so
                // the curve depends on the step count and not on elapsed seconds. The x position
                // is kept, and z is forced to 0.
                Sprache1.transform.localPosition = new Vector3(Sprache1.transform.localPosition.x,Mathf.Lerp(Sprache1.transform.localPosition.y, -70f, 0.1f),0f);

                Sprache2.transform.localPosition = new Vector3(Sprache2.transform.localPosition.x,Mathf.Lerp(Sprache2.transform.localPosition.y, -140f, 0.1f),0f);

                // Each wait lasts at least one frame, so the 40 steps take at least 40 frames. At
                // 60 fps that is about 0.67 s, not 0.4 s.
                yield return new WaitForSeconds(0.01f);
                i += 1;
            }

         // This snaps each choice exactly onto its target after the loop. The two-argument Vector3
         // constructor sets z to 0, the same as inside the loop.
         Sprache1.transform.localPosition = new Vector3(Sprache1.transform.localPosition.x, -70f);
         Sprache2.transform.localPosition = new Vector3(Sprache2.transform.localPosition.x, -140f);

    }

    /// <summary>
    /// Uses the same 40-step, 10% easing as Ausklappen_Jetzt, but both choices head to -1.7. From
    /// -140 about 138.3 × 0.015 ≈ 2.0 units remain before the snap. It does not restore the badge,
    /// because the switch method that ran before it has already done so.
    /// </summary>
    public IEnumerator Ausklappen_Zurueck () {

            int i = 0;
            while ( i < 40) {
                Sprache1.transform.localPosition = new Vector3(Sprache1.transform.localPosition.x,Mathf.Lerp(Sprache1.transform.localPosition.y, -1.7f, 0.1f),0f);

                Sprache2.transform.localPosition = new Vector3(Sprache2.transform.localPosition.x,Mathf.Lerp(Sprache2.transform.localPosition.y, -1.7f, 0.1f),0f);

                yield return new WaitForSeconds(0.01f);
                i += 1;
            }

         // This snap leaves both choices at exactly -1.7, which is the start position the worked
         // numbers for Ausklappen_Jetzt assume.
         Sprache1.transform.localPosition = new Vector3(Sprache1.transform.localPosition.x, -1.7f);
         Sprache2.transform.localPosition = new Vector3(Sprache2.transform.localPosition.x, -1.7f);


    }



}
