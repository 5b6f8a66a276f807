/// <summary>
/// Serializable data: a busStations array, null until assigned, and an int currentSpotIndex.
/// </summary>
[System.Serializable]
public class Level
{
    public BusStation[] busStations;
    public int currentSpotIndex;
}
