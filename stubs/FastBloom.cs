// Stands in for FastBloom, an outside image effect (a renderer) on the race camera: nothing is drawn
// here; MAIN only switches it on or off through `enabled`.
using UnityEngine;

public class FastBloom : MonoBehaviour {
}
