/*
 * Plays the logo tween; once it reaches halfway, endAnimation waits a delay of 1 and then asks
 * TransitionManager for the next scene.
 */
using UnityEngine;

public class PreloaderSimpleTween : MonoBehaviour {
    public GameObject logo;

    private void Start() {
        logo.playTween(true, tweenEndSingleTime: 1, onTweenReachedHalfWay: (go) => {
            endAnimation();
        });
    }

    private void endAnimation() {
        UnScaledTime.Instance.setDelay(1, () => {
            TransitionManager.Instance.nextScene();
        });
    }
}
