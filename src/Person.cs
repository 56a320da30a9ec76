/// <summary>
/// Maps one SQLite4Unity3d table row of five int and six string columns; the attribute above
/// Sprache makes it the auto-incrementing primary key.
/// </summary>
public class Person {

	[SQLite4Unity3d.PrimaryKey, SQLite4Unity3d.AutoIncrement]

	public int  Sprache { get; set; }
	public int Thema { get; set; }
	public int Frage { get; set; }
	public int  Frage_Art { get; set; }
	public int Frage_Antwort { get; set; }
	public string Der_Text_1 { get; set; }
	public string Der_Text_2 { get; set; }
	public string Der_Text_3 { get; set; }
	public string Der_Text_4 { get; set; }
	public string Der_Text_5 { get; set; }
	public string Der_Text_6 { get; set; }

	}
