/*
 * Shows a math question fetched through DB_Script and checks the typed result against the stored
 * answer. Mathe_Fragen_Set loads the row into rueckgabe, fills three alternative panels with the
 * same question and operand texts, and lets Antwort_A_1 decide which one panel stays visible.
 * Mathe_Fragen_Richtig and Geschummelt_Alt read that same rueckgabe, so Set has to run first for
 * each question.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mathe_Fragen : Grundklasse.Fragen_Basis
{
    /// <summary>
    /// Row of the current question, replaced on each Set call and read by the check and by
    /// Geschummelt_Alt.
    /// </summary>
    public Rueckgabe rueckgabe;//klasse

    public GameObject Mathe_Vorne;
    public GameObject Mathe_Mitte;
    public GameObject Mathe_Hinten;
    public Text Frage_text_Mathe;
    public Text Antwort_1_Mathe_Vorne;
    public Text Antwort_2_Mathe_Vorne;
    public Text Antwort_1_Mathe_Mitte;
    public Text Antwort_2_Mathe_Mitte;
    public Text Antwort_1_Mathe_Hinten;
    public Text Antwort_2_Mathe_Hinten;
    public Text Antwort_4_Mathe_Vorne;
    public Text Antwort_4_Mathe_Mitte;
    public Text Antwort_4_Mathe_Hinten;
    public InputField Mathe_F_1;
    public InputField Mathe_F_2;
    public InputField Mathe_F_3;

    public void Mathe_Fragen_Set(int thema, int frage)//öffentlich
    {
        rueckgabe = Script_OBJ.GetComponent<DB_Script>().DB_Update(0, thema, frage);
        // All three panels are switched on and their answer fields and inputs cleared first; the
        // switch below then turns off the panels this question does not use.
        Mathe_Vorne.SetActive(true);
        Mathe_Mitte.SetActive(true);
        Mathe_Hinten.SetActive(true); //alle görößen auf ""
        Antwort_4_Mathe_Vorne.text = string.Empty;
        Antwort_4_Mathe_Mitte.text = string.Empty;
        Antwort_4_Mathe_Hinten.text = string.Empty;
        Mathe_F_1.text = string.Empty;
        Mathe_F_2.text = string.Empty;
        Mathe_F_3.text = string.Empty;

        Frage_text_Mathe.text = rueckgabe.Der_Text_1;//frage 1
        // Each panel gets the same two operand texts, Der_Text_2 and Der_Text_3, so whichever
        // panel stays visible shows the same numbers.
        Antwort_1_Mathe_Vorne.text = rueckgabe.Der_Text_2;//antwort
        Antwort_2_Mathe_Vorne.text = rueckgabe.Der_Text_3;//antwort
        Antwort_1_Mathe_Mitte.text = rueckgabe.Der_Text_2;//antwort
        Antwort_2_Mathe_Mitte.text = rueckgabe.Der_Text_3;//antwort
        Antwort_1_Mathe_Hinten.text = rueckgabe.Der_Text_2;//antwort
        Antwort_2_Mathe_Hinten.text = rueckgabe.Der_Text_3;//antwort

        // Antwort_A_1 picks the layout: 1 keeps only Mathe_Vorne, 2 only Mathe_Mitte, 3 only
        // Mathe_Hinten, and any other value hides all three.
        switch (rueckgabe.Antwort_A_1)
        {
            case 1:
                Mathe_Vorne.SetActive(true);
                Mathe_Mitte.SetActive(false);
                Mathe_Hinten.SetActive(false);
                break;
            case 2:
                Mathe_Vorne.SetActive(false);
                Mathe_Mitte.SetActive(true);
                Mathe_Hinten.SetActive(false);
                break;
            case 3:
                Mathe_Vorne.SetActive(false);
                Mathe_Mitte.SetActive(false);
                Mathe_Hinten.SetActive(true);
                break;
            default:
                Mathe_Vorne.SetActive(false);
                Mathe_Mitte.SetActive(false);
                Mathe_Hinten.SetActive(false);
                break;
        }

    }

    public bool Mathe_Fragen_Richtig()//boolean antwort richtig oder falsch
    {
        // A panel counts only while it is active and its Antwort_4 text equals Der_Text_5 exactly;
        // the non-short-circuit | evaluates all three. With one panel left active by Set, only
        // that panel's text decides, e.g. Antwort_A_1 = 2 means only Antwort_4_Mathe_Mitte is
        // compared.
        if ((Mathe_Vorne.activeSelf == true && Antwort_4_Mathe_Vorne.text == rueckgabe.Der_Text_5) |
            (Mathe_Mitte.activeSelf == true   && Antwort_4_Mathe_Mitte.text == rueckgabe.Der_Text_5) |
            (Mathe_Hinten.activeSelf == true  && Antwort_4_Mathe_Hinten.text == rueckgabe.Der_Text_5))
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);//richtig
            return true;
        }
        else
        { 
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();//falsch
            return false;
        }
    }

    public void Geschummelt_Alt()
    {
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);//öffentlich geschummelt
    }
}
