using UnityEngine;

// One coin of the MAP1_COINS prefab. It adds one to the run's coins, once.
public class COIN : MonoBehaviour {
   void OnTriggerEnter(Collider other){
      MAIN.PLAYER_COINS_CURRENT ++;
      Destroy(gameObject);
   }
}
