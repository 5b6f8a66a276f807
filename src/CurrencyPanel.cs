/*
 * Refreshes a coin label every frame with the saved diamond count followed by a dollar sign, but
 * only after local data has finished loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyPanel : MonoBehaviour
{
    public Text coinsLabel;

    private void Update()
    {
        if (CustomUnitySingletonPersistent<LocalDataManager>.Instance.isDataLoaded)
        {
            coinsLabel.text = DataManager.Instance.persistentObject.diamonds.ToString() + "$";
        }
    }
}
