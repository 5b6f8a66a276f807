/// <summary>
/// Serializable holder of a single int, currentLevelMoney.
/// </summary>
[System.Serializable]
public class GameStatus
{
    public int currentLevelMoney;
}
