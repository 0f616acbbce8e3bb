// Stands in for Unity: not the engine, only the objects, components and behaviours that the game's
// scripts and the host use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public class Object {
      public string name;

      // Copies a prefab with its children and components into the scene.
      public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
         // Unlike Unity, which also takes a component and adds "(Clone)" to the copy's name, this
         // stub takes only a GameObject and keeps its name.
         GameObject copy = ((GameObject)original).Clone();
         copy.transform.position = position;
         copy.transform.rotation = rotation;
         Runtime.Add(copy);
         return copy;
      }

      /// <summary>
      /// Unity delays destruction to the end of the frame and, given a component, destroys only
      /// that; this stub removes the whole object and its children at once.
      /// </summary>
      public static void Destroy(Object obj) {
         GameObject gameObject = (GameObject)obj;
         gameObject.transform.parent = null;
         Runtime.Remove(gameObject);
      }
   }

   public sealed class GameObject : Object {
      readonly List<Component> components = new List<Component>();
      bool activeSelf = true;
      internal bool inScene;
      public readonly Transform transform;

      public GameObject(string name) {
         this.name = name;
         transform = AddComponent<Transform>();
      }

      // Active only when it and every parent are active.
      public bool activeInHierarchy {
         get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
      }

      public void SetActive(bool value) {
         activeSelf = value;
      }

      public T GetComponent<T>() where T : class {
         return components.OfType<T>().FirstOrDefault();
      }

      public T AddComponent<T>() where T : Component, new() {
         T component = new T();
         component.gameObject = this;
         components.Add(component);
         return component;
      }

      internal IEnumerable<Component> Components {
         get { return components; }
      }

      internal GameObject Clone() {
         GameObject copy = new GameObject(name) { activeSelf = activeSelf };
         foreach (Component component in components.Where(c => !(c is Transform))) {
            Component clone = component.Copy();
            clone.gameObject = copy;
            copy.components.Add(clone);
         }
         foreach (Transform child in transform.children) {
            child.gameObject.Clone().transform.parent = copy.transform;
         }
         return copy;
      }
   }

   public class Component : Object {
      public GameObject gameObject;

      public Transform transform {
         get { return gameObject.transform; }
      }

      public T GetComponent<T>() where T : class {
         return gameObject.GetComponent<T>();
      }

      internal Component Copy() {
         return (Component)MemberwiseClone();
      }
   }

   // Enumerates its children, as in Unity.
   public sealed class Transform : Component, IEnumerable<Transform> {
      Transform parentTransform;
      internal readonly List<Transform> children = new List<Transform>();
      public Vector3 position;
      public Quaternion rotation;

      public Transform parent {
         get { return parentTransform; }
         set {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
         }
      }

      public IEnumerator<Transform> GetEnumerator() {
         return children.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator() {
         return GetEnumerator();
      }
   }

   public class Behaviour : Component {
      public bool enabled = true;
   }

   // Unity's messages (Awake, Start, Update, OnGUI, OnTriggerEnter) are private methods that the
   // frame loop finds by name.
   public class MonoBehaviour : Behaviour {
      internal bool awoken, started;
   }
}
