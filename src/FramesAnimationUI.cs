/*
 * play restarts the clock and shows the first frame at once. Each Update then adds unscaled time
 * and shows frame elapsed / frameTime. When that passes the last frame, playback stops and
 * onComplete is called once. Playing backward reverses the frame order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows its frames on its object's Image one after another, one per frameTime of unscaled time.
/// </summary>
public class FramesAnimationUI : MonoBehaviour
{
    public Sprite[] frames;
    public float frameTime = 0.1f;

    bool forward;
    bool playing;
    float elapsed;
    Action onComplete;

    public void play(bool forward, Action onComplete)
    {
        this.forward = forward;
        this.onComplete = onComplete;
        elapsed = 0;
        playing = true;
        show(0);
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        elapsed += Time.unscaledDeltaTime;
        // For example, with frameTime 0.25 and three frames, elapsed 0.5 shows frame 2, and 0.75
        // gives 3, which ends playback.
        int frame = (int)(elapsed / frameTime);
        if (frame < frames.Length)
        {
            show(frame);
            return;
        }
        playing = false;
        if (onComplete != null)
        {
            onComplete();
        }
    }

    void show(int frame)
    {
        GetComponent<Image>().sprite = frames[forward ? frame : frames.Length - 1 - frame];
    }
}
