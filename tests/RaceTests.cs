/*
 * Plays whole races through Play and checks the scripts' static fields, the saved PlayerPrefs and
 * the shown texts after each run of commands. Each test seeds PlayerPrefs in the Play constructor,
 * reaches a race through the menu clicks in Race, and then mixes touches, key presses, throttle
 * and frame steps. Frames are stepped before most text or colour checks, so the HUD has a chance
 * to refresh.
 */
using UnityEngine;
using Xunit;
using static Play;

public class RaceTests {
   [Fact]
   public void ARaceStartsFromTheOptionsTheBestScoresAndTheCarsStats() {
      using Play play = new Play(("POSTFX", 1), ("GRAPHICS", 0), ("CAR1_BENZIN", 0));
      // The seeded POSTFX 1 and GRAPHICS 0 should turn bloom on and set Simple quality, and
      // CAR1_BENZIN 0 is read into Menu.
      play.Race();
      Assert.True(Runtime.objects.Find(o => o.name == "Main Camera").GetComponent<FastBloom>().enabled);
      Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
      Assert.Equal(0f, Menu.CAR1_BENZIN);
      Assert.Equal(1, Count("MAP1_CHECKS"));
      Assert.Equal(20, Count("CHECKPOINT"));
      Assert.Equal(new[] { "100", "0", "0", "LAP: 0" }, new[] { Text("BENZIN_TEXT"), Text("COIN_TEXT"), Text("CHECKPOINT_TEXT"), Text("LAPS_TEXT") });

      // PAUSE_RESTART goes back to the menu, as the last test shows with level 0, so that clicking
      // the graphics and post-effects options flips both settings before the next race.
      play.Do("key Escape", "click PAUSE_RESTART", "click OPTIONS_MESH", "click GRAPHICS_MESH", "click POSTFX_MESH", "click OPTIONS_BACK").Race();
      Assert.False(Runtime.objects.Find(o => o.name == "Main Camera").GetComponent<FastBloom>().enabled);
      Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
   }

   [Fact]
   public void TheThrottleDrainsFuelWhileTheFuelColourFollowsItsBands() {
      using Play play = new Play();
      play.Race().Do("frames 300");
      Assert.Equal("100", Text("BENZIN_TEXT"));
      Assert.Equal(0f, CarControllerV2.motorInput);

      play.Do("gas 1", "frames 300");
      Assert.Equal(1f, CarControllerV2.motorInput);
      // After 300 frames at full throttle, fuel must have fallen into 88–92, and the text shows
      // that same integer.
      Assert.InRange(MAIN.PLAYER_BENZIN, 88, 92);
      Assert.Equal(MAIN.PLAYER_BENZIN.ToString(), Text("BENZIN_TEXT"));

      play.Do("gas 0");
      // Each tuple holds a fuel level and the expected red and green of the fuel text. 51 is
      // green, 50 and 26 share one colour, and 25 is red, so the bands change between 51/50 and
      // between 26/25.
      foreach ((int fuel, float red, float green) in new[] { (51, 0f, 255f), (50, 1f, 0.78f), (26, 1f, 0.78f), (25, 255f, 0f) }) {
         MAIN.PLAYER_BENZIN = fuel;
         play.Do("frames 15");
         Color colour = Runtime.FindActive("BENZIN_TEXT").GetComponent<TextMesh>().color;
         Assert.Equal((red, green), (colour.r, colour.g));
      }
   }

   [Fact]
   public void ACheckpointAndACoinCountOnceAndTheCheckpointFlashesGreen() {
      using Play play = new Play();
      // Track 1 starts with 20 checkpoints and 10 coins, and each one that is touched is hidden,
      // leaving 19 and 9.
      play.Race().Do("touch CHECKPOINT", "touch COIN", "frames 15");
      Assert.Equal(1, MAIN.PLAYER_CHECKPOINT);
      Assert.Equal(1, MAIN.PLAYER_COINS_CURRENT);
      Assert.Equal(19, Count("CHECKPOINT"));
      Assert.Equal(9, Count("COIN"));
      Assert.Equal(new[] { "1", "1" }, new[] { Text("CHECKPOINT_TEXT"), Text("COIN_TEXT") });
      Color flash = Runtime.FindActive("ALPHA_MESH").GetComponent<SpriteRenderer>().color;
      Assert.Equal(255f, flash.g);
      Assert.InRange(flash.a, 0.5f, 1f);
   }

   [Fact]
   public void TwentyCheckpointsCountALapAndTheNextStartsTheNextLap() {
      using Play play = new Play();
      play.Race().Times(19, "touch CHECKPOINT").Do("frames 15");
      Assert.Equal(0, MAIN.PLAYER_LAPS);

      // The 20th checkpoint completes the lap. It gives 100 coins and shows 20 checkpoints and 20
      // coins again. There is no vibration here, because VIBRATE was never saved.
      play.Do("touch CHECKPOINT", "frames 15");
      Assert.Equal("LAP: 1", Text("LAPS_TEXT"));
      Assert.Equal(100, MAIN.PLAYER_COINS_CURRENT);
      Assert.Equal(20, Count("CHECKPOINT"));
      Assert.Equal(20, Count("COIN"));
      Assert.DoesNotContain("Handheld.Vibrate", play.Output);

      // The next touch after a lap counts as checkpoint 1 of the new lap.
      play.Do("touch CHECKPOINT");
      Assert.Equal(1, MAIN.PLAYER_CHECKPOINT);
      play.Times(19, "touch CHECKPOINT").Do("frames 15");
      Assert.Equal("LAP: 2", Text("LAPS_TEXT"));
      Assert.Equal(200, MAIN.PLAYER_COINS_CURRENT);
   }

   [Fact]
   public void TrackFiveCountsALapAtThirteenCheckpointsAndVibratesWhenThatIsOn() {
      using Play play = new Play(("MAP5_UNLOCK", 0), ("VIBRATE", 1));
      // Four right clicks from track 1 land on track 5.
      play.Race(4);
      Assert.Equal(5, Menu.MAP_SELECTED);
      Assert.Equal(13, Count("CHECKPOINT"));
      // On this track a lap takes 13 checkpoints. With VIBRATE saved as 1, the lap prints
      // Handheld.Vibrate.
      play.Times(13, "touch CHECKPOINT").Do("frames 15");
      Assert.Equal("LAP: 1", Text("LAPS_TEXT"));
      Assert.Contains("Handheld.Vibrate", play.Output);
   }

   [Fact]
   public void OutOfFuelEndsTheRunSavesOnlyBeatenBestsAndAddsTheCoins() {
      using Play play = new Play(("PLAYER_COINS", 50), ("MAP1_BEST_CHECK", 5));
      // 3100 frames at full throttle run the fuel out after 3 checkpoints and 2 coins.
      play.Race().Times(3, "touch CHECKPOINT").Times(2, "touch COIN").Do("gas 1", "frames 3100");
      Assert.True(Shown("FALIED_WIN"));
      Assert.False(Shown("HUD"));
      Assert.Equal(0, MAIN.CAN_CONTROLS);
      Assert.Equal(0f, CarControllerV2.motorInput);
      // Two coins are saved as the new best, but 3 checkpoints do not beat the saved 5, so that
      // best stays.
      Assert.Equal("2  (BEST: 2 )", Text("FALIED_COINS_TEXT"));
      Assert.Equal("0  (BEST: 0 )", Text("FALIED_LAPS_TEXT"));
      Assert.Equal("3  (BEST: 5 )", Text("FALIED_CHECKPOIMTS_TEXT"));
      Assert.Equal(new[] { 2, 5 }, new[] { PlayerPrefs.GetInt("MAP1_BEST_COIN"), PlayerPrefs.GetInt("MAP1_BEST_CHECK") });
      play.Do("key Escape", "frames 15");
      Assert.False(Shown("PAUSE_WIN"));

      // The run's 2 coins are added to the saved 50. The race then reloads with full fuel.
      play.Do("click FALIED_RESTART");
      Assert.Equal(52, PlayerPrefs.GetInt("PLAYER_COINS"));
      Assert.Equal(1, Application.loadedLevel);
      Assert.Equal(100, MAIN.PLAYER_BENZIN);

      // One more coin and another empty tank, then the menu click saves 53 and shows it on the
      // menu.
      play.Times(1, "touch COIN").Do("frames 3100", "click FALIED_MENU");
      Assert.Equal(53, PlayerPrefs.GetInt("PLAYER_COINS"));
      Assert.Equal(0, Application.loadedLevel);
      Assert.Equal("53", Text("PLAYER_COINS1"));
   }

   [Fact]
   public void EscapePausesTheRaceUntilABackButtonIsClicked() {
      using Play play = new Play();
      play.Race().Do("gas 1", "key Escape");
      Assert.True(Shown("PAUSE_WIN"));
      Assert.False(Shown("HUD") || Shown("MOBILE_GUI"));
      int fuel = MAIN.PLAYER_BENZIN;
      // While paused, 600 frames with the throttle held leave fuel unchanged.
      play.Do("frames 600");
      Assert.Equal(fuel, MAIN.PLAYER_BENZIN);

      play.Do("click PAUSE_RETURN");
      Assert.True(Shown("HUD") && Shown("MOBILE_GUI"));
      Assert.False(Shown("PAUSE_WIN"));
      play.Do("frames 600");
      Assert.True(MAIN.PLAYER_BENZIN < fuel);

      // PAUSE_QUIT reloads the race at level 1 with full fuel and time running at normal speed.
      play.Do("gas 0", "key Escape", "click PAUSE_QUIT", "frames 15");
      Assert.Equal(1, Application.loadedLevel);
      Assert.Equal(100, MAIN.PLAYER_BENZIN);
      Assert.Equal(1f, Time.timeScale);

      play.Do("key Escape", "click PAUSE_RESTART");
      Assert.Equal(0, Application.loadedLevel);
      Assert.Equal(1f, Time.timeScale);
   }
}
