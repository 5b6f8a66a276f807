using System.IO;
using UnityEngine;

/// <summary>
/// Loads the save file into DataManager when it starts and writes it back on quit.
/// </summary>
public class LocalDataManager : CustomUnitySingletonPersistent<LocalDataManager>
{
    public bool isDataLoaded;

    string path
    {
        get { return Path.Combine(Application.persistentDataPath, "save.json"); }
    }

    void Start()
    {
        DataManager.Instance.persistentObject = File.Exists(path) ? JsonUtility.FromJson<PersistentData>(File.ReadAllText(path)) : new PersistentData();
        isDataLoaded = true;
    }

    void OnApplicationQuit()
    {
        File.WriteAllText(path, JsonUtility.ToJson(DataManager.Instance.persistentObject));
    }
}
