/*
 * Restarts by loading the scene at build index 0, whichever scene is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGame : MonoBehaviour {

	public void Restart()
    {
        SceneManager.LoadScene(0);
    }

}
