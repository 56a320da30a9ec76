using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds an arithmetic triangle from three inner numbers. The player sees the three outer
/// numbers, each the sum of its two neighbouring inner numbers, and must type the inner ones. The
/// difficulty picks the range for Randomizer_3: 9, 19, 29 or 39, as in Zahlenreihen_Fragen.
/// </summary>
public class Dreieck_Fragen : Grundklasse.Fragen_Basis
{
    public InputField Eins_Input;
    public InputField Zwei_Input;
    public InputField Drei_Input;
    public Text Display;

    public Text Aussen_Eins;
    public Text Aussen_Zwei;
    public Text Aussen_Drei;

    public int Zahl1;
    public int Zahl2;
    public int Zahl3;
    public GameObject Dreieck_Tutorial;

    public void Dreieck_generieren(int Frage)
    {
        StartCoroutine(Frame_Abwarten());
        Eins_Input.text = string.Empty;
        Zwei_Input.text = string.Empty;
        Drei_Input.text = string.Empty;
        Display.text = string.Empty;
        Frage_Int = Frage + 2;

        int Maximal;
        switch (Schwierigkeitsgrad)
        {
            case 1:
                Maximal = 9;
                break;
            case 2:
                Maximal = 19;
                break;
            case 3:
                Maximal = 29;
                break;
            case 4:
                Maximal = 39;
                break;
            default:
                Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                Maximal = 9;
                break;
        }

        // Each inner number uses its own pair of seed factors, so the three are drawn apart.
        Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(Maximal, Frage_Int * 3, Thema_Int * 7, false);
        Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(Maximal, Frage_Int * 5, Thema_Int * 11, false);
        Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(Maximal, Frage_Int * 9, Thema_Int * 2, false);

        // Each outer number lies beside two inner ones and is their sum.
        Aussen_Eins.text = string.Empty + (Zahl1 + Zahl2);
        Aussen_Zwei.text = string.Empty + (Zahl2 + Zahl3);
        Aussen_Drei.text = string.Empty + (Zahl3 + Zahl1);

        Richtig_Text_Deutsch = "Lösung: \n" + Zahl1 + "   " + Zahl2 + "   " + Zahl3;
        Richtig_Text_Englisch = "Solution: \n" + Zahl1 + "   " + Zahl2 + "   " + Zahl3;
    }

    public bool Dreieck_Fragen_Richtig()
    {
        if (Eins_Input.text == string.Empty + Zahl1 && Zwei_Input.text == string.Empty + Zahl2 && Drei_Input.text == string.Empty + Zahl3)
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(Richtig_Text_Deutsch, Richtig_Text_Englisch);
            return true;
        }
        else
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;
        }
    }

    IEnumerator Frame_Abwarten()
    {
        yield return new WaitForEndOfFrame();

        // Shown once per install, and never in timed mode.
        if (!gameObject.GetComponent<G_Manager_Neu>().Zeit_Modus && PlayerPrefs.GetInt("Dreieck_Tutorial", 0) == 0)
        {
            Dreieck_Tutorial.SetActive(true);

            PlayerPrefs.SetInt("Dreieck_Tutorial", 1);
        }
    }
}
