/*
 * When the level-complete panel is enabled, it computes and shows the level's total reward and
 * adds a flat 200 to the saved diamonds. On every third normal level (3, 6, 9 and so on) it also
 * asks MobileManager to prompt for an app rating.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompletePanel : BaseUIButtonScript
{
    public Text reward;
    public Text levelReward;

    private void OnEnable()
    {
        Reward();

        if (DataManager.Instance.currentLevelNormal != 0 && DataManager.Instance.currentLevelNormal % 3 == 0)
        {
            PersistentLocalSingleton<MobileManager>.Instance.rateThisApp();
        }
    }

    void Reward()
    {

        // The total is 50 per leaving passenger at the current bus station, plus the level's
        // money, plus a 200 bonus; for example, 4 passengers and 120 money give 520.
        int totalReward = CustomUnitySingleton<LevelContainer>.Instance.currentLevel.busStations[CustomUnitySingleton<LevelContainer>.Instance.currentLevel.currentSpotIndex].passengers.leavingPassengers * 50 + game.gameStatus.currentLevelMoney + 200;
        reward.text = "You won " + totalReward + " $";

        levelReward.text = "Level Complete: 200$";

        // Only the fixed 200 goes into the saved diamonds, not the displayed total.
        DataManager.Instance.persistentObject.diamonds += 200;

    }

    GameHud game
    {
        get { return CustomUnitySingleton<GameHud>.Instance; }
    }

}
