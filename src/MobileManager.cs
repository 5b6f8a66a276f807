/*
 * Persistent singleton that passes rateUrl, empty by default, to UtilParking.OpenURL.
 */
using UnityEngine;

public class MobileManager : PersistentLocalSingleton<MobileManager>
{
    public string rateUrl = string.Empty;

    public void rateThisApp()
    {
        UtilParking.OpenURL(rateUrl);
    }
}
