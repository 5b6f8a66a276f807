/*
 * setDelay stores an action with its due time on the unscaled clock; each Update runs and removes
 * every entry that is due.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs delayed actions on unscaled time.
/// </summary>
public class UnScaledTime : CustomUnitySingleton<UnScaledTime>
{
    List<(float time, Action action)> delays = new List<(float time, Action action)>();

    public void setDelay(float seconds, Action action)
    {
        delays.Add((Time.unscaledTime + seconds, action));
    }

    void Update()
    {
        // Loops over a copy, so entries can be removed; any added by a running action wait for the
        // next frame.
        foreach (var delay in delays.ToArray())
        {
            if (Time.unscaledTime >= delay.time)
            {
                delays.Remove(delay);
                delay.action();
            }
        }
    }
}
