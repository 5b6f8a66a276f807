/*
 * Loads the scene whose build index is one past the active scene's.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TransitionManager : CustomUnitySingleton<TransitionManager>
{
    public void nextScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
