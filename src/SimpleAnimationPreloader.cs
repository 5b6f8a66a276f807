/*
 * Plays the assigned frame animation on start, then a tween on its object, requesting the next
 * scene from the tween's callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SimpleAnimationPreloader : MonoBehaviour {
    public FramesAnimationUI animationObject;


    void Start() {
        animationObject.play(true, () => {
            Utils.playTween(animationObject.gameObject, true, null, obj => {
                TransitionManager.Instance.nextScene();
            });
        });
    }
}
