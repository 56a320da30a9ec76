using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Free-text question. The answer counts as right if it exactly matches any of Der_Text_2 to
/// Der_Text_5.
/// </summary>
public class Text_Fragen : Grundklasse.Fragen_Basis
{
    public Rueckgabe rueckgabe;

    public Text Frage_text_Text;
    public Text Antwort_4_Text;
    public InputField Text_F_1;

    public void Text_Fragen_Set(int thema, int frage)
    {
        Antwort_4_Text.text = string.Empty;
        Text_F_1.text = string.Empty;//antwort texte verschwinden

        rueckgabe = Script_OBJ.GetComponent<DB_Script>().DB_Update(0, thema, frage);//thema und frage
        Frage_text_Text.text = rueckgabe.Der_Text_1;//description text ist frage
    }

    public bool Text_Fragen_Richtig()
    {
        // The match is exact and case-sensitive. It reads Antwort_4_Text, not Text_F_1.text.
        if (Antwort_4_Text.text == rueckgabe.Der_Text_5 || Antwort_4_Text.text == rueckgabe.Der_Text_4 || Antwort_4_Text.text == rueckgabe.Der_Text_3 || Antwort_4_Text.text == rueckgabe.Der_Text_2)
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);//wenn antwort gleich das was in der db steht
            return true; // dann macht er den richtigtext
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;// wenn falsch macht er den falschtext
        }
    }

    public void Geschummelt_Alt()
    {
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);
    }//geschummelt
}
