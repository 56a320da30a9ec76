/*
 * Builds a rule-of-three word problem from seeded random numbers and checks the typed answer
 * against it. Dreisatz_generieren clears the input and display fields, derives a seed index and
 * picks a difficulty method from Schwierigkeitsgrad. Each difficulty method sets the numbers and
 * passes them to Berechnung, which fixes the answer in Richtig and writes the question and
 * solution texts for the scene selected by Frage_Abwechslung. Dreisatz_Fragen_Richtig then
 * compares the input with Richtig and reports to G_Manager_Neu, so generation has to run before
 * checking.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dreisatz_Fragen : Grundklasse.Fragen_Basis
{
    public InputField Ergebniss_Input;
    public Text Display;
    /// <summary>
    /// Expected answer, (Zahl2 / Zahl1) * Zahl3 as computed in Berechnung; it is compared with the
    /// input as text, not as a number.
    /// </summary>
    public float Richtig;

    public Text Frage_Text;
    public Text Frage_1;
    public Text Frage_2;
    public Text Frage_3;

    /// <summary>
    /// Zahl1 is set to 100 by each difficulty method, while Zahl2 and Zahl3 come from the seeded
    /// randomizer.
    /// </summary>
    public float Zahl1;
    public float Zahl2;
    public float Zahl3;
    public float Zahl4;

    public void Dreisatz_generieren(int Frage)
    {
        Ergebniss_Input.text = string.Empty;
        Display.text = string.Empty;

        // Frage_Int multiplies the seeds in the difficulty methods, so each question number gives
        // its own repeatable values; for Frage 0 the factor is 2 rather than 0.
        Frage_Int = Frage + 2;

        switch (Schwierigkeitsgrad)
        {
            case 1:
                Einfach();
                break;
            case 2:
                Mittel();
                break;
            case 3:
                Schwehr();
                break;
            case 4:
                Sehr_Schwehr();
                break;
            // Any value other than 1 to 4 is logged and falls back to the easy number ranges.
            default:
                Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                Einfach();
                break;
        }

        Debug.Log(Richtig);
    }
    /// <summary>
    /// The parameters shadow the fields of the same names, so the adjusted Zahl3 reaches Richtig
    /// and the texts, while the Zahl3 field keeps the generated value.
    /// </summary>
    void Berechnung(float Zahl1, float Zahl2, float Zahl3)
    {
        // Raises Zahl3 by one until keinKomma accepts the product. The ratio is always taken
        // against Zahl1 = 100 from the callers.
        while (!keinKomma((Zahl2 / Zahl1) * Zahl3))
        {
            Zahl3++;
        }
        // Keeps the asked amount different from the given one, for example a Zahl3 of 100 becomes
        // 300.
        if (Zahl1 == Zahl3)
            Zahl3 = Zahl3 + 200;
        Richtig = (Zahl2 / Zahl1) * Zahl3;
        // Frage_Abwechslung picks one of five scenes; for any value outside 1 to 5 no text is
        // written, and Richtig is still set.
        switch (Frage_Abwechslung)
        {
            case 1:
                // German selects the German text; every other language selects English.
                if (Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache == Sprache.Deutsch)
                {
                    Frage_Text.text = "Ein Pkw braucht um " + Zahl1 + " km zu fahren " + Zahl2 + " Liter Benzin, wieviel Liter braucht der Pkw für " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " Liter";
                    Frage_3.text = Zahl3 + " km = ";
                }
                else
                {
                    Frage_Text.text = "A car needs to drive " + Zahl1 + " km. For this distance it needs " + Zahl2 + " L fuel. How much L does it needs for " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " L";
                    Frage_3.text = Zahl3 + " km = ";
                }
                // Both solution strings are built regardless of the language and passed together
                // to G_Manager_Neu.Richtig once the answer is correct.
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;
            case 2:
                if (Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache == Sprache.Deutsch)
                {
                    Frage_Text.text = "Für " + Zahl1 + " Quadratmeter Garten nimmt ein Gärtner " + Zahl2 + " Euro , wieviel Euro nimmt der Gärtner für " + Zahl3 + " qm Garten ?";
                    Frage_1.text = Zahl1 + " qm = ";
                    Frage_2.text = Zahl2 + " Euro";
                    Frage_3.text = Zahl3 + " qm = ";
                }
                else
                {
                    Frage_Text.text = "A gardener gets " + Zahl2 + " Euro for " + Zahl1 + " square meter garden, how much money does he get for " + Zahl3 + " square meter garden ?";
                    Frage_1.text = Zahl1 + " sqm = ";
                    Frage_2.text = Zahl2 + " Euro";
                    Frage_3.text = Zahl3 + " sqm = ";
                }
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;
            case 3:
                if (Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache == Sprache.Deutsch)
                {
                    Frage_Text.text = "Ein Mann braucht um " + Zahl1 + " km zu laufen " + Zahl2 + " Minuten, wieviel Minuten braucht der Mann für " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " Minuten";
                    Frage_3.text = Zahl3 + " km = ";
                }
                else
                {
                    Frage_Text.text = "A men needs" + Zahl2 + " minutes to run " + Zahl1 + " km, how much minutes does he needs for " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " minutes";
                    Frage_3.text = Zahl3 + " km = ";
                }
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;
            case 4:
                if (Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache == Sprache.Deutsch)
                {
                    Frage_Text.text = "Ein Bäcker braucht um " + Zahl1 + " Torten zu backen " + Zahl2 + " Gramm einer Zutat, wieviel Gramm braucht der Bäcker für " + Zahl3 + " Torten ?";
                    Frage_1.text = Zahl1 + " Torten = ";
                    Frage_2.text = Zahl2 + " Gramm";
                    Frage_3.text = Zahl3 + " Torten = ";
                }
                else
                {
                    Frage_Text.text = "A baker needs " + Zahl2 + " gram to bake " + Zahl1 + "cakes, how much gram does he need to bake " + Zahl3 + " cakes ?";
                    Frage_1.text = Zahl1 + " cakes = ";
                    Frage_2.text = Zahl2 + " gram";
                    Frage_3.text = Zahl3 + " cakes = ";
                }
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;
            case 5:
                if (Script_OBJ.GetComponent<G_Manager_Neu>().Jetzt_Sprache == Sprache.Deutsch)
                {
                    Frage_Text.text = "Ein Zug braucht um " + Zahl1 + " km zu fahren " + Zahl2 + " Liter Diesel, wieviel Liter braucht der Zug für " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " Liter";
                    Frage_3.text = Zahl3 + " km = ";
                }
                else
                {
                    Frage_Text.text = "A train needs " + Zahl2 + " L fuel to drive " + Zahl1 + " km, how much L fuel does he need for " + Zahl3 + " km ?";
                    Frage_1.text = Zahl1 + " km = ";
                    Frage_2.text = Zahl2 + " L";
                    Frage_3.text = Zahl3 + " km = ";
                }
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " / " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;
        }
    }
    void Einfach()
    {
        Zahl1 = 100;
		// Randomizer_3 without mitNull returns 1 to 19 here, so Zahl3 becomes a multiple of 60
		// between 60 and 1140. For example, Zahl2 = 7 and a draw of 3 give Zahl3 = 180 and (7 /
		// 100) * 180, about 12.6, before any keinKomma adjustment.
		Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(20, Frage_Int * 53, Thema_Int * 97);
		Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(20, Frage_Int * 73, Thema_Int * 35);
        Zahl3 = Zahl3 * 60;
        Berechnung(Zahl1, Zahl2, Zahl3);
    }
    void Mittel()
    {
        Zahl1 = 100;
        // Higher levels widen the range and the multiplier: here Zahl2 is 1 to 29 and Zahl3 is 80
        // to 2320.
        Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(30, Frage_Int * 48, Thema_Int * 21);
		Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(30, Frage_Int * 91, Thema_Int * 34);
        Zahl3 = Zahl3 * 80;
        Berechnung(Zahl1, Zahl2, Zahl3);
    }
    void Schwehr()
    {
        Zahl1 = 100;
        // Zahl2 is 1 to 39 here, and Zahl3 is a multiple of 100 up to 3900.
        Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(40, Frage_Int * 82, Thema_Int * 73);
		Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(40, Frage_Int * 66, Thema_Int * 15);
        Zahl3 = Zahl3 * 100;
        Berechnung(Zahl1, Zahl2, Zahl3);
    }
    void Sehr_Schwehr()
    {
        Zahl1 = 100;
        // Zahl2 is 1 to 49 here, and Zahl3 is a multiple of 120 up to 5880.
        Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(50, Frage_Int * 72, Thema_Int * 19);
        Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(50, Frage_Int * 47, Thema_Int * 99);
        Zahl3 = Zahl3 * 120;
        Berechnung(Zahl1, Zahl2, Zahl3);
    }
    public bool Dreisatz_Fragen_Richtig()
    {
        // The input must match the default string form of the float exactly, so "12" matches 12
        // but "12.0" does not.
        if (Ergebniss_Input.text == string.Empty + Richtig)
        {
            // A correct answer advances the scene, counting 1 to 5 and wrapping from 5 back to 1.
            if (Frage_Abwechslung < 5)
            {
                Frage_Abwechslung++;
            }
            else
            {
                Frage_Abwechslung = 1;
            }
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(Richtig_Text_Deutsch, Richtig_Text_Englisch);
            return true;
        }
        else
        {
            // A wrong answer leaves Frage_Abwechslung unchanged, so the next question stays on the
            // same scene.
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;
        }
    }
}
