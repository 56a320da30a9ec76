/*
 * Shows a topic tile: its label in the current language and zero to three star sprites read from
 * PlayerPrefs. Its button methods pass a topic number and difficulty to the question components on
 * Script_OBJ. Both displays refresh on enable and whenever the static events from
 * Fragenkatalog_Kachel or Sprache_Wechseln fire while the tile is enabled. Each set method also
 * registers a name with Fragenkatalog_Kachel, usually the same Kachel_Prefs_Name the star key is
 * built from.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kachel : MonoBehaviour {

	/// <summary>
	/// Every method looks up G_Manager_Neu, Fragenkatalog_Kachel or one of the six question
	/// components on this object with GetComponent.
	/// </summary>
	public GameObject Script_OBJ;
	public int Thema_Int;

	//Variablen für die Ergebnisse
	public string Kachel_Prefs_Name; //Variable zum Ermitteln von ergebnissen

	public Text Kachel_Text;
	public string Kachel_Englisch;
	public string Kachel_Deutsch;

	public GameObject Stern_1;
	public GameObject Stern_2;
	public GameObject Stern_3;

	public Sprite Stern_Da;
	public Sprite Stern_Weg;

	public bool Freigeschaltet;
	public GameObject Freigeschaltet_OBJ;

	/// <summary>
	/// Both updates run right after subscribing, so a tile that was disabled while an event fired
	/// still shows the current stars and language.
	/// </summary>
	void OnEnable(){
		Fragenkatalog_Kachel.Aktualisieren += Fragen_Updaten;
		Sprache_Wechseln.Sprache_Gewechselt += Sprache_Updaten;

		Fragen_Updaten ();
		Sprache_Updaten ();
	}

	/// <summary>
	/// The events are static, so a handler left subscribed would keep updating a disabled tile.
	/// </summary>
	void OnDisable(){
		Fragenkatalog_Kachel.Aktualisieren -= Fragen_Updaten;
		Sprache_Wechseln.Sprache_Gewechselt -= Sprache_Updaten;
	}

	/// <summary>
	/// Deutsch shows Kachel_Deutsch, while Englisch and any other language value fall back to
	/// Kachel_Englisch.
	/// </summary>
	public void Sprache_Updaten(){
			switch(Script_OBJ.GetComponent<G_Manager_Neu> ().Jetzt_Sprache){
			case Sprache.Deutsch:
				Kachel_Text.text = Kachel_Deutsch;
				break;
			case Sprache.Englisch:
				Kachel_Text.text = Kachel_Englisch;
				break;
			default:
				Kachel_Text.text = Kachel_Englisch;
				break;
			}
	}

	/// <summary>
	/// For a name "X" and a stored 2, the key is "SterneX": stars 1 and 2 get Stern_Da and star 3
	/// gets Stern_Weg. A missing key or a value outside 0 to 3 leaves the sprites unchanged.
	/// </summary>
	public void Fragen_Updaten(){
		if(PlayerPrefs.HasKey("Sterne" + Kachel_Prefs_Name)){
			switch(PlayerPrefs.GetInt("Sterne" + Kachel_Prefs_Name)){
			case 0:
				Stern_1.GetComponent<Image>().sprite = Stern_Weg;
				Stern_2.GetComponent<Image>().sprite = Stern_Weg;
				Stern_3.GetComponent<Image>().sprite = Stern_Weg;
				break;
			case 1:
				Stern_1.GetComponent<Image>().sprite = Stern_Da;
				Stern_2.GetComponent<Image>().sprite = Stern_Weg;
				Stern_3.GetComponent<Image>().sprite = Stern_Weg;
				break;
			case 2:
				Stern_1.GetComponent<Image>().sprite = Stern_Da;
				Stern_2.GetComponent<Image>().sprite = Stern_Da;
				Stern_3.GetComponent<Image>().sprite = Stern_Weg;
				break;
			case 3:
				Stern_1.GetComponent<Image>().sprite = Stern_Da;
				Stern_2.GetComponent<Image>().sprite = Stern_Da;
				Stern_3.GetComponent<Image>().sprite = Stern_Da;
				break;
			}
		}
	}
	/// <summary>
	/// Registers only the name without setting any topic.
	/// </summary>
	public void Set_Name(){
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}

	//--------Aufgaben, wo ich die themen tatsachlich update
	public void Rechnungen_Generic_Set(int Schwierigkeitsgrad){
		// The six methods here differ only in the question component they address. Each sets that
		// component's topic and difficulty, then registers this tile's name.
		Script_OBJ.GetComponent<Rechnungen_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}
	public void Zahlenreihe_Generic_Set(int Schwierigkeitsgrad){
		Script_OBJ.GetComponent<Zahlenreihen_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}
	public void Tabelle_Generic_Set(int Schwierigkeitsgrad){
		Script_OBJ.GetComponent<Tabelle_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}
	public void Dreisatz_Generic_Set(int Schwierigkeitsgrad){
		Script_OBJ.GetComponent<Dreisatz_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}
	public void Dreiecke_Generic_Set(int Schwierigkeitsgrad){
		Script_OBJ.GetComponent<Dreieck_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}
	public void Primfaktor_Generic_Set(int Schwierigkeitsgrad){
		Script_OBJ.GetComponent<Primfaktor_Fragen> ().Set_GesamtThema (Thema_Int, Schwierigkeitsgrad);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name (Kachel_Prefs_Name);
	}

	//------Fragenkatalog_Zeit------------
	public void Alles_Einfach_Set(){
		// After switching on G_Manager_Neu's Zufall setting, each of the six components gets its
		// own random topic at difficulty 1. The int form of Random.Range(30, 500) yields 30 to
		// 499. The fixed name "Zufall" replaces the tile's own name.
		Script_OBJ.GetComponent<G_Manager_Neu> ().Set_Zufall (true);
		Script_OBJ.GetComponent<Rechnungen_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Zahlenreihen_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Tabelle_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Dreisatz_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Dreieck_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Primfaktor_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name ("Zufall");
	}

	public void Alles_Zeit_Set(){
		// Same as Alles_Einfach_Set, except that the registered name is "Auf_Zeit".
		Script_OBJ.GetComponent<G_Manager_Neu> ().Set_Zufall (true);
		Script_OBJ.GetComponent<Rechnungen_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Zahlenreihen_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Tabelle_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Dreisatz_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Dreieck_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Primfaktor_Fragen> ().Set_GesamtThema (Random.Range (30, 500), 1);
		Script_OBJ.GetComponent<Fragenkatalog_Kachel> ().Set_Kachel_name ("Auf_Zeit");
	}
}
