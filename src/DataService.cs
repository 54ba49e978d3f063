/*
 * Opens a SQLite database in the app's persistent data folder and serves read queries on the Majas
 * table. If no copy exists there yet, it first copies the file out of the packaged assets. The
 * constructor must run before any query, and Close ends the connection that all the queries share.
 */
using UnityEngine;
using SQLite4Unity3d;
using System.Collections;
using System.Collections.Generic;

public class DataService
{
    private SQLiteConnection _connection;

    public DataService(string DatabaseName)
    {
        string dbPath = string.Format(@"{0}/{1}", Application.persistentDataPath, DatabaseName);

        if (!System.IO.File.Exists(dbPath)) 
        {
            Debug.Log("Database not in Persistent path");

            var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            while (!loadDb.isDone) { }

            System.IO.File.WriteAllBytes (dbPath, loadDb.bytes); 
            Debug.Log ("Database written"); 
        }

        _connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create);

    }

    public IEnumerable<Majas> GetMajas()
    {

        return _connection.Table<Majas>();
    }

    public IEnumerable<Majas> GetMajasByParent(int parent_id)
    {

        return _connection.Table<Majas>().Where(x => x.parent == parent_id);

    }
    public Majas GetMajasById(int id)
    {

        // FirstOrDefault yields null when no row has this id.
        return _connection.Table<Majas>().Where(x => x.id == id).FirstOrDefault();

    }

    public IEnumerable<Majas> GetMajasByType(string tipe)
    {
        return _connection.Table<Majas>().Where(x => x.tipe == tipe);
    }

    public void Close()
    {
        _connection.Close();
    }

}
