/*
 * Presents a four-choice question from DB_Script with one toggle per answer and checks the chosen
 * toggle against the answer number stored in the row.
 */
using UnityEngine;
using UnityEngine.UI;

public class Normale_Fragen : Grundklasse.Fragen_Basis
{//erstellt fragen und überprüffung ob richtig oder falsch
    public Rueckgabe rueckgabe;

    public Text Frage_text;
    public Text Antwort_1;
    public Text Antwort_2;
    public Text Antwort_3;
    public Text Antwort_4;

    public Toggle Toggle1;
    public Toggle Toggle2;
    public Toggle Toggle3;
    public Toggle Toggle4;

    public void Normale_Fragen_Set(int thema, int frage)//erstellung
    {
        // Toggles are cleared before loading, so a choice from the previous question does not
        // carry over.
        Toggle1.isOn = false;
        Toggle2.isOn = false;
        Toggle3.isOn = false;
        Toggle4.isOn = false;//alle toggle auf false
        rueckgabe = Script_OBJ.GetComponent<DB_Script>().DB_Update(0, thema, frage);//daten entnehmen
        Frage_text.text = rueckgabe.Der_Text_1;
        Antwort_1.text = rueckgabe.Der_Text_2;
        Antwort_2.text = rueckgabe.Der_Text_3;
        Antwort_3.text = rueckgabe.Der_Text_4;
        Antwort_4.text = rueckgabe.Der_Text_5;
    }

    public bool Normale_Fragen_Richtig()//boolean richtig oder falsch
    {
        // Toggles are read in order 1 to 4 and each later one overwrites Gewaehlt, so with several
        // on the highest wins (Toggle2 and Toggle4 give 4); none on leaves 0.
        int Gewaehlt = 0;//int = 0
        if (Toggle1.isOn)
        {
            Gewaehlt = 1;
        }
        if (Toggle2.isOn)
        {
            Gewaehlt = 2;
        }
        if (Toggle3.isOn)
        {
            Gewaehlt = 3;
        }
        if (Toggle4.isOn)
        {
            Gewaehlt = 4;
        }//überprüfung der antworten

        // Antwort_A_1 holds the number of the right answer; on a match G_Manager_Neu.Richtig gets
        // Der_Text_6 for both its arguments.
        if (Gewaehlt == rueckgabe.Antwort_A_1)
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);
            return true;
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;
        }//richtig oder falsch
    }

    public void Geschummelt_Alt()
    {
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);
    }//geschummelt
}
