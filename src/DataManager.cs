/*
 * Persistent singleton holding PersistentData and the current normal level;
 * NumberOfCompletedLevels counts completedLevels, duplicates included, and UnlockArcade sets
 * arcadeMode.
 */
using UnityEngine;

public class DataManager : CustomUnitySingletonPersistent<DataManager>
{
    public PersistentData persistentObject = new PersistentData();
    public int currentLevelNormal;

    public int NumberOfCompletedLevels
    {
        get { return persistentObject.completedLevels.Count; }
    }

    public void UnlockArcade()
    {
        persistentObject.arcadeMode = true;
    }
}
