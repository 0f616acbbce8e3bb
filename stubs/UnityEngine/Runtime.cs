// Stands in for Unity's player loop: not Unity. It holds the loaded scene, runs one frame at a time
// and loads the next level at the end of a frame; the host builds the levels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
   public static class Runtime {
      public static readonly List<GameObject> objects = new List<GameObject>();
      public static Action<int> buildLevel;
      public static string[] levelNames = new string[0];
      public static bool quit;
      internal static int pendingLevel = -1;
      static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

      // A new start of the program: no scene, no input, time at its start.
      public static void Reset() {
         objects.Clear();
         pendingLevel = -1;
         quit = false;
         Input.Reset();
         Time.frameCount = 0;
         Time.timeScale = 1;
      }

      public static void Add(GameObject gameObject) {
         gameObject.inScene = true;
         objects.Add(gameObject);
         foreach (Transform child in gameObject.transform.children) Add(child.gameObject);
      }

      internal static void Remove(GameObject gameObject) {
         gameObject.inScene = false;
         objects.Remove(gameObject);
         foreach (Transform child in gameObject.transform.children.ToList()) Remove(child.gameObject);
      }

      public static GameObject FindActive(string name) {
         return objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
      }

      public static void Load(int level) {
         foreach (GameObject gameObject in objects) gameObject.inScene = false;
         objects.Clear();
         Application.loadedLevel = level;
         buildLevel(level);
      }

      public static void Frame() {
         Time.frameCount++;
         List<MonoBehaviour> behaviours = objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList();
         foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken)) {
            b.awoken = true;
            // Unity calls Awake as soon as an active object is instantiated; this stub waits for
            // the next Frame.
            Send(b, "Awake");
         }
         foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && !b.started)) {
            b.started = true;
            Send(b, "Start");
         }
         // Unity may call OnGUI several times a frame; this stub calls it once.
         foreach (string message in new[] { "Update", "OnGUI" }) {
            foreach (MonoBehaviour b in behaviours) {
               if (b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy) Send(b, message);
            }
         }
         Input.EndFrame();
         if (pendingLevel >= 0) {
            int level = pendingLevel;
            pendingLevel = -1;
            Load(level);
         }
      }

      // The car touching an object: OnTriggerEnter on that object's behaviours.
      public static void Touch(GameObject target, Collider other) {
         // Unity also sends trigger messages to disabled behaviours; this stub skips them.
         foreach (MonoBehaviour b in target.Components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) {
            Send(b, "OnTriggerEnter", other);
         }
      }

      static void Send(MonoBehaviour b, string message, params object[] args) {
         (Type, string) key = (b.GetType(), message);
         if (!messages.TryGetValue(key, out MethodInfo method)) {
            method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            messages[key] = method;
         }
         method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
      }
   }
}
