// The host: plays the part of Unity's player. It opens the saved PlayerPrefs, starts at level 0 and
// carries out the typed commands (click, key, gas, frames, touch, show).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Host {
   public const string Help = "commands: click NAME, key Escape, gas 1, gas 0, frames N, touch NAME, show";

   public Host(string prefsFile) {
      Runtime.Reset();
      PlayerPrefs.Open(prefsFile);
      Runtime.levelNames = Scenes.Names;
      Runtime.buildLevel = Scenes.Build;
      Runtime.Load(0);
      Runtime.Frame();
   }

   // Carries out one command; false once the game has quit.
   public bool Do(string line) {
      string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
      string arg = words.Length > 1 ? words[1].Trim() : "";
      switch (words.FirstOrDefault()) {
         case "click":
            Collider button = Runtime.objects.Where(o => o.name == arg).Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null);
            if (button == null) Console.WriteLine("no button named " + arg);
            else Release(() => Input.ReleaseMouse(button.center));
            break;
         case "key":
            if (Enum.TryParse(arg, out KeyCode key)) Release(() => Input.ReleaseKey(key));
            else Console.WriteLine("no key " + arg);
            break;
         case "gas":
            Input.SetAxis("Vertical", arg == "1" ? 1f : 0f);
            break;
         case "frames":
            int.TryParse(arg, out int count);
            for (int i = 0; i < count && !Runtime.quit; i++) Runtime.Frame();
            break;
         case "touch":
            GameObject target = Runtime.FindActive(arg);
            GameObject car = Runtime.FindActive("CAR");
            if (target == null || car == null) Console.WriteLine("no car, or no active object named " + arg);
            else {
               Runtime.Touch(target, car.GetComponent<Collider>());
               Runtime.Frame();
            }
            break;
         case "show":
            Show();
            break;
         case null:
            break;
         default:
            Console.WriteLine(Help);
            break;
      }
      return !Runtime.quit;
   }

   // The release lasts one frame; one more frame lets the screen show what the click changed.
   static void Release(Action release) {
      release();
      Runtime.Frame();
      if (!Runtime.quit) Runtime.Frame();
   }

   static void Show() {
      Console.WriteLine("level " + Application.loadedLevel + " (" + Scenes.Names[Application.loadedLevel] + "), quality "
         + QualitySettings.currentLevel);
      FastBloom bloom = Runtime.objects.Select(o => o.GetComponent<FastBloom>()).FirstOrDefault(b => b != null);
      if (bloom != null) Console.WriteLine("bloom " + (bloom.enabled ? "on" : "off"));
      Print(Runtime.objects.Where(o => o.transform.parent == null), "  ");
   }

   // Active objects as a tree; objects of the same name side by side are counted on one line.
   static void Print(IEnumerable<GameObject> objects, string indent) {
      foreach (IGrouping<string, GameObject> same in objects.Where(o => o.activeInHierarchy).GroupBy(o => o.name)) {
         TextMesh text = same.First().GetComponent<TextMesh>();
         SpriteRenderer sprite = same.First().GetComponent<SpriteRenderer>();
         Console.WriteLine(indent + same.Key + (same.Count() > 1 ? " x" + same.Count() : "")
            + (text != null ? ": \"" + text.text + "\"" + Colour(text.color) : "") + (sprite != null ? Colour(sprite.color) : ""));
         Print(same.SelectMany(o => o.transform.Select(c => c.gameObject)), indent + "  ");
      }
   }

   static string Colour(Color color) {
      return color.Equals(new Color(1, 1, 1, 1)) ? "" : " " + color;
   }
}
