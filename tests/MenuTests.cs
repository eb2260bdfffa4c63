/*
 * Tests for the main menu and level-map behaviours: the Play button picking a map scene from level
 * progress, interstitial and rewarded-video ads, the daily reward, the rate-us prompt,
 * achievements and profile reset. Each test builds components through the inherited Add, Wire and
 * Hook helpers, advances them with Host.Frame or Host.Run, and then checks scenes, PlayerPrefs,
 * static counters and the Appodeal and Play Games records. Progress is set beforehand with
 * Complete, so a component's first frame already sees it.
 */
using System.Collections.Generic;
using System.Threading;
using AppodealAds.Unity.Api;
using GooglePlayGames;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// M1 to M6 of shared/JOBS.md: the menu and the level map as their scenes would hold them.
public class MenuTests : Play
{
    static void Complete(string levels)
    {
        // RemoveEmptyEntries makes an empty string complete nothing, which is how M1 checks the
        // scene opened with no progress at all.
        foreach (string level in levels.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            MadLevelProfile.SetCompleted(level, true);
    }

    [Fact]
    public void M1_Play_opens_the_map_section_that_progress_reached_and_the_store_scene_7()
    {
        LevelMapChecker play = Wire(Add<LevelMapChecker>());
        Storebutton store = Wire(Add<Storebutton>());
        Host.Frame();
        var opened = new List<int>();
        // Completions are never cleared inside the loop, so each pass also keeps the levels from
        // earlier passes. Level9 alone opens scene 5, Level9 plus Level18 opens 8, and all three
        // open 6.
        foreach (string level in new[] { "", "Level9", "Level18", "Level27" })
        {
            Complete(level);
            play.OnPlayButtonclick();
            opened.Add(SceneManager.GetActiveScene().buildIndex);
        }
        Assert.Equal(new[] { 1, 5, 8, 6 }, opened);
        Assert.True(play.ButtonSound.isPlaying);

        store.OnClickOnStoreButton();
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Interstitials_come_from_the_third_play_and_the_fourth_store_click_when_loaded()
    {
        LevelMapChecker play = Wire(Add<LevelMapChecker>());
        Host.Frame();
        // Emptiness is checked before each click, so the first two clicks must show nothing and
        // only the third may show the interstitial.
        for (int click = 1; click <= 3; click++)
        {
            Assert.Empty(Appodeal.shown);
            play.OnPlayButtonclick();
        }
        Assert.Equal(new[] { Appodeal.INTERSTITIAL }, Appodeal.shown);
        // After an interstitial is shown, the stored click count goes back to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("TimeforInterstitial"));

        Storebutton store = Wire(Add<Storebutton>());
        Host.Frame();
        // Three store clicks add nothing to the single play-button ad, and the fourth adds a
        // second one.
        for (int click = 1; click <= 3; click++) store.OnClickOnStoreButton();
        Assert.Single(Appodeal.shown);
        store.OnClickOnStoreButton();
        Assert.Equal(2, Appodeal.shown.Count);
    }

    [Fact]
    public void With_no_interstitial_loaded_the_click_count_keeps_rising()
    {
        // With no interstitial to fill, no ad is shown and all four clicks stay counted.
        Appodeal.noFill = Appodeal.INTERSTITIAL;
        LevelMapChecker play = Wire(Add<LevelMapChecker>());
        Host.Frame();
        for (int click = 1; click <= 4; click++) play.OnPlayButtonclick();
        Assert.Empty(Appodeal.shown);
        Assert.Equal(4, PlayerPrefs.GetInt("TimeforInterstitial"));
    }

    [Fact]
    public void M2_A_watched_video_pays_the_reward_for_the_levels_completed()
    {
        // These eight levels are worth 225 coins. That is 50 plus 25 for each of seven steps.
        Complete("Level1 Level3 Level5 Level8 Level12 Level14 Level17 Level21");
        // The stored TotalMoney of 1000 is what the reward is added to, giving 1000 + 225 = 1225.
        // GameMaster.Money is zeroed so it does not feed the sum.
        PlayerPrefs.SetInt("TotalMoney", 1000);
        GameMaster.Money = 0;
        Add<GameMaster>();
        RewardedVideoAdButton chest = Wire(Add<RewardedVideoAdButton>());
        // The button starts disabled, so the first frame must enable it for the click below to
        // succeed.
        chest.chestButton.interactable = false;
        Button open = Hook(chest, "chestButton", "chestClick");
        Host.Frame();
        Assert.True(chest.CoinsImage.activeSelf);

        Assert.True(Host.Click(open));
        // The reward is checked only after 3.1 seconds of Host time.
        Host.Run(3.1f);
        Assert.Equal(1225, GameMaster.TotalMoney);
        Assert.Equal(1225, PlayerPrefs.GetInt("TotalMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalNumberofRewardedVideoAd"));
        // Right after a view, the chest button is disabled and its coin image is hidden.
        Assert.False(open.interactable);
        Assert.False(chest.CoinsImage.activeSelf);

        RewardedAdInStore store = Wire(Add<RewardedAdInStore>());
        RewardedVideoADMenu menu = Wire(Add<RewardedVideoADMenu>());
        Host.Frame();
        // The two spaces before "Coins" are part of the expected text.
        Assert.Equal("FREE 225  Coins", store.chestTimer.text);
        Assert.Equal("       FREE\n         225", menu.FreeCOinTExt.text);
        Assert.True(menu.chestButton.activeSelf);
        menu.OnclickRewardedVideo();
        Host.Run(3.1f);
        // The menu video pays the same 225 again, giving 1225 + 225 = 1450. The store chest then
        // brings the total to 1675.
        Assert.Equal(1450, GameMaster.TotalMoney);

        RewardedAdInStore shop = Wire(Add<RewardedAdInStore>());
        Host.Frame();
        Assert.True(Host.Click(Hook(shop, "chestButton", "chestClick")));
        Host.Run(3.1f);
        Assert.Equal(1675, GameMaster.TotalMoney);
    }

    [Theory]
    [InlineData("", "FREE 50  Coins")]
    [InlineData("Level1 Level3", "FREE 75  Coins")]
    [InlineData("Level1 Level3 Level8", "FREE 75  Coins")]
    [InlineData("Level1 Level3 Level5 Level8 Level12 Level14 Level17 Level21 Level23 Level26 Level31 Level33 Level35", "FREE 350  Coins")]
    public void Reward_rises_by_25_for_each_milestone_completed_in_turn(string completed, string offer)
    {
        Complete(completed);
        RewardedAdInStore store = Wire(Add<RewardedAdInStore>());
        Host.Frame();
        Assert.Equal(offer, store.chestTimer.text);
        Assert.True(store.chestButton.interactable);
    }

    [Fact]
    public void Rewarded_videos_stop_after_eight_views()
    {
        // At 8 views the menu chest is hidden, but the chest button is still enabled. The store
        // and the chest button shut only once the count reaches 9.
        PlayerPrefs.SetInt("TotalNumberofRewardedVideoAd", 8);
        RewardedAdInStore store = Wire(Add<RewardedAdInStore>());
        RewardedVideoADMenu menu = Wire(Add<RewardedVideoADMenu>());
        RewardedVideoAdButton chest = Wire(Add<RewardedVideoAdButton>());
        chest.chestButton.interactable = false;
        Host.Frame();
        Assert.False(menu.chestButton.activeSelf);
        Assert.True(chest.chestButton.interactable);

        // The static count is set directly, and the next frame is expected to react to it.
        RewardedVideoAdButton.TotalNumberofRewardedVideoAd = 9;
        Host.Frame();
        Assert.Equal("No Ads Available", store.chestTimer.text);
        Assert.False(store.chestButton.interactable);
        Assert.False(chest.chestButton.interactable);
        Assert.False(chest.CoinsImage.activeSelf);
    }

    [Fact]
    public void Menu_chest_waits_between_views_and_stays_shut_with_no_video_loaded()
    {
        RewardedVideoAdButton chest = Wire(Add<RewardedVideoAdButton>());
        // The test sleeps on the real clock rather than advancing Host time, so it expects the
        // 1000 ms wait to follow wall-clock time.
        chest.msTowait = 1000f;
        chest.chestButton.interactable = false;
        Button open = Hook(chest, "chestButton", "chestClick");
        Host.Frame();
        Assert.True(Host.Click(open));
        Host.Frame();
        Assert.False(open.interactable);
        Thread.Sleep(1100);
        Host.Frame();
        Assert.True(open.interactable);

        Host.Reset();
        // After the reset, no rewarded video fills, so every chest must stay shut and hidden.
        Appodeal.noFill = Appodeal.REWARDED_VIDEO;
        RewardedVideoAdButton empty = Wire(Add<RewardedVideoAdButton>());
        RewardedVideoADMenu menu = Wire(Add<RewardedVideoADMenu>());
        Host.Frame();
        Assert.False(empty.chestButton.interactable);
        Assert.False(empty.CoinsImage.activeSelf);
        Assert.False(menu.chestButton.activeSelf);
    }

    [Fact]
    public void M3_Daily_reward_pays_in_turn_and_starts_again_from_50()
    {
        DailyReward daily = Wire(Add<DailyReward>());
        Button collect = Hook(daily, "DailyrewardButton", "dailyRewardButtonclick");
        Host.Frame();
        // Money is zeroed after the first frame, so each day's payment is measured on its own.
        GameMaster.TotalMoney = 0;
        var paid = new List<int>();
        for (int day = 0; day < 6; day++)
        {
            int before = GameMaster.TotalMoney;
            daily.chestrewardclick();
            Assert.True(daily.Dailyreward.activeSelf);
            Host.Click(collect);
            Assert.False(daily.Dailyreward.activeSelf);
            paid.Add(GameMaster.TotalMoney - before);
        }
        // The payout runs 50, 75, 100, 150, 250 and then wraps round to 50 on the sixth day.
        Assert.Equal(new[] { 50, 75, 100, 150, 250, 50 }, paid);
        Assert.Equal("    50", daily.DailyRewardCoin.text);

        // A new instance offers 75, so the day reached carries over between instances.
        DailyReward nextLaunch = Wire(Add<DailyReward>());
        Host.Frame();
        nextLaunch.chestrewardclick();
        Assert.Equal("    75", nextLaunch.DailyRewardCoin.text);
    }

    [Fact]
    public void M4_Rate_us_stops_time_on_a_first_launch_until_maybe_later()
    {
        RateUs rate = Wire(Add<RateUs>());
        MaybeLaterButton later = Add<MaybeLaterButton>();
        // Maybe Later must close the same panel that RateUs opened.
        later.RateUsObject = rate.RateUsObject;
        Host.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(rate.RateUsObject.activeSelf);

        later.OnClickOnMaybeLater();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(rate.RateUsObject.activeSelf);

        // After Maybe Later, a new launch neither stops time nor shows the panel.
        RateUs nextLaunch = Wire(Add<RateUs>());
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(nextLaunch.RateUsObject.activeSelf);
    }

    [Fact]
    public void No_thanks_also_restarts_time_and_hides_rate_us_for_good()
    {
        RateUs rate = Wire(Add<RateUs>());
        NoThanksbutton no = Add<NoThanksbutton>();
        no.RateUsObject = rate.RateUsObject;
        Host.Frame();
        no.OnclickOnNoThanks();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(rate.RateUsObject.activeSelf);
        // No Thanks stores RateUsInt as 1, which hides the prompt on later launches.
        Assert.Equal(1, PlayerPrefs.GetInt("RateUsInt"));
    }

    [Fact]
    public void M5_Achievements_of_completed_levels_are_reported_once_signed_in()
    {
        Complete("Level1 Level6");
        PlayerAchivement achievements = Add<PlayerAchivement>();
        Host.Frame();
        PlayGamesPlatform platform = Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        // Level1 and Level6 are expected to report these two achievements, in this order. They are
        // the only keys.
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_NOVICE_PLAYER", "YOUR_ACHIEVEMENT_ID_JUNIOR_PLAYER" }, platform.progress.Keys);
        Assert.Equal(100.0, platform.progress["YOUR_ACHIEVEMENT_ID_JUNIOR_PLAYER"]);

        achievements.ToShowAchievement();
        Assert.Equal(1, platform.achievementsShown);
    }

    [Fact]
    public void Offline_there_is_no_sign_in_and_nothing_is_reported()
    {
        Complete("Level1");
        // When there is no network, sign-in is not attempted, even after 0.5 seconds of Host time.
        Application.internetReachability = NetworkReachability.NotReachable;
        Add<PlayerAchivement>();
        Host.Run(0.5f);
        Assert.False(Social.localUser.authenticated);
        Assert.Empty(((PlayGamesPlatform)Social.Active).progress);
    }

    [Fact]
    public void M6_Tapping_reset_clears_every_level_and_reloads_the_scene()
    {
        // The scene is loaded first, so the reset's reload becomes the second entry in
        // SceneManager.loaded.
        SceneManager.LoadScene("LevelMap");
        Complete("Level1 Level2");
        GameObject go = Obj("reset");
        MadSprite sprite = go.AddComponent<MadSprite>();
        go.AddComponent<MadLevelManager.ResetProfileScript>();
        Host.Frame();
        // Hovering scales the button to 1.5, and leaving restores it to 1.
        sprite.onMouseEnter(sprite);
        Assert.Equal(1.5f, go.transform.localScale.x);
        sprite.onMouseExit(sprite);
        Assert.Equal(1f, go.transform.localScale.x);

        sprite.onTap(sprite);
        Assert.False(MadLevelProfile.IsCompleted("Level1") || MadLevelProfile.IsCompleted("Level2"));
        Assert.Equal(new[] { "LevelMap", "LevelMap" }, SceneManager.loaded.ConvertAll(s => s.name));

        Complete("Level1");
        // Pressing the mouse resets and reloads too, which brings the loaded count to 3.
        sprite.onMouseDown(sprite);
        Assert.False(MadLevelProfile.IsCompleted("Level1"));
        Assert.Equal(3, SceneManager.loaded.Count);
    }

    [Fact]
    public void R_resets_only_when_the_key_is_enabled()
    {
        SceneManager.LoadScene("LevelMap");
        Complete("Level1");
        var reset = Add<MadLevelManager.ResetProfileScript>();
        // R is held, but with resetOnRKey left unset the first frame must keep the progress.
        Input.SetKey(KeyCode.R, true);
        Host.Frame();
        Assert.True(MadLevelProfile.IsCompleted("Level1"));

        reset.resetOnRKey = true;
        Host.Frame();
        Assert.False(MadLevelProfile.IsCompleted("Level1"));
        Assert.Equal(2, SceneManager.loaded.Count);
    }
}
