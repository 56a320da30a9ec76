using UnityEngine;

/// <summary>
/// Shows the stars of a finished round and keeps the tile's best result.
/// </summary>
public class Ergebnis_Script : MonoBehaviour
{
    public GameObject Script_OBJ;

    public void Ergebnis_darstellen(int Frage, int Falsche_Fragen, bool Zeit_Modus)
    {
        int Sterne;

        if (Zeit_Modus)
        {
            // A timed round has no fixed length, so the right answers count.
            int Richtige = Mathf.Max(Frage - 1 - Falsche_Fragen, 0);
            if (Richtige >= 15)
                Sterne = 3;
            else if (Richtige >= 8)
                Sterne = 2;
            else
                Sterne = 1;
        }
        else
        {
            // Mistake points of a round of 15 as a percentage, by the rule Alt_Sterne applies.
            float Prozent = Falsche_Fragen * 100f / 15;
            if (Prozent == 0)
                Sterne = 3;
            else if (Prozent <= 50)
                Sterne = 2;
            else
                Sterne = 1;
        }

        string Kachel_Name = Script_OBJ.GetComponent<Fragenkatalog_Kachel>().Kachel_Name;
        int Alte_Sterne = PlayerPrefs.GetInt("Sterne" + Kachel_Name, 0);
        if (Sterne > Alte_Sterne)
        {
            PlayerPrefs.SetInt("Sterne" + Kachel_Name, Sterne);
            PlayerPrefs.SetInt("Gesamt_Sterne", PlayerPrefs.GetInt("Gesamt_Sterne", 0) + Sterne - Alte_Sterne);
        }

        Script_OBJ.GetComponent<G_Manager_Neu>().Ergebnis_Text.text = string.Empty + Sterne;
        Script_OBJ.GetComponent<Level_Update>().Level_Geschafft();
        Script_OBJ.GetComponent<Fragenkatalog_Kachel>().Sterne_Updaten();
    }
}
