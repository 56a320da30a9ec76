using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picture logic question. Antwort_A_1 picks one of four sprites, and the typed answer is compared
/// with Der_Text_5.
/// </summary>
public class Logik_Fragen : Grundklasse.Fragen_Basis
{
    public Rueckgabe rueckgabe; //wird auch in der jahres klasse geschrieben

    public Sprite Logik1; //sprite
    public Sprite Logik2; //sprite
    public Sprite Logik3; //sprite
    public Sprite Logik4; //sprite
    public Image Logik_Image;//image
    public Text Frage_text_Logik;
    public Text Antwort_4_Logik;


    public void Logik_Fragen_Set(int thema, int frage)
    {
        // Clears the last answer so it doesn't carry over into the new question.
        Antwort_4_Logik.text = string.Empty; // antwort ist leer
        rueckgabe = Script_OBJ.GetComponent<DB_Script>().DB_Update(0, thema, frage); //thema und frage auslesen
        //switch 
        switch (rueckgabe.Antwort_A_1)
        {
            // A value outside 1 to 4 leaves whatever sprite the image already had.
            case 1 : Logik_Image.sprite = Logik1; // wenn 1 dann logik 1
                break;
            case 2: Logik_Image.sprite = Logik2; // wenn 2 dann logik 2
                break;
            case 3: Logik_Image.sprite = Logik3; // wenn 3 dann logik 3
                break;
            case 4: Logik_Image.sprite = Logik4; // wenn 4 dann logik 4
                break;
        }
        Frage_text_Logik.text = rueckgabe.Der_Text_1;//description text ist frage in DB
    }
     
    public bool Logik_Fragen_Richtig()
    {
        // The match is exact and case-sensitive, so extra spaces make the answer wrong.
        if (Antwort_4_Logik.text == rueckgabe.Der_Text_5)//antwort in text mit antwort in der db verglichen
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6); //richtigtext wird angezeigt
            return true;
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();//falschtext wird angezeigt
            return false;
        }
    }
     
    public void Geschummelt_Alt()//wenn man schumelt
    {
        Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(rueckgabe.Der_Text_6, rueckgabe.Der_Text_6);// komentar wird in geschummelt Manager geschrieben
    }
}
