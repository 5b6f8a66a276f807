/*
 * On enable, shows the money earned in the current level, read from the game HUD, as coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArcadeCompletePanel : MonoBehaviour
{
    public Text status;

    private void OnEnable()
    {
        int total = CustomUnitySingleton<GameHud>.Instance.gameStatus.currentLevelMoney;

        status.text = "You won " + total + " coins";
    }
}
