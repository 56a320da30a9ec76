using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Year question. An answer is right when the year shown on the slider lies between Der_Text_4 and
/// Der_Text_5, both ends included.
/// </summary>
public class Jahres_Fragen : Grundklasse.Fragen_Basis
{
    public Rueckgabe rueckgabe; //klasse rückabe

    public Text Frage_text;
    public Text Slider_Antwort;
    public Slider Slider_Jahres_Fragen;

    void Start()
    {
        // The label follows the slider; Jahres_Fragen_Richtig reads the year from it.
        Slider_Jahres_Fragen.onValueChanged.AddListener(Wert => Slider_Antwort.text = string.Empty + (int)Wert);
    }

    public void Jahres_Fragen_Set(int thema, int frage) //funktion
    {
        // Resets the slider to 1900 for each new question.
        Slider_Jahres_Fragen.value = 1900; //setze slider wert auf 1900
        rueckgabe = Script_OBJ.GetComponent<DB_Script>().DB_Update(0, thema, frage); //klasse rueckgabe setzen im datascript und nehmen wo thema und frage zutreffen
        Frage_text.text = rueckgabe.Der_Text_1; //frage in description text setzten
    }

    public bool Jahres_Fragen_Richtig() //boolean 
    {
        int Zahl_Slider, Zahl_Antwort_1, Zahl_Antwort_2; //int werte

        // Reads the year from the label text, not from Slider_Jahres_Fragen.value.
        string Slider_Wert = Slider_Antwort.text; //string wert ist slider antwort text
        // \D removes every non-digit, so "1914 AD" becomes 1914 and "-500" becomes 500. Text with
        // no digits, or a number too big for int, fails TryParse and gives 0.
        string Wert1 = Regex.Replace(Slider_Wert, @"\D", string.Empty); //suchen in anführungszeichen und uneersetzen von ""
        Int32.TryParse(Wert1, out Zahl_Slider); //integer setzen auf wert in anführungszeichen

        string Antwort_Text_1 = rueckgabe.Der_Text_4; //string wert antwort ist rueckgabe
        string Wert2 = Regex.Replace(Antwort_Text_1, @"\D", string.Empty); //suchen in anführungszeichen und uneersetzen von ""
        Int32.TryParse(Wert2, out Zahl_Antwort_1); //integer setzen auf wert in anführungszeichen

        string Antwort_Text_2 = rueckgabe.Der_Text_5; //string wert antwort ist rueckgabe
        string Wert3 = Regex.Replace(Antwort_Text_2, @"\D", string.Empty); //suchen in anführungszeichen und uneersetzen von ""
        Int32.TryParse(Wert3, out Zahl_Antwort_2); //integer setzen auf wert in anführungszeichen

        // For example, the range 1914 to 1918 accepts both 1914 and 1918. If Der_Text_4 is larger
        // than Der_Text_5, no year matches.
        if (Zahl_Slider >= Zahl_Antwort_1 && Zahl_Slider <= Zahl_Antwort_2) //wenn zahl slider meh alls antwort 1 oder gleich antwort 1
        {//und wenn zahl slider kleiner als antwort 2 und gleich antwort 2
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6); //sageen dass man richtig liegt
            return true;
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();//sagen dass man falsch liegt
            return false;
        }
    }

    public void Geschummelt_Alt() //geschummelt
    {
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6); // im geschummelt manager das zurgeben
    }
}
