/*
 * Base of the question components: it keeps the shared scripts object, the component's own screen,
 * the topic seed, difficulty, question number and the solution texts. While a component is enabled
 * it is subscribed to G_Manager_Neu.Screens_Deaktivieren, and that event hides its screen.
 */
using UnityEngine;

namespace Grundklasse
{
    /// <summary>
    /// Common part of every question class: the question screen, the tile's topic seed and
    /// difficulty, and the solution texts of the generated exercises.
    /// </summary>
    public class Fragen_Basis : MonoBehaviour
    {
        public GameObject Script_OBJ;
        public GameObject Aufgaben_Screen;

        /// <summary>
        /// Dreieck_Fragen reads 1 to 4 and treats any other value as 1.
        /// </summary>
        public int Schwierigkeitsgrad;
        public int Thema_Int;
        public int Frage_Int;
        public int Frage_Abwechslung = 1;
        public int Start_int;

        public string Richtig_Text_Deutsch;
        public string Richtig_Text_Englisch;

        void OnEnable()
        {
            // Unsubscribing in OnDisable keeps a disabled component from reacting to the event.
            G_Manager_Neu.Screens_Deaktivieren += Screen_Deaktivieren;
        }

        void OnDisable()
        {
            G_Manager_Neu.Screens_Deaktivieren -= Screen_Deaktivieren;
        }

        void Screen_Deaktivieren()
        {
            Aufgaben_Screen.SetActive(false);
        }

        public void Set_GesamtThema(int Thema, int Schwierigkeitsgrad)
        {
            Thema_Int = Thema;
            this.Schwierigkeitsgrad = Schwierigkeitsgrad;
        }

        public bool istGerade(int Zahl)
        {
            return Zahl % 2 == 0;
        }

        public bool keinKomma(float Zahl)
        {
            // The remainder after division by 1 is 0 only for whole numbers: 2.5f gives 0.5 and
            // false, while -3f gives true.
            return Zahl % 1 == 0;
        }

        public void Geschummelt_Generisch()
        {
            Script_OBJ.GetComponent<G_Manager_Neu>().Geschummelt_Text(Richtig_Text_Deutsch, Richtig_Text_Englisch);
        }
    }
}
