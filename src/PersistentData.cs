using System.Collections.Generic;

/// <summary>
/// The saved data: coin balance, arcade unlock and the completed normal levels.
/// </summary>
[System.Serializable]
public class PersistentData
{
    public int diamonds;
    public bool arcadeMode;
    public List<int> completedLevels = new List<int>();
}
