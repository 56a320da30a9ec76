using System.Collections.Generic;
using System.IO;
using SQLite;
using UnityEngine;

/// <summary>
/// Opens a question database from the StreamingAssets folder, read-only.
/// </summary>
public class DataService
{
    private SQLiteConnection _connection;

    public DataService(string DatabaseName)
    {
        _connection = new SQLiteConnection(Path.Combine(Application.streamingAssetsPath, DatabaseName), SQLiteOpenFlags.ReadOnly);
    }

    public IEnumerable<Person> GetPersons()
    {
        return _connection.Table<Person>();
    }
}
