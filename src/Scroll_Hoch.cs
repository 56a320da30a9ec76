using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(ScrollRect))]
public class Scroll_Hoch : MonoBehaviour
	{
	
	/// <summary>
	/// Looked up on every access; RequireComponent keeps it present.
	/// </summary>
	private ScrollRect Scroll{ get { return GetComponent<ScrollRect> (); } }

	void Start(){
		// Removed again in OnDestroy, so no handler stays on the static event after the object.
		G_Manager_Neu.Alle_Menue_Hoch += Hoch;
	}

	void OnDestroy(){
		G_Manager_Neu.Alle_Menue_Hoch -= Hoch;
	}

	void Hoch(){
			Scroll.verticalNormalizedPosition=1f;
	}
	}
