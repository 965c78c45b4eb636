/*
 * These tests open scenes by build index with "load" and check progress text, panels, prefs and
 * the host's printed messages such as "ad loaded", "ad shown", "sound: ..." and "open url: ...".
 * Scene 0 leads to the main menu, scene 1 is the menu itself, and scenes 2 and 4 are loading
 * screens for Level and Level2. Prefs set before a load act as the saved progress, so the tests
 * can check balances, locks and purchases against known starting numbers.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Splash, main menu, character choice and purchase, level choice, loading screens.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void Splash_sets_ropes_loads_an_ad_fills_the_bar_in_steps_then_opens_the_menu()
    {
        Run("load 0");
        // The splash sets the rope count to 10, starting from the 0 that GameTest writes.
        Assert.Equal(10, Pref("RopeCount"));
        Assert.Contains("ad loaded", Said());
        Assert.Equal("0%", Text("Percent"));
        Run("wait 1");
        // The bar advances 17% per second: 17 after 1 s and 34 after 2 s.
        Assert.Equal("17%", Text("Percent"));
        Run("wait 1");
        Assert.Equal("34%", Text("Percent"));
        // At 3 s the third step and the start of the real load fall in the same frame.
        Run("wait 1");
        Assert.Equal("50%", Text("Percent"));
        Run("wait 0.02");
        // The figure reaches 65% one frame after 50%, and the menu follows within 0.12 s.
        Assert.Equal("65%", Text("Percent"));
        Run("wait 0.1");
        Assert.Equal("u5bike_MainMenu", Engine.SceneName);
    }

    [Fact]
    public void Menu_shows_an_ad_opens_on_the_start_panel_and_counts_the_balance_up()
    {
        PlayerPrefs.SetInt("Score", 1000);
        // 3.1 s is enough for the splash to hand over to the menu.
        Run("load 0", "wait 3.1");
        Assert.Equal("u5bike_MainMenu", Engine.SceneName);
        Assert.Contains("ad shown", Said());
        Assert.True(On("StartPanel"));
        Assert.False(On("LevelSelectionPanel"));
        Run("wait 1.2");
        // The balance counts up from 0: partway, between 300 and 700, at 1.2 s, and the full 1000
        // by 2.6 s.
        Assert.InRange(int.Parse(Text("Balance")), 300, 700);
        Run("wait 1.4");
        Assert.Equal("1000", Text("Balance"));
    }

    [Fact]
    public void Coming_back_from_a_level_opens_level_selection_once_with_the_locks_set()
    {
        // With unlockNum 1, levels 0 and 1 are open, so only Lock2 and Lock3 show.
        PlayerPrefs.SetInt("unlockNum", 1);
        Play(0);
        Run("click GoToLevelSelection", "wait 0.02");
        Assert.Equal("u5bike_MainMenu", Engine.SceneName);
        Assert.False(On("StartPanel"));
        Assert.True(On("LevelSelectionPanel"));
        Assert.Equal(new[] { false, false, true, true }, On("Lock", 4));
        // The flag set by GoToLevelSelection is cleared once used, so the next menu load opens on
        // the start panel again.
        Assert.False(LevelController.next);
        Run("load 1");
        Assert.True(On("StartPanel"));
        Assert.False(On("LevelSelectionPanel"));
    }

    [Fact]
    public void Menu_buttons_move_between_the_panels()
    {
        // With unlockNum 2, only Lock3 stays on.
        PlayerPrefs.SetInt("unlockNum", 2);
        Run("load 1");
        Said();
        Run("click StartButton");
        Assert.True(On("PlayerSelectionPanel"));
        Assert.False(On("StartPanel"));
        Run("click backTwo");
        Assert.False(On("PlayerSelectionPanel"));
        Assert.True(On("StartPanel"));
        Run("click StartButton", "click NextFromPlayerselection");
        Assert.True(On("LevelSelectionPanel"));
        Assert.False(On("PlayerSelectionPanel"));
        Assert.Equal(new[] { false, false, false, true }, On("Lock", 4));
        Run("click backOne");
        Assert.True(On("PlayerSelectionPanel"));
        Assert.False(On("LevelSelectionPanel"));
        // Of the five clicks, three play "select"; the \b keeps "selectPlayer" from matching.
        Assert.Equal(3, Regex.Matches(Said(), "sound: select\\b").Count);
    }

    [Fact]
    public void Lock_notice_hides_itself_after_1_3_seconds()
    {
        Run("load 1", "click LockImages");
        Assert.True(On("LockNotice"));
        // The notice is still shown at 1.2 s and gone by 1.4 s.
        Run("wait 1.2");
        Assert.True(On("LockNotice"));
        Run("wait 0.2");
        Assert.False(On("LockNotice"));
    }

    [Fact]
    public void Choosing_a_level_keeps_it_and_play_opens_the_loading_screen()
    {
        // Choosing a level only stores it in the static LevelNum; the scene stays the menu until
        // play is pressed.
        Run("load 1", "click LevelSelection 2", "wait 0.1");
        Assert.Equal(2, menuMangaer.LevelNum);
        Assert.Equal("u5bike_MainMenu", Engine.SceneName);
        Run("click PlayButton", "wait 0.02");
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void Rate_us_opens_the_store_page_and_the_cross_closes_the_panel_in_menu_and_level()
    {
        Run("load 1", "click RateUs");
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.game", Said());
        Run("click CrossButton");
        Assert.False(On("RateUsPanel"));
        Play(0);
        // Clears what Play printed, so only the level's rate-us output is checked.
        Said();
        Run("click RateUsButton");
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.game", Said());
        Run("click CrossButton");
        Assert.False(On("RateUsPanel"));
    }

    [Fact]
    public void Character_choice_shows_only_the_chosen_info_and_hides_bought_buy_buttons()
    {
        // With unlockPlayerNum 1, character 1's buy button is hidden and character 2's is still
        // shown.
        PlayerPrefs.SetInt("unlockPlayerNum", 1);
        Run("load 1");
        Assert.Equal(new[] { true, false, false }, On("Info", 3));
        Assert.False(On("BuyP1"));
        Assert.True(On("BuyP2"));
        Said();
        Run("click PlayerSelection 2");
        Assert.Contains("sound: selectPlayer", Said());
        Assert.Equal(2, PlayerSelectionManger.playerNum);
        Assert.Equal(new[] { false, false, true }, On("Info", 3));
    }

    [Fact]
    public void Buying_takes_the_price_only_from_a_balance_above_it()
    {
        PlayerPrefs.SetInt("Score", 2000);
        // A balance of exactly 2000 buys nothing, while 2001 buys and leaves 1, so the balance
        // must be above the price.
        Run("load 1", "click BuyButtonP1");
        Assert.Equal((2000, 0), (Pref("Score"), Pref("unlockPlayerNum")));
        Assert.True(On("BuyP1"));
        PlayerPrefs.SetInt("Score", 2001);
        Run("click BuyButtonP1");
        Assert.Equal((1, 1), (Pref("Score"), Pref("unlockPlayerNum")));
        Assert.False(On("BuyP1"));
        Assert.Equal("1", Text("PlayerBalance"));

        PlayerPrefs.SetInt("Score", 5000);
        // Character 2 costs 5000 under the same rule, and buying it raises unlockPlayerNum from 1
        // to 2.
        Run("click BuyButtonP2");
        Assert.Equal((5000, 1), (Pref("Score"), Pref("unlockPlayerNum")));
        Assert.True(On("BuyP2"));
        PlayerPrefs.SetInt("Score", 5001);
        Run("click BuyButtonP2");
        Assert.Equal((1, 2), (Pref("Score"), Pref("unlockPlayerNum")));
        Assert.False(On("BuyP2"));
    }

    [Fact]
    public void Loading_screens_open_the_level_worlds_and_loading2_resets_ropes()
    {
        Run("load 2");
        Assert.Contains("ad loaded", Said());
        Run("wait 2");
        // The loading screen steps its bar like the splash, reaching 34% at 2 s.
        Assert.Equal("34%", Text("Percent"));
        Run("wait 1.1");
        Assert.Contains("ad shown", Said());
        Assert.Equal("Level", Engine.SceneName);
        // Scene 4 also resets the rope count to 10 before opening Level2.
        Run("load 4");
        Assert.Equal(10, Pref("RopeCount"));
        Run("wait 3.1");
        Assert.Equal("Level2", Engine.SceneName);
    }
}
