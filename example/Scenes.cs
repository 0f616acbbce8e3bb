// Builds the game's levels in code, as Unity's scene files would: scene 0 ("MENU") with Menu and
// OPTIONS, levels 1 to 5 with MAIN, the car, the camera with the bloom effect and the two prefabs.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {
   public static readonly string[] Names = { "MENU", "MAP1", "MAP2", "MAP3", "MAP4", "MAP5" };

   // Objects that show text; every other object is a button with a collider at a point of its own.
   static readonly string[] Labels = ("MAP_COST BUY_COST UPGRADE_COST UPGARDE_TEXT UPGRADE_BENZIN UPGRADE_RPM UPGRADE_SPEED"
      + " PLAYER_COINS1 PLAYER_COINS2 PLAYER_COINS3 PLAYER_COINS4 PLAYER_COINS5 PLAYER_COINS6"
      + " GRAPHICS_TEXT VIBRATE_TEXT POSTFX_TEXT COIN_TEXT CHECKPOINT_TEXT BENZIN_TEXT LAPS_TEXT"
      + " FALIED_COINS_TEXT FALIED_LAPS_TEXT FALIED_CHECKPOIMTS_TEXT").Split(' ');

   // Each screen or window, then the buttons and labels it holds.
   static readonly string[] Parents = {
      "SELECT_MAP_MESH MAP_LIST_RIGHT MAP_LIST_LEFT MAP1_MESH MAP2_MESH MAP3_MESH MAP4_MESH MAP5_MESH MAP_SELECT2 LOCK_ICON2 MAP_BACK PLAYER_COINS1",
      "MAP_SELECT2 MAP_SELECT",
      "MAP_UNLOCK_WIN MAP_COST MAP_ACCEPT MAP_cANCEL PLAYER_COINS2",
      "SELECT_CAR_MESH CAR_LIST_RIGHT CAR_LIST_LEFT CAR1_MESH CAR2_MESH CAR3_MESH CAR4_MESH CAR5_MESH CAR6_MESH CAR7_MESH CAR8_MESH CAR9_MESH"
         + " LOCK_ICON BUY_cAR_BUTTON SEL_cAR_BUT UPGRADE_BUTTON CAR_BACK UPGRADE_BENZIN UPGRADE_RPM UPGRADE_SPEED PLAYER_COINS3",
      "BUY_cAR_BUTTON BUY_COST",
      "SEL_cAR_BUT CAR_SELECT",
      "UPGRADE_BUTTON UPGRADE_SELECT",
      "BUY_CAR_WIN BUY_ACCEPT BUY_cANCEL PLAYER_COINS4",
      "SELECT_UPGRADE_MESH BENZIN_MESH RPM_MESH SPEED_MESH UPGRADE_BACK PLAYER_COINS5",
      "UPGARDE_WIN UPGRADE_BUY UPGRADE_CANCEL UPGRADE_COST UPGARDE_TEXT PLAYER_COINS6",
      "OPTIONS_WIN GRAPHICS_MESH GRAPHICS_TEXT VIBRATE_MESH VIBRATE_TEXT POSTFX_MESH POSTFX_TEXT OPTIONS_BACK",
      "HUD COIN_TEXT CHECKPOINT_TEXT BENZIN_TEXT LAPS_TEXT",
      "PAUSE_WIN PAUSE_RETURN PAUSE_QUIT PAUSE_RESTART",
      "FALIED_WIN FALIED_RESTART FALIED_MENU FALIED_COINS_TEXT FALIED_LAPS_TEXT FALIED_CHECKPOIMTS_TEXT",
   };

   static readonly string[] Hidden = ("SELECT_MAP_MESH MAP_UNLOCK_WIN SELECT_CAR_MESH BUY_CAR_WIN SELECT_UPGRADE_MESH UPGARDE_WIN"
      + " OPTIONS_WIN PAUSE_WIN FALIED_WIN").Split(' ');

   static int point;

   public static void Build(int level) {
      GameObject camera = Make("Main Camera");
      camera.AddComponent<Camera>();
      if (level == 0) {
         Wire(Make("Menu").AddComponent<Menu>());
         Wire(Make("OPTIONS").AddComponent<OPTIONS>());
      } else {
         Make("CAR").AddComponent<CarControllerV2>();
         MAIN main = Make("MAIN").AddComponent<MAIN>();
         main.PCSCRIPT = camera.AddComponent<FastBloom>();
         main.MAP1_CHECKS = Prefab<CHECKPOINT>("MAP1_CHECKS", "CHECKPOINT", level == 5 ? 13 : 20);
         main.MAP1_COINS = Prefab<COIN>("MAP1_COINS", "COIN", 10);
         main.ALPHA_MESH = Make("ALPHA_MESH");
         main.ALPHA_MESH.AddComponent<SpriteRenderer>();
         Wire(main);
      }
      foreach (string[] names in Parents.Select(p => p.Split(' '))) {
         GameObject parent = Runtime.objects.FirstOrDefault(o => o.name == names[0]);
         if (parent == null) continue;
         foreach (string name in names.Skip(1)) Runtime.objects.First(o => o.name == name).transform.parent = parent.transform;
      }
      foreach (GameObject hidden in Runtime.objects.Where(o => Hidden.Contains(o.name))) hidden.SetActive(false);
   }

   // One object for each GameObject field still empty, named as the field.
   static void Wire(MonoBehaviour script) {
      foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject))) {
         if (field.GetValue(script) == null) field.SetValue(script, Make(field.Name));
      }
   }

   static GameObject Make(string name) {
      GameObject gameObject = new GameObject(name);
      if (Labels.Contains(name)) gameObject.AddComponent<TextMesh>();
      else gameObject.AddComponent<Collider>().center = new Vector3(++point, 0, 0);
      Runtime.Add(gameObject);
      return gameObject;
   }

   // A prefab is kept out of the scene until MAIN instantiates it.
   static GameObject Prefab<T>(string name, string childName, int count) where T : MonoBehaviour, new() {
      GameObject prefab = new GameObject(name);
      for (int i = 0; i < count; i++) {
         GameObject child = new GameObject(childName);
         child.AddComponent<T>();
         child.transform.parent = prefab.transform;
      }
      return prefab;
   }
}
