/*
 * After a language switch, sets DB_Script's language and redraws the database question on screen,
 * reusing its current topic and question number so the same question reappears in the new
 * language. Only the five database kinds are redrawn, and only when their screen is active;
 * generated exercises stay as they are.
 */
using UnityEngine;

/// <summary>
/// After a language switch, reads the database question on screen again from the new language's
/// database.
/// </summary>
public class Text_Refresh : MonoBehaviour
{
    public void Sprache_aendern_2(int Sprache)
    {
        DB_Script Datenbank = GetComponent<DB_Script>();
        Datenbank.Sprache = Sprache;
        // Topic and question number are read from DB_Script, so the redraw repeats the question
        // already shown.
        int thema = Datenbank.Thema_Jetzt, frage = Datenbank.Frage_Jetzt;

        switch (GetComponent<G_Manager_Neu>().Jetzt_Fragen_Art)
        {
            case Fragen_Art.Normale_Fragen:
                // The active check keeps a hidden screen hidden; the other question kinds follow
                // the same pattern.
                if (GetComponent<Normale_Fragen>().Aufgaben_Screen.activeSelf)
                    GetComponent<Normale_Fragen>().Normale_Fragen_Set(thema, frage);
                break;
            case Fragen_Art.Jahres_Fragen:
                if (GetComponent<Jahres_Fragen>().Aufgaben_Screen.activeSelf)
                    GetComponent<Jahres_Fragen>().Jahres_Fragen_Set(thema, frage);
                break;
            case Fragen_Art.Logik_Fragen:
                if (GetComponent<Logik_Fragen>().Aufgaben_Screen.activeSelf)
                    GetComponent<Logik_Fragen>().Logik_Fragen_Set(thema, frage);
                break;
            case Fragen_Art.Text_Fragen:
                if (GetComponent<Text_Fragen>().Aufgaben_Screen.activeSelf)
                    GetComponent<Text_Fragen>().Text_Fragen_Set(thema, frage);
                break;
            case Fragen_Art.Mathe_Fragen:
                if (GetComponent<Mathe_Fragen>().Aufgaben_Screen.activeSelf)
                    GetComponent<Mathe_Fragen>().Mathe_Fragen_Set(thema, frage);
                break;
        }
    }
}
