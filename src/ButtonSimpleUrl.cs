/*
 * Opens the configured URL through UtilParking on click, ignoring clicks while the component is
 * disabled.
 */
using UnityEngine;

public class ButtonSimpleUrl : MonoBehaviour
{
    public string url = string.Empty;

    private void Start()
    {
    }

    private void OnClick()
    {
        if (!enabled)
        {
            return;
        }

        UtilParking.OpenURL(url);
    }
}
