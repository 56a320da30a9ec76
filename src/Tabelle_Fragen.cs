/*
 * Builds a small arithmetic table in Unity UI texts and checks the player's answer for its one
 * open cell. Tabelle_generieren clears the input and the display, derives Frage_Int from the
 * question number and passes control to one of four level methods, chosen by Schwierigkeitsgrad.
 * Each level method picks the operation from Frage_Abwechslung, draws six operands through the
 * Generische_Hash_Sammlung component on Script_OBJ, writes them and two example results into the
 * Text arrays, and keeps the open result in Richtig. Tabelle_Fragen_Richtig then compares the
 * typed text with Richtig, advances Frage_Abwechslung on a match and reports to G_Manager_Neu.
 * Generation must come before the check, because the check reads the Richtig and the solution
 * texts that the last generation left.
 */
using UnityEngine;
using UnityEngine.UI;
using Grundklasse;

/// <summary>
/// Arithmetic table exercise. Each call to Tabelle_generieren fills two solved example rows (index
/// 0 and 1) and one open row (index 2). The expected answer of the open row is kept only in
/// Richtig, and Tabelle_Fragen_Richtig checks the typed input against its string form.
/// Difficulty and operation type come from the inherited Schwierigkeitsgrad and Frage_Abwechslung.
/// </summary>
public class Tabelle_Fragen : Fragen_Basis {
    /// <summary>
    /// The field the player types into. Tabelle_Fragen_Richtig compares its raw text, so a match
    /// needs exact string equality, with no trimming and no number parsing. Tabelle_generieren
    /// empties it for each new table.
    /// </summary>
    public InputField Ergebniss_Input;
    /// <summary>
    /// Emptied at the start of every generation; no other code in this class writes to it.
    /// </summary>
    public Text Display;
    /// <summary>
    /// Expected value of the open cell. It is overwritten only when the level method's operation
    /// switch finds a matching case. Because it is a float, a quotient keeps any fraction instead
    /// of being truncated, and the check compares the player's input against its string form.
    /// </summary>
    public float Richtig;
    public Text Frage_text_Tabelle;
    /// <summary>
    /// Text cells for the first operand of each row. Indices 0, 1 and 2 are all written for every
    /// operation, so the array needs at least three entries or the assignment throws
    /// IndexOutOfRangeException.
    /// </summary>
    public Text [] Text_Array_Zeile1_Einfach;
    /// <summary>
    /// Second-operand cells. As with the first row, indices 0 to 2 are written for every supported
    /// operation, so this array also needs three entries.
    /// </summary>
    public Text [] Text_Array_Zeile2_Einfach;
    /// <summary>
    /// Result cells. Only indices 0 and 1 receive text here, so a third entry, if present, is never
    /// changed by this class.
    /// </summary>
    public Text [] Text_Array_Zeile3_Einfach;

    /// <summary>
    /// Numeric twins of the Text arrays, fixed at three slots, one per column. They hold the values
    /// behind the displayed text, so results can be computed from them. In the division cases they
    /// also let the dividend be adjusted before it is shown.
    /// </summary>
    private float [] Zahl_Array_Zeile1_Einfach = new float [3];
    private float [] Zahl_Array_Zeile2_Einfach = new float [3];
    /// <summary>
    /// Slots 0 and 1 hold the example results. Slot 2 is never assigned, because the open result
    /// goes to Richtig instead.
    /// </summary>
    private float [] Zahl_Array_Zeile3_Einfach = new float [3];

    /// <summary>
    /// Entry point for a new table. The Schwierigkeitsgrad switch only chooses the level method and
    /// does not check Frage_Abwechslung. An operation value outside 1 to 5 therefore reaches the
    /// level method and matches none of its cases. The public fields it writes to must be assigned
    /// before the call, or the first access throws.
    /// </summary>
    public void Tabelle_generieren (int Frage) {
        // Clearing the old answer first keeps an entry left from the previous table from being
        // compared with the new Richtig.
        Ergebniss_Input.text = string.Empty;
        Display.text = string.Empty;
        // Frage_Int scales the second argument of every Randomizer_3 call. For example, Frage 0
        // gives Frage_Int 2, so the first Einfach draw passes 2 * 7 = 14 and the open-row draws
        // pass 2 * 2 = 4 and 2 * 8 = 16.
        Frage_Int=Frage+2;
        // Values 1 to 4 pick a level. The levels differ only in the first Randomizer_3 argument:
        // 9, 19, 29 or 39.
        switch (Schwierigkeitsgrad) {
            case 1:
                Einfach ();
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

            // Any other value, including 0, logs a message and falls back to Einfach, so a table
            // is still produced.
            default:
                Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                Einfach ();
            break;
        }
        // Logs the expected answer after the level method has run. If no operation case matched,
        // this is the value left over from the previous table.
        Debug.Log(Richtig);
    }

    /// <summary>
    /// Easiest level, using 9 as the first Randomizer_3 argument. Each case fills both example rows
    /// completely, including their result cells. It then fills only the operands of row 2 and keeps
    /// that row's result in Richtig. The operand at each position always uses the same pair of
    /// multipliers on Frage_Int and Thema_Int, whatever the operation.
    /// </summary>
    void Einfach () {
       
        // There is no default branch. For a Frage_Abwechslung outside 1 to 5 nothing is drawn,
        // every cell keeps its old text, and Richtig stays unchanged.
        switch (Frage_Abwechslung) {
            case 1: // zb 5 + 7

                // Script_OBJ must carry a Generische_Hash_Sammlung component. GetComponent returns
                // null otherwise, and this line throws. The component is looked up again for each
                // operand, six times per table.
                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 7, Thema_Int * 3, false);
                // Concatenating with string.Empty converts the float with its default ToString, so
                // 5 is shown as "5" without a decimal part.
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Worked example: drawn operands 4 and 7 give 11, which is written as "11" into
                // the first result cell.
                Zahl_Array_Zeile3_Einfach [0] =  Zahl_Array_Zeile1_Einfach [0] + Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                // The second example row uses the multipliers 17 and 13, so its arguments differ
                // from row 0 even for the same Frage_Int and Thema_Int.
                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] + Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                // The open row's operands are displayed, but its result is never written to a Text
                // cell.
                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // The player must reproduce this value, and Tabelle_Fragen_Richtig compares its
                // string form with the input.
                Richtig = Zahl_Array_Zeile1_Einfach [2] + Zahl_Array_Zeile2_Einfach [2];

            break;

            // Uses the same operand draws as the addition case, with the second operand subtracted
            // from the first.
            case 2: // zb 5-2 

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // The operands are not put in any order, so drawing 3 and 8 gives -5, shown as
                // "-5". The open row can likewise expect a negative answer.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0]- Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] - Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // With open-row operands 6 and 9 the expected input is "-3". The minus sign has to
                // be typed, because the check compares strings.
                Richtig = Zahl_Array_Zeile1_Einfach [2] - Zahl_Array_Zeile2_Einfach [2];


            break;

            // Multiplication, using the same six argument pairs as the addition and subtraction
            // cases; only the operator differs.
            case 3: // zb 5*7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Worked example: operands 6 and 8 put 48 into the first result cell.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // The product is stored without being shown. With operands 3 and 7 the input must
                // read "21".
                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];
            break;

            // Division case. Each divisor is drawn and shown first. The dividend is then raised
            // one step at a time until keinKomma accepts the quotient, and only the adjusted
            // dividend is displayed.
            case 4: // zb 5 / 7

                // The dividend's text is not written yet, because the loop below may still change
                // the value.
                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 7, Thema_Int*3, false);
                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 9, Thema_Int*5, false);
                // The divisor is displayed right away, since the loop never changes it.
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Each pass adds 1 to the dividend and recomputes the float quotient, so a
                // dividend of 7 over divisor 3 is tried as 7, 8, 9 and onward. The loop has no
                // counter or limit and ends only when keinKomma returns true.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0])==false ) {
                    Zahl_Array_Zeile1_Einfach [0] ++;
                }

                // Written after the loop so that the shown dividend is the one used for the
                // quotient. Written earlier, it would show the value from before the adjustment.
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                // Quotient of the adjusted dividend, the value keinKomma last accepted.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                // Second example row, drawn with the 17/13 and 5/15 multiplier pairs, as in the
                // other cases.
                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 17, Thema_Int*13, false);
                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 5, Thema_Int*15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                // The same adjustment as for row 0, applied only to this row's dividend.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1])==false ) {
                    Zahl_Array_Zeile1_Einfach [1] ++;
                }
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                // Open-row operands. The divisor's text is set here and the dividend's text only
                // after its loop.
                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 2, Thema_Int*4, false);
                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 8, Thema_Int*11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // Adjusts the open row's dividend before Richtig is taken from it, so the expected
                // answer is a quotient keinKomma accepted.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2])==false ) {
                    Zahl_Array_Zeile1_Einfach [2] ++;
                }

                // This shows the final dividend, the value the player divides.
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                // Float division. The player must type this quotient's string form.
                Richtig = Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2];


            break;

            // This case repeats case 3 exactly, multiplying the operands with the same multiplier
            // pairs. Frage_Abwechslung 3 and 5 therefore produce the same kind of table.
            case 5:

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (9, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // As in case 3, the open row's product becomes the expected answer.
                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;
        }

        // The solution texts are built after the switch, so they always carry the Richtig of the
        // table just generated. They are stored for the manager call in Tabelle_Fragen_Richtig
        // and are not displayed here.
        Richtig_Text_Deutsch = "Lösung: "+Richtig;
        Richtig_Text_Englisch= "Solution: "+Richtig;
    }

    /// <summary>
    /// Same layout as Einfach, with 19 as the first Randomizer_3 argument in every draw. The
    /// multipliers on Frage_Int and Thema_Int are identical, so that first argument is the only
    /// thing separating the two levels.
    /// </summary>
    void Mittel () {
        // The operation is chosen through the same five cases, again without a default branch, so
        // an unmatched value leaves every cell and Richtig as they were.
        switch (Frage_Abwechslung) {
            case 1: // zb 5 + 7

                // First operand of row 0, with multipliers 7 and 3, matching the Einfach draw at
                // the same position.
                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] =  Zahl_Array_Zeile1_Einfach [0] + Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] + Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                // Expected answer of the addition table at this level, compared as a string later.
                Richtig = Zahl_Array_Zeile1_Einfach [2] + Zahl_Array_Zeile2_Einfach [2];

            break;

            case 2: // zb 5-2 

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // As in Einfach, the operands are not put in any order, so this result and the
                // open answer can be negative.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0]- Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] - Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] - Zahl_Array_Zeile2_Einfach [2];


            break;

            // Multiplication with the shared argument pairs. Only the first argument, 19, differs
            // from the Einfach version.
            case 3: // zb 5*7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;

            // Division with the same dividend-raising loops as in Einfach. Each divisor is shown
            // before its loop and each dividend after it.
            case 4: // zb 5 / 7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 7, Thema_Int*3, false);
                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 9, Thema_Int*5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Has no limit, like its Einfach counterpart: it stops only when keinKomma returns
                // true for the current quotient.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0])==false ) {
                    Zahl_Array_Zeile1_Einfach [0] ++;
                }

                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 17, Thema_Int*13, false);
                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 5, Thema_Int*15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1])==false ) {
                    Zahl_Array_Zeile1_Einfach [1] ++;
                }
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                // The open row's operands use the multiplier pairs 2/4 and 8/11, as at every
                // level.
                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 2, Thema_Int*4, false);
                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 8, Thema_Int*11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2])==false ) {
                    Zahl_Array_Zeile1_Einfach [2] ++;
                }

                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                // Richtig is taken from the adjusted dividend, after the loop above has finished.
                Richtig = Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2];

            break;

            // Same as case 3: the operands are multiplied.
            case 5:

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (19, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;
        }

        // These lines run whether or not a case matched. After an unmatched Frage_Abwechslung the
        // texts therefore repeat the Richtig left from the previous table.
        Richtig_Text_Deutsch = "Lösung: "+Richtig;
        Richtig_Text_Englisch= "Solution: "+Richtig;
    }

    /// <summary>
    /// Third level, using 29 as the first Randomizer_3 argument. The structure, the order of the
    /// cases and the multipliers are the same as in Einfach and Mittel.
    /// </summary>
    void Schwehr () {
        // Five operation cases and no default, as in the other levels.
        switch (Frage_Abwechslung) {
            case 1: // zb 5 + 7

                // Worked example: with Frage_Int 3 and Thema_Int 2, this call passes 29, 21 and 6.
                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] =  Zahl_Array_Zeile1_Einfach [0] + Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] + Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] + Zahl_Array_Zeile2_Einfach [2];

            break;

            case 2: // zb 5-2 

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Subtraction again puts no order on the operands, so the shown result may be
                // negative.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0]- Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] - Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] - Zahl_Array_Zeile2_Einfach [2];


            break;

            case 3: // zb 5*7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;

            // Division uses the same three adjust-then-display steps as at the lower levels.
            case 4: // zb 5 / 7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 7, Thema_Int*3, false);
                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 9, Thema_Int*5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Raises the row 0 dividend by 1 per pass until keinKomma accepts the quotient;
                // the divisor stays fixed.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0])==false ) {
                    Zahl_Array_Zeile1_Einfach [0] ++;
                }

                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 17, Thema_Int*13, false);
                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 5, Thema_Int*15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1])==false ) {
                    Zahl_Array_Zeile1_Einfach [1] ++;
                }
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 2, Thema_Int*4, false);
                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 8, Thema_Int*11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2])==false ) {
                    Zahl_Array_Zeile1_Einfach [2] ++;
                }

                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                // Expected answer of the division table, taken after the open row's dividend has
                // been adjusted.
                Richtig = Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2];
            break;

            // Multiplication, identical to case 3 of this level.
            case 5:

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (29, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;
        }

        // Solution strings in German and English. For Richtig 12 they read "Lösung: 12" and
        // "Solution: 12".
        Richtig_Text_Deutsch = "Lösung: "+Richtig;
        Richtig_Text_Englisch= "Solution: "+Richtig;
    }

    /// <summary>
    /// Hardest level, using 39 as the first Randomizer_3 argument. Everything else matches the
    /// three lower levels case for case.
    /// </summary>
    void Sehr_Schwehr () {
        // The same five operation cases, again without a default branch.
        switch (Frage_Abwechslung) {
            case 1: // zb 5 + 7

                // Worked example: with Frage_Int 4 and Thema_Int 1, this call passes 39, 28 and 3.
                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] =  Zahl_Array_Zeile1_Einfach [0] + Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] + Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] + Zahl_Array_Zeile2_Einfach [2];

            break;

            case 2: // zb 5-2 

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Subtraction without ordered operands, so negative example results can appear
                // here too.
                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0]- Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] - Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] - Zahl_Array_Zeile2_Einfach [2];


            break;

            case 3: // zb 5*7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;

            // Division with the dividend-raising loops, as at the other levels.
            case 4: // zb 5 / 7

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 7, Thema_Int*3, false);
                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 9, Thema_Int*5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                // Ends only when keinKomma returns true; each pass raises the dividend by 1.
                while (keinKomma(Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0])==false ) {
                    Zahl_Array_Zeile1_Einfach [0] ++;
                }

                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] / Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 17, Thema_Int*13, false);
                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 5, Thema_Int*15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1])==false ) {
                    Zahl_Array_Zeile1_Einfach [1] ++;
                }
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] / Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 2, Thema_Int*4, false);
                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 8, Thema_Int*11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                while (keinKomma(Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2])==false ) {
                    Zahl_Array_Zeile1_Einfach [2] ++;
                }

                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                // The open row's quotient, built from the adjusted dividend, becomes the expected
                // answer.
                Richtig = Zahl_Array_Zeile1_Einfach [2] / Zahl_Array_Zeile2_Einfach [2];
            break;

            // Same as case 3 of this level: the operands are multiplied.
            case 5:

                Zahl_Array_Zeile1_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 7, Thema_Int * 3, false);
                Text_Array_Zeile1_Einfach [0].text = string.Empty + Zahl_Array_Zeile1_Einfach [0];

                Zahl_Array_Zeile2_Einfach [0] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 9, Thema_Int * 5, false);
                Text_Array_Zeile2_Einfach [0].text = string.Empty + Zahl_Array_Zeile2_Einfach [0];

                Zahl_Array_Zeile3_Einfach [0] = Zahl_Array_Zeile1_Einfach [0] * Zahl_Array_Zeile2_Einfach [0];
                Text_Array_Zeile3_Einfach [0].text = string.Empty + Zahl_Array_Zeile3_Einfach [0];

                Zahl_Array_Zeile1_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 17, Thema_Int * 13, false);
                Text_Array_Zeile1_Einfach [1].text = string.Empty + Zahl_Array_Zeile1_Einfach [1];

                Zahl_Array_Zeile2_Einfach [1] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 5, Thema_Int * 15, false);
                Text_Array_Zeile2_Einfach [1].text = string.Empty + Zahl_Array_Zeile2_Einfach [1];

                Zahl_Array_Zeile3_Einfach [1] = Zahl_Array_Zeile1_Einfach [1] * Zahl_Array_Zeile2_Einfach [1];
                Text_Array_Zeile3_Einfach [1].text = string.Empty + Zahl_Array_Zeile3_Einfach [1];

                Zahl_Array_Zeile1_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 2, Thema_Int * 4, false);
                Text_Array_Zeile1_Einfach [2].text = string.Empty + Zahl_Array_Zeile1_Einfach [2];

                Zahl_Array_Zeile2_Einfach [2] = Script_OBJ.GetComponent<Generische_Hash_Sammlung> ().Randomizer_3 (39, Frage_Int * 8, Thema_Int * 11, false);
                Text_Array_Zeile2_Einfach [2].text = string.Empty + Zahl_Array_Zeile2_Einfach [2];

                Richtig = Zahl_Array_Zeile1_Einfach [2] * Zahl_Array_Zeile2_Einfach [2];

            break;
        }

       // Built after the switch, so they carry whatever Richtig holds at this point, even when no
       // case matched.
       Richtig_Text_Deutsch = "Lösung: "+Richtig;
       Richtig_Text_Englisch= "Solution: "+Richtig;
    }

    /// <summary>
    /// Checks the typed answer against the last generated table and reports the outcome to the
    /// G_Manager_Neu component on Script_OBJ. It returns true on an exact match, after advancing
    /// the operation, and false otherwise. It neither builds a new table nor clears the input, so
    /// the next question needs another Tabelle_generieren call.
    /// </summary>
    public bool Tabelle_Fragen_Richtig () {
        // Compares strings, not numbers. For Richtig 12 the input must be exactly "12", so "12.0",
        // "012" or " 12" count as wrong.
        if (Ergebniss_Input.text == string.Empty + Richtig) { // Wichtig!!
            // Cycles the operation through 1, 2, 3, 4, 5 and back to 1. A value below 5 just goes
            // up by one, so 0 becomes 1.
            if (Frage_Abwechslung < 5) {
                Frage_Abwechslung ++;
            } else {
                // Any value of 5 or more wraps to 1; for example, 7 becomes 1.
                Frage_Abwechslung = 1;
            }
            // Frage_Abwechslung is advanced before this call, so the next generated table uses the
            // next operation. The solution texts passed here were built by the last level method.
            Script_OBJ.GetComponent<G_Manager_Neu> ().Richtig (Richtig_Text_Deutsch,Richtig_Text_Englisch);
            return true;
        } else {
            // A wrong answer leaves Frage_Abwechslung unchanged, so the next generated table uses
            // the same operation again.
            Script_OBJ.GetComponent<G_Manager_Neu> ().Falsch ();
            return false;
        }
    }
}
