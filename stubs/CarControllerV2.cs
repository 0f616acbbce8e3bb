// Stands in for CarControllerV2, an outside car physics controller: no physics here, only the
// throttle that MAIN reads, taken from the "Vertical" axis while MAIN.CAN_CONTROLS is 1.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour {
   public static float motorInput;

   void Update () {
      motorInput = MAIN.CAN_CONTROLS == 1 ? Input.GetAxis("Vertical") : 0f;
   }
}
