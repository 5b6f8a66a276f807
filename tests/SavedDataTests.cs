/*
 * Tests of the save path: LocalDataManager loading save.json into DataManager, panels reading
 * balances, level counts and money from the singletons, and the save outliving a quit. Each test
 * seeds the singletons directly, then reads label text or console output.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SavedDataTests : World
{
    [Fact]
    public void CurrencyPanelShowsTheSavedBalanceOnceLoaded()
    {
        // Written in the working directory, which is persistentDataPath here.
        File.WriteAllText("save.json", "{\"diamonds\":120}");
        var loader = new GameObject("Data").AddComponent<LocalDataManager>();
        // Disabled so Engine.Play skips it; its Start, which loads the file, waits, and the panel
        // must leave its label alone meanwhile.
        loader.enabled = false;
        Text label = Label("-");
        Make<CurrencyPanel>(p => p.coinsLabel = label);
        Engine.Play(1);
        Assert.Equal("-", label.text);
        loader.enabled = true;
        Engine.Play(1);
        Assert.Equal("120$", label.text);
    }

    [Fact]
    public void ArcadeUnlocksAfterSevenCompletedLevels()
    {
        DataManager.Instance.persistentObject.completedLevels.AddRange(new[] { 0, 1, 2, 3 });
        Text status = Label();
        var locked = new GameObject("Locked");
        var button = Make<ArcadeButtonScript>(b => { b.statusUpdate = status; b.lockedStatus = locked; });
        // Four done and seven needed: 7 - 4 = 3.
        Assert.Equal("Complete 3 levels to Unlock", status.text);
        Assert.True(locked.activeSelf);

        DataManager.Instance.persistentObject.completedLevels.AddRange(new[] { 4, 5, 6 });
        button.gameObject.SetActive(false);
        // Toggling runs OnDisable and OnEnable again but not Awake, so the button is expected to
        // recheck on re-enable, now with seven levels.
        button.gameObject.SetActive(true);
        Assert.True(DataManager.Instance.persistentObject.arcadeMode);
        Assert.False(locked.activeSelf);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(4, false)]
    [InlineData(0, false)]
    public void CompletePanelRewardsAndAsksForARatingEveryThirdLevel(int level, bool rated)
    {
        GameHud.Instance.gameStatus.currentLevelMoney = 100;
        Level current = LevelContainer.Instance.currentLevel;
        current.busStations = new[] { new BusStation(), new BusStation() };
        current.busStations[1].passengers.leavingPassengers = 3;
        current.currentSpotIndex = 1;
        DataManager.Instance.persistentObject.diamonds = 10;
        DataManager.Instance.currentLevelNormal = level;
        // The Application stub prints OpenURL lines, so the captured output shows whether a rating
        // was asked.
        MobileManager.Instance.rateUrl = "https://rate.example";
        Text reward = Label(), levelReward = Label();
        string output = Output(() => Make<CompletePanel>(p => { p.reward = reward; p.levelReward = levelReward; }));
        Assert.Equal("You won 450 $", reward.text);
        Assert.Equal("Level Complete: 200$", levelReward.text);
        // Diamonds rise from 10 by the 200 level reward; the rating is expected on level 3 but not
        // on 4 or 0.
        Assert.Equal(210, DataManager.Instance.persistentObject.diamonds);
        Assert.Equal(rated, output.Contains("OpenURL https://rate.example"));
    }

    [Fact]
    public void ArcadeCompletePanelShowsTheLevelMoney()
    {
        GameHud.Instance.gameStatus.currentLevelMoney = 75;
        Text status = Label();
        Make<ArcadeCompletePanel>(p => p.status = status);
        Assert.Equal("You won 75 coins", status.text);
    }

    [Fact]
    public void UrlButtonOpensItsUrlOnlyWhileEnabled()
    {
        var button = Make<ButtonSimpleUrl>(b => b.url = "https://example.org");
        // SendMessage calls OnClick even on a disabled behaviour, so the silence below must come
        // from the button's own enabled check.
        Assert.Contains("OpenURL https://example.org", Output(() => button.gameObject.SendMessage("OnClick")));
        button.enabled = false;
        Assert.Equal("", Output(() => button.gameObject.SendMessage("OnClick")));
    }

    [Fact]
    public void SavedDataOutlivesAQuit()
    {
        new GameObject("Data").AddComponent<LocalDataManager>();
        Engine.Play(1);
        DataManager.Instance.persistentObject.diamonds = 300;
        DataManager.Instance.UnlockArcade();
        Application.Quit();
        // Reset destroys everything, kept objects too. The singletons' cached instances then
        // compare equal to null, so DataManager.Instance makes a fresh one whose values can only
        // come from the file.
        Engine.Reset();
        new GameObject("Data").AddComponent<LocalDataManager>();
        Engine.Play(1);
        Assert.Equal(300, DataManager.Instance.persistentObject.diamonds);
        Assert.True(DataManager.Instance.persistentObject.arcadeMode);
    }
}
