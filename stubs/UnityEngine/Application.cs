// Stands in for Unity's application, time, quality, screen and device classes: not Unity.
using System;

namespace UnityEngine {
   public static class Application {
      public static int loadedLevel { get; internal set; }

      // Takes effect at the end of the frame.
      public static void LoadLevel(int index) {
         Runtime.pendingLevel = index;
      }

      public static void LoadLevel(string name) {
         LoadLevel(Array.IndexOf(Runtime.levelNames, name));
      }

      public static void Quit() {
         Runtime.quit = true;
      }
   }

   public static class Time {
      public static int frameCount { get; internal set; }
      public static float timeScale = 1;

      // A frame lasts 1/60 s of game time, scaled.
      public static float deltaTime {
         get { return timeScale / 60f; }
      }
   }

   public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

   public static class QualitySettings {
      public static QualityLevel currentLevel = QualityLevel.Beautiful;
   }

   public static class Handheld {
      public static void Vibrate() {
         Console.WriteLine("Handheld.Vibrate");
      }
   }

   public static class Screen {
      public static int width = 800, height = 480;
   }
}
