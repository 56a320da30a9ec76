/*
 * Builds a number-series puzzle from seeded values and checks the typed next number.
 * Zahlenreihe_generieren picks the value range from Schwierigkeitsgrad, has Einfach, Mittel,
 * Schwehr or Sehr_Schwehr fill Start_int and Zahl1 to Zahl3 through Randomizer_3, then applies
 * three steps twice to show six terms and stores the seventh in Richtig. The check and
 * Geschummelt_Zahlenreihe only read Richtig, so generation must run before either.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Zahlenreihen_Fragen : Grundklasse.Fragen_Basis
{
    public InputField Ergebniss_Input;
    public Text Display;

    /// <summary>
    /// Expected answer, the term after the six shown; set by Zahlenreihe_generieren and compared as
    /// text.
    /// </summary>
    public int Richtig;
    public Text Frage_Text;
    /// <summary>
    /// Step sizes of the repeating pattern; they keep their last values until the next generation.
    /// </summary>
    public int Zahl1;
    public int Zahl2;
    public int Zahl3;
    public GameObject Zahlenreihen_Tutorial;//feld

    public void Zahlenreihe_generieren(int Frage) //Funktion
    {
        // The coroutine continues only at the end of this frame, so the tutorial check happens
        // after the rest of this method has run.
        StartCoroutine(Frame_Abwarten());//Corutine starten 
        Ergebniss_Input.text = string.Empty; //text inputfild auf ""
        Display.text = string.Empty;//display text auf ""
        // Frage_Int is the question number plus 2, e.g. Frage 3 gives 5; it scales every seed
        // below and picks the sign pattern.
        Frage_Int = Frage + 2;//Frage int mit frage machen

        //Switch
        switch (Schwierigkeitsgrad)
        {
            //Fall 1
            case 1:
                //Funktion Einfach
                Einfach();
                break;
            //Fall 2
            case 2:
                //Funktion Mittel
                Mittel();
                break;
            //Fall 3
            case 3:
                //Funktion Schwehr
                Schwehr();
                break;
                //Fall 4
            case 4:
                //Funktion Sher schwehr
                Sehr_Schwehr();
                break;
            //andere Fälle
            default:
                //Massage in debuglog 
                Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                //Funktion Einfach
                Einfach();
                //fall zu ende
                break;
        }

        // A, B, C, D, G are shown after Start_int; H is not shown and becomes the answer.
        int A, B, C, D, G, H;

        // When istGerade(Frage_Int * 3) holds, the pattern is +Zahl1, -Zahl2, +Zahl3 twice, e.g.
        // Start_int 5, Zahl1 3, Zahl2 2, Zahl3 4 give 8, 6, 10, 13, 11 and answer 15.
        if (istGerade((Frage_Int * 3)))
        {
            Debug.Log("Gerade");
            //addition subtraktion addition
            A = Start_int + Zahl1;
            B = A - Zahl2;
            C = B + Zahl3;
            D = C + Zahl1;
            G = D - Zahl2;
            H = G + Zahl3;
        }
        else
        {
            // This pattern flips every sign, so the same values give 2, 4, 0, -3, -1 and answer
            // -5; terms and answer can be negative.
            Debug.Log("Ungerade");
            //subtraktion addition subtrafktion
            A = Start_int - Zahl1;
            B = A + Zahl2;
            C = B - Zahl3;
            D = C - Zahl1;
            G = D + Zahl2;
            H = G - Zahl3;
        }

        Richtig = H;
     
        // Start_int and A to G joined by three spaces with one trailing space, e.g. "5   8   6
        // 10   13   11 ".
        Frage_Text.text = Start_int + "   " + A + "   " + B + "   " + C + "   " + D + "   " + G + " ";
        Debug.Log(Richtig);
    }

    /// <summary>
    /// Einfach, Mittel, Schwehr and Sehr_Schwehr differ only in the first Randomizer_3 argument: 9,
    /// 19, 29 and 39 for Schwierigkeitsgrad 1 to 4; any other level logs a message and uses
    /// Einfach.
    /// </summary>
    void Einfach()
    {
        if (istGerade(Frage_Int) == true)
        {
            // Each value uses its own multiplier pair on Frage_Int and Thema_Int: Start_int 10 and
            // 13, Zahl1 3 and 4, Zahl2 5 and 9, Zahl3 7 and 3.
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
        }
        else
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
        }
    }

    void Mittel()
    {
        if (istGerade(Frage_Int) == true)
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 7, Thema_Int * 3, false);
        }
        else
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(19, Frage_Int * 7, Thema_Int * 3, false);
        }
    }

    void Schwehr()
    {
        if (istGerade(Frage_Int) == true)
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 7, Thema_Int * 3, false);
        }
        else
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(29, Frage_Int * 7, Thema_Int * 3, false);
        }
    }

    void Sehr_Schwehr()
    {
        if (istGerade(Frage_Int) == true)
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 7, Thema_Int * 3, false);
        }
        else
        {
            Start_int = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 10, Thema_Int * 13, false);
            Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 3, Thema_Int * 4, false);
            Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 5, Thema_Int * 9, false);
            Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(39, Frage_Int * 7, Thema_Int * 3, false);
        }
    }

    public bool Zahlenreihen_Fragen_Richtig() // bool für richtig/falsch
    {
        // The input must equal the decimal text of Richtig exactly: "15" matches, " 15" or "015"
        // do not, and a negative answer needs its minus sign.
        if (Ergebniss_Input.text == string.Empty + Richtig)
        {
            // Both arguments carry the same number, labelled "Lösung: " and "Solution: ".
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig("Lösung: " + Richtig, "Solution: " + Richtig);
            return true;
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;
        }
    }

    public void Geschummelt_Zahlenreihe() //falsch
    {
        // Passes Geschummelt_Text the same pair of labelled solution texts that a correct answer
        // passes to Richtig.
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text("Lösung: " + Richtig, "Solution: " + Richtig);
    }

    private IEnumerator Frame_Abwarten()
    {
        yield return new WaitForEndOfFrame(); // wartet bis alles geladen is
        // The tutorial shows only when the G_Manager_Neu on this component's own GameObject has
        // Zeit_Modus false and the PlayerPrefs key is 0, its default when unset; writing 1 keeps
        // it from showing again.
        if (gameObject.GetComponent<G_Manager_Neu>().Zeit_Modus == false && PlayerPrefs.GetInt("Zahlenreihen_Tutorial", 0) == 0 )
        {
            Zahlenreihen_Tutorial.SetActive(true);
            PlayerPrefs.SetInt("Zahlenreihen_Tutorial", 1);
        }
    }
}
