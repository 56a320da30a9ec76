using System;
using UnityEngine;

/// <summary>
/// Remembers the tile whose round is being played and tells every tile to read its stars again.
/// </summary>
public class Fragenkatalog_Kachel : MonoBehaviour
{
    public static event Action Aktualisieren = delegate { };

    public string Kachel_Name;

    public void Set_Kachel_name(string Name)
    {
        Kachel_Name = Name;
    }

    public void Sterne_Updaten()
    {
        Aktualisieren();
    }
}
