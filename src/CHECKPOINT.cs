using UnityEngine;

// One checkpoint of the MAP1_CHECKS prefab. It counts once, when the car passes it.
public class CHECKPOINT : MonoBehaviour {
   void OnTriggerEnter(Collider other){
      // A lap was counted at the last checkpoint, so this one starts the next lap's count.
      if(MAIN.restart_lap == 1){
         MAIN.PLAYER_CHECKPOINT = 0;
         MAIN.restart_lap = 0;
      }
      MAIN.PLAYER_CHECKPOINT ++;
      // MAIN flashes ALPHA_MESH green and fades it out over one second.
      MAIN.ALPHA = 1;
      Destroy(gameObject);
   }
}
