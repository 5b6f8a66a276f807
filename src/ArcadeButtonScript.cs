/*
 * Shows or hides an arcade lock overlay each time the object is enabled, reading the unlocked flag
 * from persisted data. While fewer than seven levels are completed it shows how many remain; once
 * seven or more are done it unlocks arcade mode through DataManager and hides the overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArcadeButtonScript : MonoBehaviour
{
    public GameObject lockedStatus;
    public Text statusUpdate;

    internal bool isUnlocked
    {
        get
        {
            return DataManager.Instance.persistentObject.arcadeMode;
        }
    }

    private void OnEnable()
    {
        ToggleStatus();
    }

    public void ToggleStatus()
    {
        lockedStatus.SetActive(!isUnlocked);

        // For example, 4 completed levels give 3 remaining, while 7 or more give zero or less and
        // take the unlock branch.
        int remainingLevels = 7 - DataManager.Instance.NumberOfCompletedLevels;

        if (remainingLevels > 0)
        {
            statusUpdate.text = "Complete " + remainingLevels + " levels to Unlock";
        }
        else
        {
            // Unlocking here changes isUnlocked, so the lock overlay must be re-evaluated right
            // after.
            DataManager.Instance.UnlockArcade();
            lockedStatus.SetActive(!isUnlocked);
        }
    }
}
