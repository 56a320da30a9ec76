/*
 * Switches between a list menu and a topic's difficulty sub-menu with EZAnim animations.
 * WechselnDa and WechselnWeg map a topic string to one of six sub-menu objects and start a
 * coroutine. Menue_Vorne, shared by both coroutines, tells a pending hide whether the sub-menu was
 * opened again in the meantime. MenueWechseln sets which menu gets hidden and restored.
 */
using UnityEngine;
using System.Collections;

public class Menue_Script : MonoBehaviour {

	public GameObject Aktuelles_Menue;

	//alle Menüpunkte
	public GameObject Allgemeines_Menue;
	public GameObject Minispiel_Menue;
	public GameObject Statistiken_Menue;

	public GameObject Zahlenreihen;
	public GameObject Mathe;
	public GameObject Tabellen;
	public GameObject Primfaktor;
	public GameObject Dreisatz;
	public GameObject Dreiecke;

	/// <summary>
	/// This is set false when a sub-menu opens and true when it closes. UnterMenueWechselnWeg
	/// checks it after its delay.
	/// </summary>
	bool Menue_Vorne = true;

	IEnumerator UnterMenueWechselnDa(GameObject Ort){
		Menue_Vorne = false;
		Aktuelles_Menue.GetComponent<MaterialUI.EZAnim> ().AnimateByName ("Weg");
		Ort.SetActive (true);
		Transform[] Kinder = Ort.GetComponentsInChildren<Transform>();
		// Waits until the end of the frame before playing "Da" on every child named
		// "Schwierigkeit". GetComponentInParent also checks that child itself.
		yield return new WaitForEndOfFrame ();
		foreach (Transform z in Kinder) {
			if (z.name == "Schwierigkeit") {
				Debug.Log (z.name);
				z.GetComponentInParent<MaterialUI.EZAnim> ().AnimateByName ("Da");
			}
		}
	}
	IEnumerator UnterMenueWechselnWeg(GameObject Ort){
		Menue_Vorne = true;
		Aktuelles_Menue.SetActive (true);
		yield return new WaitForEndOfFrame ();
		Aktuelles_Menue.GetComponent<MaterialUI.EZAnim> ().AnimateByName ("Da");

		Transform[] Kinder = Ort.GetComponentsInChildren<Transform>();
		foreach (Transform z in Kinder) {
			if (z.name == "Schwierigkeit") {
				Debug.Log (z.name);
				z.GetComponentInParent<MaterialUI.EZAnim> ().AnimateByName ("Weg");
			}
		}
		// Ort is deactivated only if no sub-menu was opened during these two seconds, because an
		// opening would have set Menue_Vorne to false.
		yield return new WaitForSeconds (2f);
		if (Menue_Vorne) {
			Ort.SetActive (false);
		}
	}

	public void MenueWechseln(GameObject Ort){
		Aktuelles_Menue = Ort;
	}

	//Um von der Liste zum modus zu kommen...
	public void WechselnDa(string menueArt){
		// Strings other than the six listed start nothing.
		switch (menueArt){
		case "Zahlenreihen":
			StartCoroutine(UnterMenueWechselnDa( Zahlenreihen));
			break;
		case "Mathe Aufgaben":
			StartCoroutine(UnterMenueWechselnDa( Mathe));
			break;
		case "Tabellenrechnungen":
			StartCoroutine(UnterMenueWechselnDa( Tabellen));
			break;
		case "Primfaktor":
			StartCoroutine(UnterMenueWechselnDa( Primfaktor));
			break;
		case "Dreisatz":
			StartCoroutine(UnterMenueWechselnDa( Dreisatz));
			break;
		case "Dreiecke":
			StartCoroutine(UnterMenueWechselnDa( Dreiecke));
			break;
		}
	}
	public void WechselnWeg(string menueArt){
		switch (menueArt){
		case "Zahlenreihen":
			StartCoroutine(UnterMenueWechselnWeg( Zahlenreihen));
			break;
		case "Mathe Aufgaben":
			StartCoroutine(UnterMenueWechselnWeg( Mathe));
			break;
		case "Tabellenrechnungen":
			StartCoroutine(UnterMenueWechselnWeg( Tabellen));
			break;
		case "Primfaktor":
			StartCoroutine(UnterMenueWechselnWeg( Primfaktor));
			break;
		case "Dreisatz":
			StartCoroutine(UnterMenueWechselnWeg( Dreisatz));
			break;
		case "Dreiecke":
			StartCoroutine(UnterMenueWechselnWeg( Dreiecke));
			break;
		}
	}
}
