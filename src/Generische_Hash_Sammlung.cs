/*
 * Returns a repeatable pseudo-random integer below Maximal, seeded from both arguments.
 */
using UnityEngine;

public class Generische_Hash_Sammlung : MonoBehaviour
{
    public  System.Random rand;
    
    public int Randomizer_3(int Maximal, int Frage_int, int Thema_int, bool mitNull = false)
    {
        rand = new System.Random(Frage_int + Thema_int + 351);
        int erg = rand.Next(Maximal);
        // Unless mitNull is set, zero is rerolled with another seed, then forced to 1.
        if (!mitNull && erg == 0)
        {
            rand = new System.Random(Frage_int + Thema_int + 127);
            erg = rand.Next(Maximal);
            if (erg == 0)
                erg = 1;
        }
        return erg;
    }
}
