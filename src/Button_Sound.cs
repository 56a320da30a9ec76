using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makes sure Taste always finds a Button.
/// </summary>
[RequireComponent(typeof(Button))]
public class Button_Sound : MonoBehaviour //über public void mit button klick ausgelößt wird code kann aber auch hier mit button klick ausgelößt werden
{
    public GameObject Script_OBJ;

    Button Taste => GetComponent<Button>();

    void Start()
    {
        // Script_OBJ must carry an Audio_Manager, otherwise each click throws.
        Taste.onClick.AddListener(() => Script_OBJ.GetComponent<Audio_Manager>().Abspielen("Klick"));// wenn man klickt wird zum audioscript gegangen dort im manager wird klick abgespielt
    }
}
