/// <summary>
/// The columns of one question row, as DB_Script.DB_Update fills them.
/// </summary>
public class Rueckgabe
{
    public int Fragen_A_1;
    public int Antwort_A_1;
    public string Der_Text_1;
    public string Der_Text_2;
    public string Der_Text_3;
    public string Der_Text_4;
    public string Der_Text_5;
    public string Der_Text_6;
}
