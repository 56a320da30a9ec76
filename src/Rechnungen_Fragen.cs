/*
 * Builds arithmetic questions for a UI and checks the typed answer against them.
 * Rechnungen_generieren clears the input and display fields, then picks one of four level methods
 * by Schwierigkeitsgrad. Each level method picks a formula by Frage_Abwechslung and draws its
 * operands from Randomizer_3 on the Generische_Hash_Sammlung component of Script_OBJ. It stores
 * the expected result in Richtig, along with the question text and German and English solution
 * texts. Rechnungen_Fragen_Richtig must run afterwards: it compares the input with Richtig,
 * reports to G_Manager_Neu on the same object, and on success advances Frage_Abwechslung so the
 * next generated question uses the next formula.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one question at a time: the operands, Richtig and the texts are overwritten by each
/// Rechnungen_generieren call and read back by Rechnungen_Fragen_Richtig.
/// </summary>
public class Rechnungen_Fragen : Grundklasse.Fragen_Basis
{
    /// <summary>
    /// Answer field: emptied for each new question and compared as text with Richtig when checking.
    /// </summary>
    public InputField Ergebniss_Input;
    /// <summary>
    /// Only ever emptied here, at the start of Rechnungen_generieren.
    /// </summary>
    public Text Display;
    /// <summary>
    /// Expected result of the current question, set by whichever formula case ran; it is a float,
    /// so the check compares the input against its default string form.
    /// </summary>
    public float Richtig;
    /// <summary>
    /// Receives the question with a trailing " ="; operands usually appear with Zahl2 first, then
    /// Zahl1, not in the numeric order of their names.
    /// </summary>
    public Text Frage_Text;
    /// <summary>
    /// Operands of the current question, kept as fields so the formula, question text and solution
    /// texts all read the same values.
    /// </summary>
    public float Zahl1;
    public float Zahl2;
    public float Zahl3;
    /// <summary>
    /// Only the Mittel, Schwehr and Sehr_Schwehr formulas set Zahl4; Einfach leaves whatever value
    /// the last of those wrote.
    /// </summary>
    public float Zahl4;



    /// <summary>
    /// Prepares a new question numbered Frage; Richtig and the texts are only valid once this
    /// returns, and Rechnungen_Fragen_Richtig relies on them.
    /// </summary>
    public void Rechnungen_generieren(int Frage)
    { 
        // Cleared first so the previous answer and Display text do not carry over into the new
        // question.
        Ergebniss_Input.text = string.Empty;
        Display.text = string.Empty;
             // Frage_Int scales the second argument of every Randomizer_3 call; for Frage = 0 it
             // becomes 2, so those arguments are 6, 10, 14 and 20 rather than all 0.
             Frage_Int = Frage+2;

        // Levels 1 to 4 map to Einfach, Mittel, Schwehr and Sehr_Schwehr in that order.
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

            // Any other level value, including an unset 0, is logged and then treated as level 1,
            // so a question is still generated.
            default:
                  Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                  Einfach();
                break;

        }

        // Logs the expected answer after the level method has set it.
        Debug.Log(Richtig);

    }

    /// <summary>
    /// Level 1: three operands per formula, with Zahl4 left untouched.
    /// </summary>
    private  void Einfach()
    {
        // Frage_Abwechslung 1 to 5 picks the formula, here and in the other level methods; any
        // other value matches no case, so Richtig, the operands and all texts keep their previous
        // values.
        switch (Frage_Abwechslung)
        {

            case 1:

                // The three calls share the arguments 9 and false and differ only in their
                // Frage_Int and Thema_Int multipliers (3 and 4, 5 and 9, 7 and 3), which gives
                // each operand its own input.
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);

                // Example: Zahl1 = 3, Zahl2 = 4, Zahl3 = 5 gives (4 * 3) + 5 = 17 and the question
                // text "(4 * 3) + 5 =".
                Richtig = ((Zahl2 * Zahl1) + Zahl3);
                Frage_Text.text = "(" + Zahl2 + " * " + Zahl1 + ") + " + Zahl3 + " =";

                // The solution texts are stored on the base class and only handed on by
                // Rechnungen_Fragen_Richtig, after a correct answer.
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " * " + Zahl1 + ") + " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " * " + Zahl1 + ") + " + Zahl3 + " = " + Richtig;
                break;

            case 2:

                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);

                // Example: 3, 4 and 5 for Zahl1 to Zahl3 gives 4 + 3 + 5 = 12.
                Richtig = (((Zahl2 + Zahl1) + Zahl3));
                Frage_Text.text = Zahl2 + " + " + Zahl1 + " + " + Zahl3 + " =";
                
                Richtig_Text_Deutsch = "Lösung: \n" + Zahl2 + " + " + Zahl1 + " + " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n" + Zahl2 + " + " + Zahl1 + " + " + Zahl3 + " = " + Richtig;
                break;
            case 3:

                // This formula uses first arguments 11, 13 and 5 in place of 9 for the three
                // operands.
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(11, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(13, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(5, Frage_Int * 7, Thema_Int * 3, false);

                // If Zahl3 exceeds the product, the result is negative, and the typed answer must
                // include the minus sign to match.
                Richtig = (((Zahl2 * Zahl1) - Zahl3));
                Frage_Text.text = "(" + Zahl2 + " * " + Zahl1 + ") - " + Zahl3 + " =";
               
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " * " + Zahl1 + ") - " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " * " + Zahl1 + ") - " + Zahl3 + " = " + Richtig;
                break;
            case 4:

                // This formula uses first arguments 7, 16 and 9.
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(7, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(16, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                
                // Example: Zahl2 = 10, Zahl1 = 4, Zahl3 = 2 gives (10 - 4) * 2 = 12; if Zahl1 is
                // larger than Zahl2, the result turns negative.
                Richtig = (((Zahl2 - Zahl1) * Zahl3));
                Frage_Text.text = "(" + Zahl2 + " - " + Zahl1 + ") * " + Zahl3 + " =";

                Richtig_Text_Deutsch = "Lösung:: \n(" + Zahl2 + " - " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " - " + Zahl1 + ") * " + Zahl3 + " = " + Richtig;
                break;

            case 5:

                // This formula uses first arguments 13, 12 and 9, and Zahl1 may still grow in the
                // loop below.
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(13, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(12, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);

                // Zahl1 is raised by one until keinKomma accepts the quotient, so the shown
                // question and Richtig use the raised Zahl1. Example: Zahl2 = 7, Zahl1 = 4, Zahl3
                // = 3 gives 11 / 3; if that is rejected, Zahl1 becomes 5 and 12 / 3 = 4. A Zahl3
                // of 0 makes the float quotient infinite or NaN, and only keinKomma decides
                // whether the loop then ends.
                while (keinKomma((Zahl2 + Zahl1) / Zahl3) == false)
                {
                    Zahl1 += 1;
                }
                // Recomputed from the final Zahl1, so it equals the quotient the loop last
                // accepted.
                Richtig = (((Zahl2 + Zahl1) / Zahl3));
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + ") / " + Zahl3 + " =";

                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + ") / " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + ") / " + Zahl3 + " = " + Richtig;
                break;
        }

    }
    /// <summary>
    /// Level 2: four operands, all drawn with first argument 9; Zahl4 uses the multipliers 10 and
    /// 13, and these same four draws recur in every formula of levels 2 to 4.
    /// </summary>
    private void Mittel()
    {
        switch (Frage_Abwechslung)
        {
            case 1:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // Example: 2, 3, 4 and 5 for Zahl1 to Zahl4 gives (3 * 2) + (4 * 5) = 26.
                Richtig = (Zahl2 * Zahl1) + (Zahl3 * Zahl4);
                Frage_Text.text = "(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") =";

                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                break;
            case 2:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // Example: 2, 3, 4 and 5 for Zahl1 to Zahl4 gives (3 + 2) * (4 + 5) = 45.
                Richtig = (Zahl2 + Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";

                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 3:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // Product of all four operands, e.g. 3 * 2 * 4 * 5 = 120 for Zahl2, Zahl1, Zahl3,
                // Zahl4.
                Richtig = (Zahl2 * Zahl1 * Zahl3 * Zahl4);
                Frage_Text.text = "" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " =";

                Richtig_Text_Deutsch = "Lösung: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;

                break;
            case 4:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // If Zahl1 exceeds Zahl2 and Zahl3 + Zahl4 is positive, the result is negative and
                // must be typed with its minus sign.
                Richtig = (Zahl2 - Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";

                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 5:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // Zahl2 is raised by one until the result below, (Zahl2 + Zahl1 * Zahl4) / Zahl3, is
                // whole. Zahl2 is the only term added once, so at most Zahl3 - 1 steps are needed.
                while (keinKomma((Zahl2 + Zahl1 * Zahl4) / Zahl3) == false)
                {
                    // Only Zahl2 changes; Zahl1, Zahl3 and Zahl4 stay as drawn, and the question
                    // text is built after the loop from the raised value.
                    Zahl2 += 1;
                }
                // C# precedence evaluates Zahl1 * Zahl4 before adding Zahl2, which matches how the
                // question text reads. Example: Zahl2 = 1, Zahl1 = 2, Zahl4 = 3, Zahl3 = 4 gives 7
                // / 4; if that is rejected, Zahl2 becomes 2 and 8 / 4 = 2.
                Richtig = ((Zahl2 + Zahl1 * Zahl4) / Zahl3);
                // Operands appear in the order Zahl2, Zahl1, Zahl4, Zahl3 so that the divisor
                // comes last.
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4+ ") / " + Zahl3 + " =";
               
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                break;
        }

    }

    /// <summary>
    /// Level 3 repeats Mittel's five formulas and operand draws in another order: 1 is the product
    /// of sums, 2 the division, 3 the sum of products, 4 the four-way product, 5 the difference
    /// times a sum.
    /// </summary>
    private  void Schwehr()
    {
        

        switch (Frage_Abwechslung)
        {
            case 3:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // The same formula and draws as Mittel case 1, reached here at rotation step 3.
                Richtig = (Zahl2 * Zahl1) + (Zahl3 * Zahl4);
                Frage_Text.text = "(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                break;
            case 1:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = (Zahl2 + Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 4:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = Zahl2 * Zahl1 * Zahl3 * Zahl4;
                Frage_Text.text = "" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " =";
                
                Richtig_Text_Deutsch = "Lösung: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;
                break;
            case 5:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = (Zahl2 - Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 2:

                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                // Same search as in Mittel case 5: Zahl2 rises until keinKomma accepts the
                // quotient, and Richtig below is recomputed from the raised Zahl2.
                while (keinKomma((Zahl2 + Zahl1 * Zahl4) / Zahl3) == false)
                {
                    Zahl2 += 1;
                }
                Richtig = ((Zahl2 + Zahl1 * Zahl4) / Zahl3);
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                break;
        }

    }

    /// <summary>
    /// Level 4 again repeats Mittel's formulas and draws, ordered differently: 1 is the four-way
    /// product, 2 the difference times a sum, 3 the division, 4 the sum of products, 5 the product
    /// of sums.
    /// </summary>
    private  void Sehr_Schwehr()
    {
       

        // With equal Frage_Int and Thema_Int, levels 2 to 4 therefore differ only in which formula
        // each Frage_Abwechslung step brings.
        switch (Frage_Abwechslung)
        {
            case 4:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = (Zahl2 * Zahl1) + (Zahl3 * Zahl4);
                Frage_Text.text = "(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") =";

                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " * " + Zahl1 + ") + (" + Zahl3 + " * " + Zahl4 + ") = " + Richtig;
                break;
            case 5:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = (Zahl2 + Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 1:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = Zahl2 * Zahl1 * Zahl3 * Zahl4;
                Frage_Text.text = "" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " =";
                
                Richtig_Text_Deutsch = "Lösung: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n" + Zahl2 + " * " + Zahl1 + " * " + Zahl3 + " * " + Zahl4 + " = " + Richtig;
                break;
            case 2:
                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);

                Richtig = (Zahl2 - Zahl1) * (Zahl3 + Zahl4);
                Frage_Text.text = "(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " - " + Zahl1 + ") * (" + Zahl3 + " + " + Zahl4 + ") = " + Richtig;
                break;
            case 3:

                Zahl1 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 3, Thema_Int * 4, false);
                Zahl2 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 5, Thema_Int * 9, false);
                Zahl3 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 7, Thema_Int * 3, false);
                Zahl4 = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(9, Frage_Int * 10, Thema_Int * 13, false);



                // Zahl2 is stepped as in the other division cases and is the only operand changed,
                // so Zahl1, Zahl3 and Zahl4 stay as drawn.
                while (keinKomma((Zahl2 + Zahl1 * Zahl4) / Zahl3) == false)
                {
                    Zahl2 += 1;
                }
                Richtig = ((Zahl2 + Zahl1 * Zahl4) / Zahl3);
                Frage_Text.text = "(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " =";
                
                Richtig_Text_Deutsch = "Lösung: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                Richtig_Text_Englisch = "Solution: \n(" + Zahl2 + " + " + Zahl1 + " * " + Zahl4 + ") / " + Zahl3 + " = " + Richtig;
                break;
        }

    }
        /// <summary>
        /// Checks the current answer and must be called after Rechnungen_generieren, whose Richtig
        /// and solution texts it uses. It returns true on a match after notifying G_Manager_Neu,
        /// and false otherwise.
        /// </summary>
        public bool Rechnungen_Fragen_Richtig()
    {
        // Exact text match against the default float string of Richtig: "17" matches, but " 17" or
        // "17.0" do not, and any decimal separator follows the current culture.
        if (Ergebniss_Input.text == string.Empty + Richtig)
        {
            // Advances the formula rotation 1, 2, 3, 4, 5, 1 only on a correct answer, so after a
            // wrong answer the next question uses the same formula. Values below 1 are
            // incremented, e.g. 0 becomes 1.
            if (Frage_Abwechslung < 5)
            { Frage_Abwechslung++; }
            else
            { Frage_Abwechslung = 1; }
            // Passes on both solution texts built by the last generated formula.
            Script_OBJ.GetComponent<G_Manager_Neu>().Richtig(Richtig_Text_Deutsch,Richtig_Text_Englisch);
            return true;
        }
        else
        {
            // No solution text is passed on a wrong answer, and Richtig and the operands stay as
            // they are, so a later check still compares against the same value.
            Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
            return false;
        }
    }
}
