using UnityEngine;
using MaterialUI;

/// <summary>
/// Waits a few frames after the scene starts, then plays the start animation and counts this start.
/// This happens once per component lifetime.
/// </summary>
public class Test_Start : MonoBehaviour {
    private int Frames;
    private bool stop;


    public void jetzt() { }

    /// <summary>
    /// Update calls 1 to 5 only count up Frames. The sixth call plays "Da" and adds one start.
    /// Later calls do nothing because stop is set.
    /// </summary>
    void Update()
	{
		if (stop == false)
		{
			if (Frames >= 5)
			{ 
                this.gameObject.GetComponent<EZAnim>().AnimateByName("Da");

                // Returns 0 when the key is absent, so the first start stores 1.
                int Gestartet = PlayerPrefs.GetInt("Gestartet", 0);

                Gestartet += 1;

                PlayerPrefs.SetInt("Gestartet", Gestartet);

                stop = true;

			}
			else {
				Frames += 1;
			}
		}
    }
}
