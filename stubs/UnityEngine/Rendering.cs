// Stands in for Unity's text, sprite, GUI and math types: not Unity, and nothing is drawn. GUI.Box
// prints a line.
using System;
using System.Globalization;

namespace UnityEngine {
   public struct Vector3 {
      public float x, y, z;

      public Vector3(float x, float y, float z) {
         this.x = x;
         this.y = y;
         this.z = z;
      }
   }

   public struct Quaternion {
      public float x, y, z, w;
   }

   public struct Color {
      public float r, g, b, a;

      public Color(float r, float g, float b, float a) {
         this.r = r;
         this.g = g;
         this.b = b;
         this.a = a;
      }

      /// <summary>
      /// Unity prints each channel with three decimals; this stub prints r, g and b in short form
      /// and alpha with at most two.
      /// </summary>
      public override string ToString() {
         return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3:0.##})", r, g, b, a);
      }
   }

   public struct Rect {
      public float x, y, width, height;

      public Rect(float x, float y, float width, float height) {
         this.x = x;
         this.y = y;
         this.width = width;
         this.height = height;
      }
   }

   public class TextMesh : Component {
      public string text = "";
      public Color color = new Color(1, 1, 1, 1);
   }

   public class SpriteRenderer : Component {
      public Color color = new Color(1, 1, 1, 1);
   }

   public class GUISkin : Object {
   }

   public static class GUI {
      public static GUISkin skin;

      public static void Box(Rect position, string text, string style) {
         Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "GUI.Box ({0}, {1}, {2}, {3}) \"{4}\" {5}",
            position.x, position.y, position.width, position.height, text, style));
      }
   }
}
