/*
 * Plays one frame at a time until the active scene leaves index 0, at most 200 frames, and checks
 * when and in what order the preloaders act. The last test checks that a restart returns to scene
 * 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneFlowTests : World
{
    [Fact]
    public void PreloaderLoadsTheNextSceneOneSecondAfterTheLogoIsHalfWay()
    {
        var logo = new GameObject("Logo");
        new GameObject("Preloader").AddComponent<PreloaderSimpleTween>().logo = logo;
        float halfWay = -1;
        for (int i = 0; i < 200 && SceneManager.GetActiveScene().buildIndex == 0; i++)
        {
            Engine.Play(1);
            if (halfWay < 0 && logo.transform.localScale.x >= 0.5f)
            {
                halfWay = Time.unscaledTime;
            }
        }
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // Exact float equality holds because every frame adds 1/32 s, which floats hold exactly;
        // the load must come 32 frames after the halfway frame.
        Assert.Equal(halfWay + 1, Time.unscaledTime);
    }

    [Fact]
    public void AnimationPreloaderPlaysTheFramesThenTheTweenThenLoads()
    {
        var frames = new[] { new Sprite(), new Sprite(), new Sprite() };
        Image image = new GameObject("Animation").AddComponent<Image>();
        var animation = image.gameObject.AddComponent<FramesAnimationUI>();
        animation.frames = frames;
        animation.frameTime = 0.25f;
        new GameObject("Preloader").AddComponent<SimpleAnimationPreloader>().animationObject = animation;
        var shown = new List<Sprite>();
        // Engine.Reset leaves the clock running, so times are measured from here.
        float start = Time.unscaledTime;
        for (int i = 0; i < 200 && SceneManager.GetActiveScene().buildIndex == 0; i++)
        {
            Engine.Play(1);
            if (shown.LastOrDefault() != image.sprite)
            {
                shown.Add(image.sprite);
            }
        }
        Assert.Equal(frames, shown);
        Assert.Equal(1, image.transform.localScale.x);
        // 1.75 s of unscaled time, allowing up to three frames' lag.
        Assert.InRange(Time.unscaledTime - start, 1.75f, 1.75f + 3 * Engine.step);
    }

    [Fact]
    public void RestartLoadsTheFirstScene()
    {
        SceneManager.LoadScene(2);
        var level = new GameObject("Level");
        level.AddComponent<RestartGame>().Restart();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        // The level object was not kept by DontDestroyOnLoad, so the load destroyed it and it
        // converts to false.
        Assert.False(level);
    }
}
