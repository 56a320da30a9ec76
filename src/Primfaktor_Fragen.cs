/*
 * Builds and grades prime-factorization questions in a Unity UI. Primfaktor_generieren clears the
 * six input fields and display texts, then calls a difficulty-specific method that draws a number
 * with Randomizer_3 until it has at least two prime factors. That method then calls
 * Faktoren_Setzen and Text_Rueckgabe. The factor list in Rueckgabe and its copy in Richtig are
 * shared state: Faktoren_Setzen fills them and shows one input slot per factor, Text_Rueckgabe
 * turns them into the German and English solution texts, and Primfaktor_Fragen_Richtig grades the
 * player's entries against them, so a question must be generated before it can be graded.
 * Factoring builds a sieve of all primes up to the number and then divides by those primes in
 * ascending order. The other prime generators in the Berechnung region are reached only through
 * MeasureCalculation from the console entry point Main, which also writes the factorizations of 2
 * to 10000 to a file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

/// <summary>
/// Frage_Int, Thema_Int, Schwierigkeitsgrad, Script_OBJ and the two Richtig_Text strings used below
/// come through Grundklasse.Fragen_Basis.
/// </summary>
public class Primfaktor_Fragen : Grundklasse.Fragen_Basis

{
    /// <summary>
    /// Correct prime factors in ascending order, written by Faktoren_Setzen. Only the first
    /// Rueckgabe.Count entries are read, and entries past that keep values from earlier questions.
    /// Its length must be at least the factor count, or the copy loop throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int[] Richtig;

    public Text Frage_text_Tabelle;

    /// <summary>
    /// The number the player must factor, chosen by the difficulty methods and shown in Zahl_Text
    /// followed by " =".
    /// </summary>
    public int Zahl;

    public Text Zahl_Text;

    /// <summary>
    /// Eins to Sechs are the six answer slots. Faktoren_Setzen activates the first Rueckgabe.Count
    /// of them, so a number with three prime factors shows Eins, Zwei and Drei.
    /// </summary>
    public GameObject Eins;

    public GameObject Zwei;

    public GameObject Drei;

    public GameObject Vier;

    public GameObject Fuenf;

    public GameObject Sechs;

    /// <summary>
    /// Player entries, read by Primfaktor_Fragen_Richtig in the same slot order as the answer
    /// slots.
    /// </summary>
    public InputField Eins_Input;

    public InputField Zwei_Input;

    public InputField Drei_Input;

    public InputField Vier_Input;

    public InputField Fuenf_Input;

    public InputField Sechs_Input;

    public Text Eins_Display;

    public Text Zwei_Display;

    public Text Drei_Display;

    public Text Vier_Display;

    public Text Fuenf_Display;

    public Text Sechs_Display;

    /// <summary>
    /// Prime factors of the current Zahl in ascending order, repeats included. Its Count selects
    /// the case in Faktoren_Setzen, Text_Rueckgabe and Primfaktor_Fragen_Richtig.
    /// </summary>
    public List<uint> Rueckgabe;

    public GameObject Primfaktor_Tutorial;

    /// <summary>
    /// The tutorial coroutine is started first, but its check runs only at the end of the frame,
    /// after the fields below are cleared and the new number is chosen.
    /// </summary>
    public void Primfaktor_generieren(int Frage)
    {
        StartCoroutine(Frame_Abwarten());

        Eins_Input.text = string.Empty;

        Zwei_Input.text = string.Empty;

        Drei_Input.text = string.Empty;

        Vier_Input.text = string.Empty;

        Fuenf_Input.text = string.Empty;

        Sechs_Input.text = string.Empty;

        Eins_Display.text = string.Empty;

        Zwei_Display.text = string.Empty;

        Drei_Display.text = string.Empty;

        Vier_Display.text = string.Empty;

        Fuenf_Display.text = string.Empty;

        Sechs_Display.text = string.Empty;

        // Frage 0 gives Frage_Int 2, which then enters the second Randomizer_3 argument as
        // Frage_Int * 7 plus an offset.
        Frage_Int = Frage + 2;

        // Levels 1 to 4 differ only in the first argument passed to Randomizer_3 (31, 40, 50 or
        // 63). Any other value is logged and handled as level 1.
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
            default:
                Debug.Log("Schwierigkeitsgrad nicht gesetzt");
                Einfach();
                break;
        }
    }

    /// <summary>
    /// Recomputes Rueckgabe from the final Zahl, copies it into Richtig and shows exactly as many
    /// answer slots as there are factors. Example: Zahl 12 factors to 2, 2, 3, so Richtig starts 2,
    /// 2, 3 and Eins, Zwei and Drei become visible.
    /// </summary>
    void Faktoren_Setzen()
    {
        Zahl_Text.text = Zahl + " =";
        Rueckgabe = PrimeFactorization((uint)Zahl);

        int Durchlauf = 0;
        foreach (uint item in Rueckgabe)
        {
            Richtig[Durchlauf] = (int)item;
            Durchlauf++;
        }
        // All six slots are hidden first so that slots from a question with more factors do not
        // stay visible. A count of 0 or above 6 leaves every slot hidden.
        Eins.SetActive(false);
        Zwei.SetActive(false);
        Drei.SetActive(false);
        Vier.SetActive(false);
        Fuenf.SetActive(false);
        Sechs.SetActive(false);

        switch (Rueckgabe.Count)
        {
            case 1:
                Eins.SetActive(true);
                break;
            case 2:
                Eins.SetActive(true);
                Zwei.SetActive(true);
                break;
            case 3:
                Eins.SetActive(true);
                Zwei.SetActive(true);
                Drei.SetActive(true);
                break;
            case 4:
                Eins.SetActive(true);
                Zwei.SetActive(true);
                Drei.SetActive(true);
                Vier.SetActive(true);
                break;
            case 5:
                Eins.SetActive(true);
                Zwei.SetActive(true);
                Drei.SetActive(true);
                Vier.SetActive(true);
                Fuenf.SetActive(true);
                break;
            case 6:
                Eins.SetActive(true);
                Zwei.SetActive(true);
                Drei.SetActive(true);
                Vier.SetActive(true);
                Fuenf.SetActive(true);
                Sechs.SetActive(true);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Draws numbers until one has at least two prime factors. Each retry raises the second and
    /// third Randomizer_3 arguments by 2 and 3, so every retry passes new arguments. The loop ends
    /// only once such a number comes back.
    /// </summary>
    void Einfach()
    {
        int Versatz_Frage = 1;
        int Versatz_Thema = 2;
        do
        {
            Zahl = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(31, Frage_Int * 7 + Versatz_Frage, Thema_Int * 3 + Versatz_Thema, false);

            Versatz_Frage += 2;
            Versatz_Thema += 3;

            // Zahl == 1 needs its own test: 1 is not prime and its factor list is empty, so Count
            // is 0 and it would pass the Count test. A prime such as 7 yields the single factor 7
            // and is rejected by both IsPrime and Count.
            Rueckgabe = PrimeFactorization((uint)Zahl);
        }
        while (IsPrime(Convert.ToUInt32(Zahl)) || Zahl == 1 || Rueckgabe.Count == 1);

        // Faktoren_Setzen recomputes the factorization for the chosen Zahl and fills Richtig.
        // Text_Rueckgabe reads Richtig, so this order must hold.
        Faktoren_Setzen();

        Text_Rueckgabe();
    }

    /// <summary>
    /// Same draw-and-retry loop as Einfach, with 40 as the first Randomizer_3 argument.
    /// </summary>
    void Mittel()
    {
        int Versatz_Frage = 1;
        int Versatz_Thema = 2;

        do
        {
            Zahl = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(40, Frage_Int * 7 + Versatz_Frage, Thema_Int * 3 + Versatz_Thema, false);
            Versatz_Frage += 2;
            Versatz_Thema += 3;
            Rueckgabe = PrimeFactorization((uint)Zahl);
        }
        while (IsPrime(Convert.ToUInt32(Zahl)) || Zahl == 1 || Rueckgabe.Count == 1);


        Faktoren_Setzen();

        Text_Rueckgabe();
    }

    /// <summary>
    /// Same draw-and-retry loop as Einfach, with 50 as the first Randomizer_3 argument.
    /// </summary>
    void Schwehr()
    {
        int Versatz_Frage = 1;
        int Versatz_Thema = 2;
        do
        {
            Zahl = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(50, Frage_Int * 7 + Versatz_Frage, Thema_Int * 3 + Versatz_Thema, false);
            Versatz_Frage += 2;
            Versatz_Thema += 3;
            Rueckgabe = PrimeFactorization((uint)Zahl);
        }
        while (IsPrime(Convert.ToUInt32(Zahl)) || Zahl == 1 || Rueckgabe.Count == 1);


        Faktoren_Setzen();

        Text_Rueckgabe();

    }

    /// <summary>
    /// Same draw-and-retry loop as Einfach, with 63 as the first Randomizer_3 argument.
    /// </summary>
    void Sehr_Schwehr()
    {
        int Versatz_Frage = 1;
        int Versatz_Thema = 2;
        do
        {
            Zahl = Script_OBJ.GetComponent<Generische_Hash_Sammlung>().Randomizer_3(63, Frage_Int * 7 + Versatz_Frage, Thema_Int * 3 + Versatz_Thema, false);
            Versatz_Frage += 2;
            Versatz_Thema += 3;
            Rueckgabe = PrimeFactorization((uint)Zahl);
        }
        while (IsPrime(Convert.ToUInt32(Zahl)) || Zahl == 1 || Rueckgabe.Count == 1);
        Faktoren_Setzen();

        Text_Rueckgabe();
    }

    /// <summary>
    /// Joins the first Rueckgabe.Count entries of Richtig with " x " after a heading and a line
    /// break. For factors 2, 2, 3 the English text ends in "2 x 2 x 3". A count of 0 or above 6
    /// leaves both texts as they were from the previous question.
    /// </summary>
    public void Text_Rueckgabe()
    {
        switch (Rueckgabe.Count)
        {
            case 1:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0];

                break;
            case 2:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0] + " x " + Richtig[1];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0] + " x " + Richtig[1];

                break;
            case 3:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2];

                break;
            case 4:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3];

                break;
            case 5:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3] + " x " + Richtig[4];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3] + " x " + Richtig[4];

                break;
            case 6:
                Richtig_Text_Deutsch = "Lösung: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3] + " x " + Richtig[4] + " x " + Richtig[5];
                Richtig_Text_Englisch = "Solution: \n" + Richtig[0] + " x " + Richtig[1] + " x " + Richtig[2] + " x " + Richtig[3] + " x " + Richtig[4] + " x " + Richtig[5];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Grades the visible inputs against Richtig, reports the result to G_Manager_Neu on Script_OBJ
    /// and returns the same result. A correct answer calls Richtig with both solution texts; any
    /// other outcome calls Falsch. A visible field whose text does not parse as int makes the whole
    /// answer wrong.
    /// </summary>
    public bool Primfaktor_Fragen_Richtig()
    {
        switch (Rueckgabe.Count)
        {
            case 1:
                if (int.TryParse(Eins_Input.text, out int Eingabe))
                {
                    // With one factor the raw text is compared as a string. Input that
                    // int.TryParse accepts but that is written differently, such as " 5" or "05"
                    // for 5, is therefore graded wrong.
                    if (Eins_Input.text == string.Empty + Richtig[0])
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            case 2:
                if (int.TryParse(Eins_Input.text, out int Eingabe_E) && int.TryParse(Zwei_Input.text, out int Eingabe_Z))
                {
                    // The entered numbers are compared, sorted, with the factors, so the order of
                    // entry does not matter.
                    if (new[] { Eingabe_E, Eingabe_Z }.OrderBy(x => x).SequenceEqual(Richtig.Take(2).OrderBy(x => x)))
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            case 3:
                if (int.TryParse(Eins_Input.text, out int Eingabe_E1) && int.TryParse(Zwei_Input.text, out int Eingabe_Z1) && int.TryParse(Drei_Input.text, out int Eingabe_D1))
                {
                    // Sorting both sides compares them as multisets: for Richtig 2, 2, 3 the
                    // entries 3, 2, 2 match, while 2, 3, 3 does not.
                    if (new[] { Eingabe_E1, Eingabe_Z1, Eingabe_D1 }.OrderBy(x => x).SequenceEqual(Richtig.Take(3).OrderBy(x => x)))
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            case 4:
                if (int.TryParse(Eins_Input.text, out int Eingabe_E2) && int.TryParse(Zwei_Input.text, out int Eingabe_Z2) && int.TryParse(Drei_Input.text, out int Eingabe_D2) && int.TryParse(Vier_Input.text, out int Eingabe_V2))
                {
                    // Take limits Richtig to the current factor count, since later entries can
                    // still hold factors from an earlier question.
                    if (new[] { Eingabe_E2, Eingabe_Z2, Eingabe_D2, Eingabe_V2 }.OrderBy(x => x).SequenceEqual(Richtig.Take(4).OrderBy(x => x)))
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            case 5:
                if (int.TryParse(Eins_Input.text, out int Eingabe_E3) && int.TryParse(Zwei_Input.text, out int Eingabe_Z3) && int.TryParse(Drei_Input.text, out int Eingabe_D3) && int.TryParse(Vier_Input.text, out int Eingabe_V3) && int.TryParse(Fuenf_Input.text, out int Eingabe_F3))
                {
                    if (new[] { Eingabe_E3, Eingabe_Z3, Eingabe_D3, Eingabe_V3, Eingabe_F3 }.OrderBy(x => x).SequenceEqual(Richtig.Take(5).OrderBy(x => x)))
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            case 6:
                if (int.TryParse(Eins_Input.text, out int Eingabe_E4) && int.TryParse(Zwei_Input.text, out int Eingabe_Z4) && int.TryParse(Drei_Input.text, out int Eingabe_D4) && int.TryParse(Vier_Input.text, out int Eingabe_V4) && int.TryParse(Fuenf_Input.text, out int Eingabe_F4) && int.TryParse(Sechs_Input.text, out int Eingabe_S4))
                {
                    if (new[] { Eingabe_E4, Eingabe_Z4, Eingabe_D4, Eingabe_V4, Eingabe_F4, Eingabe_S4 }.OrderBy(x => x).SequenceEqual(Richtig.Take(6).OrderBy(x => x)))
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
                else
                {
                    Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                    return false;
                }


            // A factor count of 0 or above 6 has no slots to read and is always graded as wrong.
            default:
                Script_OBJ.GetComponent<G_Manager_Neu>().Falsch();
                return false;
        }


    }

    #region Berechnung


    /// <summary>
    /// 0, 1, 2 and even numbers are decided without a sieve. Only odd numbers from 3 upward build
    /// the prime list up to the number itself, and that list is then discarded.
    /// </summary>
    public static bool IsPrime(uint number)
    {
        if (number < 2)
        {
            return false;
        }

        if (number == 2)
        {
            return true;
        }

        if (number % 2 == 0)
        {
            return false;
        }

        return IsPrime(number, out var primes);
    }

    /// <summary>
    /// Checks if a number is prime and extracts prime numbers as collateral.
    /// </summary>
    private static bool IsPrime(uint number, out List<uint> primes)
    {
        if (number < 2)
        {
            primes = new List<uint>(capacity: 0);
            return false;
        }

        if (number == 2)
        {
            primes = new List<uint>(new uint[] { 2 });
            return true;
        }

        // The sieve lists every prime up to and including number, so number is prime exactly when
        // it is the last entry. Example: 9 gives 2, 3, 5, 7; the last entry is 7, not 9, so 9 is
        // composite. The list also holds every prime divisor of number, which
        // PrimeFactorization(number, primes) requires.
        primes = PrimeNumbersMegaOptimized(number);
        return primes[primes.Count - 1] == number;
    }

    /// <summary>
    /// Performs prime factorization of the given number.
    /// </summary>
    private static List<uint> PrimeFactorization(uint number)
    {
        // A prime is returned as its own single factor. Otherwise the prime list from the
        // primality test is reused for the division, so the sieve runs only once per call. 0 and 1
        // get an empty prime list and therefore an empty factor list.
        if (IsPrime(number, out var primes))
        {
            return new List<uint>(new uint[] { number });
        }

        return PrimeFactorization(number, primes);
    }

    /// <summary>
    /// Performs prime factorization of the given number.
    /// The given prime numbers list must contain all prime
    /// divisors of number.
    /// </summary>
    private static List<uint> PrimeFactorization(uint number, List<uint> primes)
    {
        var factors = new List<uint>(primes.Count);
        int i = 0;
        // Trial division in ascending prime order. A prime that divides is recorded and tried
        // again before moving on, so repeated factors appear once per division and the result
        // stays sorted. Example 12: 2 divides (12 to 6), 2 divides (6 to 3), 2 no longer divides,
        // then 3 equals the remainder, giving 2, 2, 3.
        while (i < primes.Count)
        {
            uint p = primes[i];
            // Division happens only when number differs from p, so the quotient is at least 2.
            // Number therefore never drops to 1; the loop ends when the remainder equals a prime
            // in the list.
            if (number == p)
            {
                factors.Add(p);
                break;
            }
            if (number % p == 0)
            {
                factors.Add(p);
                number /= p;
            }
            else
            {
                i++;
            }
        }

        return factors;
    }

    /// <summary>
    /// Standard calculation method.
    /// </summary>
    private static List<uint> PrimeNumbersStandard(uint upTo)
    {
        // Trial division of each odd candidate by all primes found so far; for upTo below 5 a
        // fixed list is returned. Example upTo 10: 5 and 7 pass, and 9 is divisible by 3, giving
        // 2, 3, 5, 7.
        if (upTo < 2u)
        {
            return new List<uint>(0);
        }

        if (upTo < 3u)
        {
            return new List<uint>(new uint[] { 2 });
        }

        if (upTo < 5u)
        {
            return new List<uint>(new uint[] { 2, 3 });
        }

        List<uint> primes;
        int approxCount = (int)(upTo / 5u); // Approximates the amount of prime numbers found in the range 0-upTo.
        primes = new List<uint>(approxCount);
        primes.Add(2);
        primes.Add(3);

        // 2 and 3 are added up front, so the search starts with number = 5.
        for (uint i = 0x5u; i <= upTo; i += 0x2u) // Increase 'i' by two to skip all even numbers.
        {
            bool isPrime = true;
            for (int j = 0; j < primes.Count; j++)
            {
                if (i % primes[j] == 0u)
                {
                    isPrime = false;
                    break;
                }
            }
            if (isPrime)
            {
                primes.Add(i);
            }
        }
        return primes;
    }

    /// <summary>
    /// First optimization variant.
    /// </summary>
    private static List<uint> PrimeNumbersOptimized(uint upTo)
    {
        if (upTo < 2u)
        {
            return new List<uint>(0);
        }

        if (upTo < 3u)
        {
            return new List<uint>(new uint[] { 2 });
        }

        if (upTo < 5u)
        {
            return new List<uint>(new uint[] { 2, 3 });
        }

        List<uint> primes;
        int approxCount = (int)(upTo / 5u); // Approximates the amount of prime numbers found in the range 0-upTo.
        primes = new List<uint>(approxCount);
        primes.Add(2);
        primes.Add(3);

        // 2 and 3 are added up front, so the search starts with number = 5.
        for (uint i = 0x5u; i <= upTo; i += 0x2u) // Increase 'i' by two to skip all even numbers.
        {
            bool isPrime = true;
            for (int j = 0; j < primes.Count; j++)
            {
                if (i % primes[j] == 0u)
                {
                    isPrime = false;
                    break;
                }
                // Stops once the prime exceeds half the candidate, since no proper divisor of i
                // lies above i / 2. Example i = 7: 2 and 3 do not divide, then 5 > 3 ends the loop
                // and 7 is added.
                if (primes[j] > i / 2u) // This condition optimizes performance.
                {
                    break;
                }
            }
            if (isPrime)
            {
                primes.Add(i);
            }
        }
        return primes;
    }

    /// <summary>
    /// Second optimization variant.
    /// </summary>
    private static List<uint> PrimeNumbersSuperOptimized(uint upTo)
    {
        if (upTo < 2u)
        {
            return new List<uint>(0);
        }

        if (upTo < 3u)
        {
            return new List<uint>(new uint[] { 2 });
        }

        if (upTo < 5u)
        {
            return new List<uint>(new uint[] { 2, 3 });
        }

        List<uint> primes;
        int approxCount = (int)(upTo / 5u); // Approximates the amount of prime numbers found in the range 0-upTo.
        primes = new List<uint>(approxCount);
        primes.Add(2);
        primes.Add(3);

        // 2 and 3 are added up front, so the search starts with number = 5.
        for (uint i = 0x5u; i <= upTo; i += 0x2u) // Increase 'i' by two to skip all even numbers.
        {
            bool isPrime = true;
            for (int j = 0; j < primes.Count; j++)
            {
                if (i % primes[j] == 0u)
                {
                    isPrime = false;
                    break;
                }
                // primes[j] > i / primes[j] holds exactly when primes[j] squared exceeds i, and a
                // composite has a prime factor no larger than its square root. Example i = 29: 2,
                // 3 and 5 do not divide, then 7 > 4 ends the loop and 29 is added. For 25 the
                // factor 5 is still found, because the remainder test runs before this check.
                if (primes[j] > i / primes[j]) // This condition optimizes performance.
                {
                    break;
                }
            }
            if (isPrime)
            {
                primes.Add(i);
            }
        }
        return primes;
    }

    /// <summary>
    /// Third optimization variant.
    /// </summary>
    private static List<uint> PrimeNumbersUltraOptimized(uint upTo)
    {
        // Sieve of Eratosthenes: each number still flagged when reached is prime and crosses out
        // its multiples from 2 * i upward. The numbers left flagged from 2 upward are then
        // collected in ascending order.
        if (upTo < 2u)
        {
            return new List<uint>(0);
        }

        // One flag for each number from 0 to upTo, so each number is its own index.
        bool[] numbers = new bool[upTo + 1];
        // All numbers from 2 up to upTo start flagged as prime.
        for (uint i = 0x2u; i <= upTo; i++)
        {
            numbers[i] = true;
        }

        // The counters are ulong so that i * 2 and j += i cannot wrap around the uint range when
        // upTo is large. upTo itself is not used for crossing out, since its multiples all exceed
        // upTo.
        for (ulong i = 0x2u; i < upTo; i++)
        {
            if (numbers[i])
            {
                for (ulong j = i * 0x2u; j <= upTo; j += i)
                {
                    numbers[j] = false;
                }
            }
        }

        int approxCount = (int)(upTo / 5u); // Approximates the amount of prime numbers found in the range 0-upTo.
        List<uint> primes = new List<uint>(approxCount);
        // Skip numbers 0 and 1
        for (uint i = 0x02u; i <= upTo; i++)
        {
            if (numbers[i])
            {
                primes.Add(i);
            }
        }

        return primes;
    }

    /// <summary>
    /// Fourth optimization variant.
    /// </summary>
    private static List<uint> PrimeNumbersMegaOptimized(uint upTo)
    {
        // Same sieve as PrimeNumbersUltraOptimized, but crossing out starts at i * i, because any
        // smaller multiple i * k with k < i has a prime factor below i and is already crossed out.
        // Example upTo 12: 2 crosses out 4 to 12, 3 crosses out 9 and 12, and 5 starts at 25 and
        // does nothing, leaving 2, 3, 5, 7, 11.
        if (upTo < 2u)
        {
            return new List<uint>(0);
        }

        bool[] numbers = new bool[upTo + 1];
        // All numbers from 2 up to upTo start flagged as prime.
        for (uint i = 0x2u; i <= upTo; i++)
        {
            numbers[i] = true;
        }

        for (ulong i = 0x2u; i < upTo; i++)
        {
            if (numbers[i])
            {
                // As a ulong, i * i cannot overflow for i above 65535, as it would in uint.
                for (ulong j = i * i; j <= upTo; j += i)
                {
                    numbers[j] = false;
                }
            }
        }

        int approxCount = (int)(upTo / 5u); // Approximates the amount of prime numbers found in the range 0-upTo.
        List<uint> primes = new List<uint>(approxCount);
        // Skip numbers 0 and 1
        for (uint i = 0x02u; i <= upTo; i++)
        {
            if (numbers[i])
            {
                primes.Add(i);
            }
        }

        return primes;
    }

    #endregion Berechnung

    /// <summary>
    /// Console entry point: prints primality and factors for sample numbers, times the prime
    /// generators for three ranges and writes the factorizations of 2 to 10000 to primes.txt.
    /// </summary>
    public static void Main(string[] args)
    {
        // 0 and 1 are not prime.
        uint Number = 0;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        try
        {
            // For 0 and 1 the factor list is empty, so PrintPrimeFactors reads list[-1] and throws
            // ArgumentOutOfRangeException. That exception derives from ArgumentException, so the
            // catch below prints an empty line instead.
            Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));
        }
        catch (ArgumentException) // We don't care about 0 and 1 not being proper prime factorization.
        {
            Console.WriteLine();
        }
        Number = 1;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        try
        {
            Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));
        }
        catch (ArgumentException) // We don't care about 0 and 1 not being proper prime factorization.
        {
            Console.WriteLine();
        }

        for (uint i = 2u; i < 14u; i++)
        {
            Number = i;
            Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
            Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));
        }

        Number = 49;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 53;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 997;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 994009;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 147852;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 147853;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Number = 147855;
        Console.WriteLine("{0} is prime: {1}", Number, IsPrime(Number));
        Console.WriteLine(PrintPrimeFactors(PrimeFactorization(Number)));

        Console.WriteLine();
        Console.WriteLine();

        // 78.498 prime numbers from 0 to 1.000.000
        MeasureCalculation(1000000u, 78498u);

        Console.WriteLine();
        Console.WriteLine();

        // 664.579 prime numbers from 0 to 10.000.000
        MeasureCalculation(10000000u, 664579u);

        Console.WriteLine();
        Console.WriteLine();

        // 5.761.455 prime numbers from 0 to 100.000.000
        MeasureCalculation(100000000u, 5761455u);

        Console.WriteLine();
        Console.WriteLine();

        // Writes the prime factorization of all numbers up to 10.000.
        using (StreamWriter writer = new StreamWriter("primes.txt", false, Encoding.GetEncoding("Windows-1252")))
        {
            Number = 10000u;
            // The sieve runs once for the largest number, and the resulting list is shared by
            // every PrimeFactorization(i, primes) call below, since it holds all primes up to each
            // i.
            List<uint> primes = PrimeNumbersMegaOptimized(Number);
            for (uint i = 2u; i <= Number; i++)
            {
                StringBuilder builder = new StringBuilder();
                // {0,10} right-aligns the number in a ten-character field. PrintPrimeFactors ends
                // each entry with a line break, so each number gets its own line in the file.
                builder.Append(string.Format("{0,10}", i));
                builder.Append(": ");
                builder.Append(PrintPrimeFactors(PrimeFactorization(i, primes)));
                writer.Write(builder.ToString());
            }
        }
        Console.WriteLine("Press <Enter> to exit.");
        Console.ReadLine();
    }

    /// <summary>
    /// Returns prime numbers in the form “PRIME * PRIME * PRIME * ... * PRIME”.
    /// </summary>
    /// <exception cref="ArgumentNullException">list is null.</exception>
    private static string PrintPrimeFactors(List<uint> list)
    {
        if (list == null)
        {
            throw new ArgumentNullException("list");
        }

        // Joins the factors with " * " and ends the text with a line break. For 2, 2, 3 it returns
        // "2 * 2 * 3" plus a newline. An empty list throws ArgumentOutOfRangeException at
        // list[list.Count - 1].
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < list.Count - 1; i++)
        {
            builder.Append(string.Format("{0} * ", list[i]));
        }
        builder.AppendLine(list[list.Count - 1].ToString());
        return builder.ToString();
    }

    /// <summary>
    /// Measures the calculation time of different prime-number calculation algorithms.
    /// </summary>
    private static void MeasureCalculation(uint upTo, uint expectedResult)
    {
        // Slower generators run only for smaller ranges. With upTo 100000000 the standard and
        // first optimized variants are skipped, while PrimeNumbersSuperOptimized and both sieves
        // run. The two sieves run for every range.
        if (upTo <= 10000000u)
        {
            MeasureCalculation(PrimeNumbersStandard, upTo, expectedResult);
        }
        if (upTo < 100000000u)
        {
            MeasureCalculation(PrimeNumbersOptimized, upTo, expectedResult);
        }
        if (upTo < 1000000000u)
        {
            MeasureCalculation(PrimeNumbersSuperOptimized, upTo, expectedResult);
        }
        MeasureCalculation(PrimeNumbersUltraOptimized, upTo, expectedResult);
        MeasureCalculation(PrimeNumbersMegaOptimized, upTo, expectedResult);
    }

    /// <summary>
    /// Runs the given function and takes the start and end time.
    /// </summary>
    private static void MeasureCalculation(Func<uint, List<uint>> function, uint upTo, uint expectedResult)
    {
        List<uint> primes;
        // DateTime.Now is read before and after the call to bracket its run time.
        DateTime timeStart = DateTime.Now;
        primes = function.Invoke(upTo);
        DateTime timeEnd = DateTime.Now;
    }

    /// <summary>
    /// Waits until the end of the current frame, then shows the tutorial only outside Zeit_Modus
    /// and only while the saved Primfaktor_Tutorial value is 0, which is also the default when it
    /// was never set. Setting the value to 1 keeps the tutorial hidden for later questions.
    /// Zeit_Modus is read from G_Manager_Neu on this object's own gameObject, not on Script_OBJ.
    /// </summary>
    IEnumerator Frame_Abwarten()
    {
        yield return new WaitForEndOfFrame();

        if (!gameObject.GetComponent<G_Manager_Neu>().Zeit_Modus && PlayerPrefs.GetInt("Primfaktor_Tutorial", 0) == 0)
        {
            Primfaktor_Tutorial.SetActive(true);
            
            PlayerPrefs.SetInt("Primfaktor_Tutorial", 1);
        }
    }
}
