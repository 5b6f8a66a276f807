// Plays the host's part: builds the objects of the game's first two scenes as they load, then plays frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Declared outside the handler so the lines after Engine.Play can read the labels scene 1 builds;
// they stay null until it loads.
Text coins = null, arcadeStatus = null;

// Registered before LoadScene(0), which raises sceneLoaded inside the call.
SceneManager.sceneLoaded += scene =>
{
    Console.WriteLine("Scene " + scene.buildIndex + " loaded");
    if (scene.buildIndex == 0)
    {
        new GameObject("Preloader").AddComponent<PreloaderSimpleTween>().logo = new GameObject("Logo");
        new GameObject("LocalDataManager").AddComponent<LocalDataManager>();
    }
    else if (scene.buildIndex == 1)
    {
        coins = new GameObject("Coins").AddComponent<Text>();
        arcadeStatus = new GameObject("ArcadeStatus").AddComponent<Text>();
        var menu = new GameObject("Menu");
        // Inactive while components are added and wired, so their fields are set before
        // SetActive(true) runs Awake and OnEnable.
        menu.SetActive(false);
        menu.AddComponent<CurrencyPanel>().coinsLabel = coins;
        var arcade = menu.AddComponent<ArcadeButtonScript>();
        arcade.statusUpdate = arcadeStatus;
        arcade.lockedStatus = new GameObject("Locked");
        menu.SetActive(true);
    }
};

SceneManager.LoadScene(0);
// 96 frames of 1/32 s: three seconds of unscaled time.
Engine.Play(96);
Console.WriteLine("Coins: " + coins.text);
Console.WriteLine("Arcade: " + arcadeStatus.text);
Application.Quit();
