using System;
using UnityEngine;

public static class Utils
{
    /// <summary>
    /// Plays the object's TweenScale forward or back over tweenEndSingleTime seconds of unscaled time.
    /// </summary>
    public static void playTween(this GameObject go, bool forward, Action<GameObject> onTweenReachedHalfWay = null, Action<GameObject> onTweenEnd = null, float tweenEndSingleTime = 1)
    {
        TweenScale tween = go.GetComponent<TweenScale>();
        if (tween == null)
        {
            tween = go.AddComponent<TweenScale>();
        }
        tween.play(forward, tweenEndSingleTime, onTweenReachedHalfWay, onTweenEnd);
    }
}
