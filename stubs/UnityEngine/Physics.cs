// Stands in for Unity's camera rays and physics: not Unity. A collider sits at a point of the
// screen, and a ray from a screen point hits the collider of an active object at that point.
using System.Linq;

namespace UnityEngine {
   public struct Ray {
      public Vector3 origin, direction;

      public Ray(Vector3 origin, Vector3 direction) {
         this.origin = origin;
         this.direction = direction;
      }
   }

   public struct RaycastHit {
      public Collider collider;
   }

   public class Collider : Component {
      public Vector3 center;
   }

   public class Camera : Behaviour {
      public static Camera main {
         get { return Runtime.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
      }

      public Ray ScreenPointToRay(Vector3 position) {
         return new Ray(position, new Vector3(0, 0, 1));
      }
   }

   public static class Physics {
      public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
         hitInfo = new RaycastHit {
            collider = Runtime.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>())
               .FirstOrDefault(c => c != null && c.center.x == ray.origin.x && c.center.y == ray.origin.y)
         };
         return hitInfo.collider != null;
      }
   }
}
