using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns experience stored in PlayerPrefs into levels, with 100 exp per level.
/// </summary>
public class Level_Update : MonoBehaviour
{
    private int exp;
    private int exp2;
    private int level;
    public Text Text_Level;
    public Slider Text_Exp;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Missing keys read as 0.
        exp = PlayerPrefs.GetInt("Spieler_Exp");//int exp ist spieler exp
        level = PlayerPrefs.GetInt("Spieler_Level");//int level ist level des spielers
        Text_Exp.value = exp; // exp balkens value ist exp
        Text_Level.text = "Level: " + level; //text level text ist level: wert

        // Only one level is added per frame, and leftover exp carries over. For example, 130 exp
        // gives one more level and 30 exp. 230 exp needs two frames.
        if (exp >= 100)//wenn exp mehr oder gleich 100
        {
            level += 1; //level hoch
            exp -= 100;// exp weg
            PlayerPrefs.SetInt("Spieler_Level", level);//in playerpref setzen level ist wert
            PlayerPrefs.SetInt("Spieler_Exp", exp);//in playerpref setzen exp ist wert
        }
    }

    public void Level_Geschafft()
    {
        exp2 = PlayerPrefs.GetInt("Spieler_Exp");
        // Four calls give 120 exp, which becomes one level up with 20 left over.
        exp2 += 30; //exp + 30
        PlayerPrefs.SetInt("Spieler_Exp", exp2); //exp in playerpref wert merken
    }
}
