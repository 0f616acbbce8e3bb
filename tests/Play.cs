using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs, the scripts' static fields and Time are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host, with its PlayerPrefs in a file of its own, and reads what it
// shows and prints.
public sealed class Play : IDisposable {
   readonly string prefs = Path.GetTempFileName();
   readonly StringWriter output = new StringWriter();
   readonly TextWriter console = Console.Out;
   public Host Host;

   // The values are saved after the first start, then the game starts again.
   public Play(params (string key, int value)[] saved) {
      Console.SetOut(output);
      Host = new Host(prefs);
      foreach ((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
      if (saved.Length > 0) Restart();
   }

   public Play Restart() {
      Host = new Host(prefs);
      return this;
   }

   public Play Do(params string[] commands) {
      foreach (string command in commands) Host.Do(command);
      return this;
   }

   public Play Times(int count, string command) {
      return Do(Enumerable.Repeat(command, count).ToArray());
   }

   // From the main menu to a race on the track that is `rights` clicks to the right of track 1.
   public Play Race(int rights = 0) {
      return Do("click START_GAME_MESH").Times(rights, "click MAP_LIST_RIGHT").Do("click MAP_SELECT", "click CAR_SELECT", "frames 30");
   }

   public string Output {
      get { return output.ToString(); }
   }

   public static string Text(string name) {
      return Runtime.objects.First(o => o.name == name).GetComponent<TextMesh>().text;
   }

   public static bool Shown(string name) {
      return Runtime.FindActive(name) != null;
   }

   public static int Count(string name) {
      return Runtime.objects.Count(o => o.name == name && o.activeInHierarchy);
   }

   public void Dispose() {
      Console.SetOut(console);
      File.Delete(prefs);
   }
}
