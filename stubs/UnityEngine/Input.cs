// Stands in for Unity's input: not Unity. A mouse or key release lasts one frame; an axis stays
// where the host sets it.
using System.Collections.Generic;

namespace UnityEngine {
   /// <summary>
   /// Imitates Unity's input for the host: a mouse or key release lasts until EndFrame, and an axis
   /// gives exactly the value last set. An axis never set reads 0 here, unlike Unity, which throws.
   /// </summary>
   public enum KeyCode { Escape }

   public static class Input {
      static bool mouseUp;
      static KeyCode? keyUp;
      static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

      public static Vector3 mousePosition { get; private set; }

      public static bool GetMouseButtonUp(int button) {
         return button == 0 && mouseUp;
      }

      public static bool GetKeyUp(KeyCode key) {
         return keyUp == key;
      }

      public static float GetAxis(string axisName) {
         return axes.TryGetValue(axisName, out float value) ? value : 0f;
      }

      public static void ReleaseMouse(Vector3 position) {
         mousePosition = position;
         mouseUp = true;
      }

      public static void ReleaseKey(KeyCode key) {
         keyUp = key;
      }

      public static void SetAxis(string axisName, float value) {
         axes[axisName] = value;
      }

      internal static void EndFrame() {
         mouseUp = false;
         keyUp = null;
      }

      internal static void Reset() {
         EndFrame();
         axes.Clear();
      }
   }
}
