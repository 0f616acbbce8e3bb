/*
 * Drives the main menu through the command host, one test per screen, and checks which objects are
 * shown, what the labels read and what PlayerPrefs holds afterwards. Each test opens its own Play,
 * some with saved values given as key and value pairs, and disposes of it when the test ends.
 * Restart starts the game again on the values saved so far, so a test can check what survives a
 * new start. Shown and Text look objects up by name. A click reaches a button only while it and
 * every parent are active, and several tests use this to prove a button is out of reach.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {
   [Fact]
   public void FirstStartSeedsTheDefaultsAndLaterStartsLoadTheSavedState() {
      using Play play = new Play();
      // The first start saves the defaults: graphics 2, fuel of car 1 at 0.1 and car 9 at 1, the
      // flag the later tests treat as locked, since they pass 0 to make a track or car selectable.
      Assert.Equal(1, PlayerPrefs.GetInt("FIRST"));
      Assert.Equal(2, PlayerPrefs.GetInt("GRAPHICS"));
      Assert.Equal(1, PlayerPrefs.GetInt("CAR9_UNLOCK"));
      Assert.Equal(0.1f, PlayerPrefs.GetFloat("CAR1_BENZIN"));
      Assert.True(Shown("START_GAME_MESH") && Shown("OPTIONS_MESH") && Shown("QUIT_MESH"));

      // Values saved before a restart are read back rather than seeded again: MAP2_UNLOCK stays 0
      // and all six coin labels read 700.
      PlayerPrefs.SetInt("PLAYER_COINS", 700);
      PlayerPrefs.SetInt("MAP2_UNLOCK", 0);
      play.Restart();
      for (int i = 1; i <= 6; i++) Assert.Equal("700", Text("PLAYER_COINS" + i));
      Assert.Equal(0, PlayerPrefs.GetInt("MAP2_UNLOCK"));
   }

   [Fact]
   public void MainMenuOpensTheTrackListAndTheOptionsAndQuits() {
      using Play play = new Play();
      // MAP_BACK sits under the hidden SELECT_MAP_MESH, so this ray hits nothing and the main menu
      // stays as it was.
      play.Do("click MAP_BACK");
      Assert.True(Shown("START_GAME_MESH"));
      Assert.False(Shown("SELECT_MAP_MESH"));

      play.Do("click START_GAME_MESH");
      Assert.True(Shown("SELECT_MAP_MESH") && Shown("MAP1_MESH"));
      Assert.False(Shown("START_GAME_MESH"));
      play.Do("click MAP_BACK");
      Assert.True(Shown("START_GAME_MESH"));
      Assert.False(Shown("SELECT_MAP_MESH"));

      play.Do("click OPTIONS_MESH");
      Assert.True(Shown("OPTIONS_WIN"));
      Assert.False(Shown("START_GAME_MESH"));
      play.Do("click OPTIONS_BACK");
      Assert.True(Shown("START_GAME_MESH"));

      // Quitting makes Host.Do return false, the value the command loop stops on.
      Assert.False(play.Host.Do("click QUIT_MESH"));
   }

   [Fact]
   public void TrackListStopsAtBothEndsAndLocksTheUnboughtTracks() {
      using Play play = new Play();
      // Listing left from the first track stays at 1; track 1 is unlocked, so its select button
      // shows and the lock icon does not.
      play.Do("click START_GAME_MESH", "click MAP_LIST_LEFT");
      Assert.Equal(1, Menu.MAP_LISTED);
      Assert.True(Shown("MAP_SELECT2"));
      Assert.False(Shown("LOCK_ICON2"));

      // Five clicks right from track 1 reach 5 after four, and the fifth leaves it there.
      play.Times(5, "click MAP_LIST_RIGHT");
      Assert.Equal(5, Menu.MAP_LISTED);
      Assert.True(Shown("MAP5_MESH") && Shown("LOCK_ICON2"));
      Assert.False(Shown("MAP_SELECT2"));
      // MAP_SELECT is a child of MAP_SELECT2, which is hidden on a locked track, so this click
      // reaches nothing and the car screen stays closed.
      play.Do("click MAP_SELECT");
      Assert.False(Shown("SELECT_CAR_MESH"));
   }

   [Fact]
   public void UnlockingATrackNeedsAtLeastItsPrice() {
      using Play play = new Play(("PLAYER_COINS", 1999));
      play.Do("click START_GAME_MESH", "click MAP_LIST_RIGHT", "click MAP_LIST_RIGHT", "click LOCK_ICON2");
      Assert.True(Shown("MAP_UNLOCK_WIN"));
      Assert.Equal("Cost: 1500", Text("MAP_COST"));
      play.Do("click MAP_cANCEL");
      Assert.False(Shown("MAP_UNLOCK_WIN"));
      Assert.True(Shown("LOCK_ICON2"));

      // Track 4 costs more than 1999, so accepting leaves the coins as they were and keeps its
      // flag at 1.
      play.Do("click MAP_LIST_RIGHT", "click LOCK_ICON2", "click MAP_ACCEPT");
      Assert.Equal(1999, MAIN.PLAYER_COINS);
      Assert.Equal(1, PlayerPrefs.GetInt("MAP4_UNLOCK"));
      Assert.True(Shown("LOCK_ICON2"));

      // Track 3 costs 1500: 1999 - 1500 = 499 is saved and shown, and its flag turns 0, so the
      // select button appears.
      play.Do("click MAP_LIST_LEFT", "click LOCK_ICON2", "click MAP_ACCEPT");
      Assert.Equal(499, PlayerPrefs.GetInt("PLAYER_COINS"));
      Assert.Equal(0, PlayerPrefs.GetInt("MAP3_UNLOCK"));
      Assert.True(Shown("MAP_SELECT2"));
      Assert.Equal("499", Text("PLAYER_COINS1"));

      // Track 2 costs more than the 499 left, so the coins and its flag stay as they were.
      play.Do("click MAP_LIST_LEFT", "click LOCK_ICON2", "click MAP_ACCEPT");
      Assert.Equal(499, MAIN.PLAYER_COINS);
      Assert.Equal(1, PlayerPrefs.GetInt("MAP2_UNLOCK"));
   }

   [Fact]
   public void CarListStopsAtBothEndsAndShowsThePriceOfALockedCar() {
      using Play play = new Play();
      // The car list starts at car 1, which is unlocked, so its select and upgrade buttons show
      // without a price, and the speed label reads level 0 of 20.
      play.Do("click START_GAME_MESH", "click MAP_SELECT", "click CAR_LIST_LEFT");
      Assert.True(Shown("CAR1_MESH") && Shown("CAR_SELECT") && Shown("UPGRADE_SELECT"));
      Assert.False(Shown("LOCK_ICON") || Shown("BUY_cAR_BUTTON"));
      Assert.Equal("0 / 20", Text("UPGRADE_SPEED"));

      play.Do("click CAR_LIST_RIGHT");
      Assert.True(Shown("CAR2_MESH") && Shown("LOCK_ICON") && Shown("BUY_COST"));
      Assert.Equal("Cost: 1000", Text("BUY_COST"));
      Assert.False(Shown("CAR_SELECT") || Shown("UPGRADE_SELECT"));

      // Eight clicks right from car 2 reach car 9 after seven and stop there; car 9 costs 10000.
      play.Times(8, "click CAR_LIST_RIGHT");
      Assert.True(Shown("CAR9_MESH"));
      Assert.Equal("Cost: 10000", Text("BUY_COST"));

      play.Do("click CAR_BACK");
      Assert.True(Shown("SELECT_MAP_MESH"));
      Assert.False(Shown("SELECT_CAR_MESH"));
   }

   [Fact]
   public void BuyingACarNeedsAtLeastItsPriceAndTheLowerBalanceIsKept() {
      using Play play = new Play(("PLAYER_COINS", 3000));
      // Three clicks right land on car 4, whose price is above 3000, so accepting changes nothing.
      play.Do("click START_GAME_MESH", "click MAP_SELECT", "click CAR_LIST_RIGHT", "click CAR_LIST_RIGHT", "click CAR_LIST_RIGHT");
      play.Do("click BUY_cAR_BUTTON", "click BUY_ACCEPT");
      Assert.Equal(3000, MAIN.PLAYER_COINS);
      Assert.True(Shown("LOCK_ICON"));

      play.Do("click CAR_LIST_LEFT", "click BUY_cAR_BUTTON");
      Assert.True(Shown("BUY_CAR_WIN"));
      // Cancel closes the window and keeps car 3 locked.
      play.Do("click BUY_cANCEL");
      Assert.Equal(1, PlayerPrefs.GetInt("CAR3_UNLOCK"));

      // Car 2 costs 1000: 3000 - 1000 = 2000 is shown, and the car can now be selected.
      play.Do("click CAR_LIST_LEFT", "click BUY_cAR_BUTTON", "click BUY_ACCEPT");
      Assert.Equal("2000", Text("PLAYER_COINS3"));
      Assert.True(Shown("CAR_SELECT"));

      // After a restart, the balance of 2000 and the unlocked car 2 are read back from
      // PlayerPrefs.
      play.Restart().Do("click START_GAME_MESH", "click MAP_SELECT", "click CAR_LIST_RIGHT");
      Assert.Equal("2000", Text("PLAYER_COINS3"));
      Assert.True(Shown("CAR_SELECT"));
      Assert.False(Shown("LOCK_ICON"));
   }

   [Fact]
   public void AnUpgradeNeedsMoreCoinsThanItsCostAndStopsAtLevelTwenty() {
      using Play play = new Play(("PLAYER_COINS", 60), ("CAR1_SPEED_STATUS", 20));
      // Speed is saved at level 20, the limit, so its upgrade window does not open.
      play.Do("click START_GAME_MESH", "click MAP_SELECT", "click UPGRADE_SELECT", "click SPEED_MESH");
      Assert.False(Shown("UPGARDE_WIN"));

      // Fuel at level 0 costs 20: buying with 60 leaves 40, raises the level to 1, sets the next
      // cost to 40 and raises the fuel value from 0.1 to 0.11.
      play.Do("click BENZIN_MESH");
      Assert.Equal("COST: 20", Text("UPGRADE_COST"));
      Assert.Equal("Want to improve the fuel?", Text("UPGARDE_TEXT"));
      play.Do("click UPGRADE_BUY");
      Assert.Equal(40, MAIN.PLAYER_COINS);
      Assert.Equal(40, PlayerPrefs.GetInt("PLAYER_COINS"));
      Assert.Equal(1, PlayerPrefs.GetInt("CAR1_BENZIN_STATUS"));
      Assert.Equal(40, PlayerPrefs.GetInt("CAR1_BENZIN_COST"));
      Assert.Equal(0.11f, PlayerPrefs.GetFloat("CAR1_BENZIN"), 4);
      Assert.True(Shown("SELECT_UPGRADE_MESH"));

      // The cost of 40 now equals the coins, and an upgrade needs more than its cost, so the coins
      // stay at 40 and the window stays open.
      play.Do("click BENZIN_MESH", "click UPGRADE_BUY");
      Assert.Equal(40, MAIN.PLAYER_COINS);
      Assert.True(Shown("UPGARDE_WIN"));
      play.Do("click UPGRADE_CANCEL");
      Assert.True(Shown("SELECT_UPGRADE_MESH"));

      play.Do("click UPGRADE_BACK");
      Assert.True(Shown("SELECT_CAR_MESH"));
      // The car screen shows each level out of 20.
      Assert.Equal("1 / 20", Text("UPGRADE_BENZIN"));
      Assert.Equal("20 / 20", Text("UPGRADE_SPEED"));
   }

   [Fact]
   public void OptionsAreChangedSavedAndReadOnTheNextStart() {
      using Play play = new Play();
      play.Do("click OPTIONS_MESH");
      // The first-run values read 2, 0, 0; graphics goes round 0, 1, 2, so one click from 2 gives
      // 0.
      Assert.Equal(new[] { "2", "0", "0" }, new[] { Text("GRAPHICS_TEXT"), Text("VIBRATE_TEXT"), Text("POSTFX_TEXT") });
      play.Do("click GRAPHICS_MESH");
      Assert.Equal("0", Text("GRAPHICS_TEXT"));
      // One more graphics click gives 1 and both toggles go from 0 to 1; toggling vibrate again
      // saves 0 at once.
      play.Do("click GRAPHICS_MESH", "click VIBRATE_MESH", "click POSTFX_MESH");
      Assert.Equal(new[] { 1, 1, 1 }, new[] { OPTIONS.GRAPHICS_QUALITY, OPTIONS.VIBRATE, OPTIONS.POST_FX });
      play.Do("click VIBRATE_MESH");
      Assert.Equal(0, PlayerPrefs.GetInt("VIBRATE"));

      // A new start reads the saved 1, 0, 1 and keeps the options window closed until it is
      // opened.
      play.Restart();
      Assert.False(Shown("OPTIONS_WIN"));
      play.Do("click OPTIONS_MESH");
      Assert.Equal(new[] { "1", "0", "1" }, new[] { Text("GRAPHICS_TEXT"), Text("VIBRATE_TEXT"), Text("POSTFX_TEXT") });
      play.Do("click OPTIONS_BACK");
      Assert.False(Shown("OPTIONS_WIN"));
      Assert.True(Shown("START_GAME_MESH"));
   }

   [Fact]
   public void ConfirmingACarDrawsTheLoadingBoxAndLoadsTheTrack() {
      using Play play = new Play(("MAP3_UNLOCK", 0), ("CAR2_UNLOCK", 0));
      // Two clicks right list track 3 and one lists car 2, both passed in as 0 so that they count
      // as unlocked; the full-screen box is 800 by 480, the host's screen size, and the track
      // loads as level 3, its index among the scene names.
      play.Do("click START_GAME_MESH", "click MAP_LIST_RIGHT", "click MAP_LIST_RIGHT", "click MAP_SELECT", "click CAR_LIST_RIGHT", "click CAR_SELECT");
      Assert.Contains("GUI.Box (0, 0, 800, 480)", play.Output);
      Assert.Equal(3, Application.loadedLevel);
      Assert.Equal(2, Menu.CAR_SELECTED);
      Assert.Equal(3, Menu.MAP_SELECTED);
      Assert.True(Shown("MAIN") && Shown("HUD"));
   }
}
