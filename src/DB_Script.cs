using System.Linq;
using UnityEngine;

/// <summary>
/// Reads one question row from the SQLite file for the chosen language and copies its columns into
/// a Rueckgabe.
/// </summary>
public class DB_Script : MonoBehaviour //spieler datenbank
{
    /// <summary>
    /// 1 means English, 2 means German, and any other value falls back to English.
    /// </summary>
    public int Sprache =  1;// int für welche db genommen wird

    /// <summary>
    /// Topic and number of the last DB_Update, so Text_Refresh can read that question again.
    /// </summary>
    public int Thema_Jetzt, Frage_Jetzt;

    /// <summary>
    /// land is matched against the Person.Sprache column. Every caller shown passes 0, so the
    /// language comes only from which file is opened.
    /// </summary>
    public Rueckgabe DB_Update(int land, int thema, int frage)//update der datenbank wird immer von den anderen scripten aufgerufen
    {
        Rueckgabe rueckgabe;
        Thema_Jetzt = thema;
        Frage_Jetzt = frage;
        rueckgabe = new Rueckgabe(); //cleass transfer um die daten sicher an den grund der aufruffunktion weiterzugeben

        DataService ds; // funktion datenservice wird zu variable ds hier muss als parameter nur der name der datenbank mitgegeben werden beid i18n

        switch (Sprache)// je nach parameter wird eine andere datenbank genommen
        {
            case 1: ds = new DataService("existing2_Englisch.db");
                break;
            case 2: ds = new DataService("existing3_Deutsch.db");
                break;
            default: ds = new DataService("existing2_Englisch.db");
                break;
        }
        // All rows are fetched, and filtering happens afterwards in memory.
        var Personen = ds.GetPersons(); // datenservice geben an eine variable datenbankname wird dann gelinqt

        //nun wird mithilfe von linq von zeile person gesprochen weil dies das vorhandene table ist in der datenbank person is wo wir die inhalte angreifen wollen

        var Frage_Arten = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Frage_Art);
        //in wo land thema frage angfegeben werden wird die spalte genommen die vorher genannt wurde ins rueckgabe schreiben wird mit dem aufrufenden script gemacht
        foreach (var Entry in Frage_Arten)
        {
             // If several rows match, the last one wins for each field. If none match, the new
             // Rueckgabe keeps its initial values.
             rueckgabe.Fragen_A_1 = Entry;
        }

        // Each column runs the same Where filter again, so all eight fields come from the same set
        // of matching rows.
        var Frage_Antworten = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Frage_Antwort);
        foreach (var Entry in Frage_Antworten)
        {
             rueckgabe.Antwort_A_1 = Entry;
        }
        var Texte_1 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_1);
        foreach (var Entry in Texte_1)
        {
            rueckgabe.Der_Text_1 = Entry;
        }
        var Texte_2 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_2);
        foreach (var Entry in Texte_2)
        {
            rueckgabe.Der_Text_2 = Entry;
        }
        var Texte_3 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_3);
        foreach (var Entry in Texte_3)
        {
            rueckgabe.Der_Text_3 = Entry;
        }
        var Texte_4 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_4);
        foreach (var Entry in Texte_4)
        {
            rueckgabe.Der_Text_4 = Entry;
        }
        var Texte_5 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_5);
        foreach (var Entry in Texte_5)
        {
            rueckgabe.Der_Text_5 = Entry;
        }
        var Texte_6 = Personen.Where(Person => Person.Sprache == land && Person.Thema == thema && Person.Frage == frage).Select(Person => Person.Der_Text_6);
        foreach (var Entry in Texte_6)
        {
            rueckgabe.Der_Text_6 = Entry;
        }

        // A new object is returned on every call, so a Rueckgabe a caller already holds is never
        // changed.
        return rueckgabe;
    }
}
