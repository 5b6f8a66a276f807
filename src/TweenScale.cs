/*
 * play stores the direction, duration and callbacks, snaps the scale to its start and enables the
 * component. Each Update advances elapsed on unscaled time, capped at duration, and scales by t or
 * 1 - t. onHalfWay fires once at t 0.5, and at t 1 the component disables itself and calls onEnd.
 */
using System;
using UnityEngine;

/// <summary>
/// Scales its object from zero to full size, or back when played backwards.
/// </summary>
public class TweenScale : MonoBehaviour
{
    bool forward;
    float duration;
    float elapsed;
    Action<GameObject> onHalfWay;
    Action<GameObject> onEnd;

    public void play(bool forward, float duration, Action<GameObject> onHalfWay, Action<GameObject> onEnd)
    {
        this.forward = forward;
        this.duration = duration;
        this.onHalfWay = onHalfWay;
        this.onEnd = onEnd;
        elapsed = 0;
        enabled = true;
        transform.localScale = Vector3.one * (forward ? 0 : 1);
    }

    void Update()
    {
        elapsed = Math.Min(elapsed + Time.unscaledDeltaTime, duration);
        float t = elapsed / duration;
        transform.localScale = Vector3.one * (forward ? t : 1 - t);

        if (t >= 0.5f && onHalfWay != null)
        {
            Action<GameObject> halfWay = onHalfWay;
            // Cleared before the call, so a play() made inside the callback keeps its new
            // onHalfWay.
            onHalfWay = null;
            halfWay(gameObject);
        }
        if (t >= 1)
        {
            enabled = false;
            if (onEnd != null)
            {
                onEnd(gameObject);
            }
        }
    }
}
