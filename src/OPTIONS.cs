using UnityEngine;

/// <summary>
/// The options screen of the main menu. Menu opens it by setting Menu.OPTIONS to 1. Each option is
/// saved as soon as it changes, and MAIN reads the static values when a race starts.
/// </summary>
public class OPTIONS : MonoBehaviour {
	
	public GameObject OPTIONS_WIN;
	public GameObject OPTIONS_BACK;
	public GameObject GRAPHICS_MESH;
	public GameObject GRAPHICS_TEXT;
	public GameObject VIBRATE_MESH;
	public GameObject VIBRATE_TEXT;
	public GameObject POSTFX_MESH;
	public GameObject POSTFX_TEXT;
	
	public static int GRAPHICS_QUALITY;
	public static int VIBRATE;
	public static int POST_FX;
	
	RaycastHit hit;
	
	// Menu seeds the first-run defaults in its own Start, which runs before this one.
	void Start () {
		
		GRAPHICS_QUALITY = PlayerPrefs.GetInt("GRAPHICS");
		VIBRATE = PlayerPrefs.GetInt("VIBRATE");
		POST_FX = PlayerPrefs.GetInt("POSTFX");
		
	}
	
	void Update () {
		
		if (Menu.OPTIONS == 0){
			OPTIONS_WIN.SetActive(false);
			return;
		}
		
		OPTIONS_WIN.SetActive(true);
		
		if (Input.GetMouseButtonUp(0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				
				// Graphics goes 0, 1, 2 and back to 0.
				if (hit.collider.gameObject == GRAPHICS_MESH) {
					GRAPHICS_QUALITY = (GRAPHICS_QUALITY + 1) % 3;
					PlayerPrefs.SetInt("GRAPHICS", GRAPHICS_QUALITY);
				}
				
				if (hit.collider.gameObject == VIBRATE_MESH) {
					VIBRATE = 1 - VIBRATE;
					PlayerPrefs.SetInt("VIBRATE", VIBRATE);
				}
				
				if (hit.collider.gameObject == POSTFX_MESH) {
					POST_FX = 1 - POST_FX;
					PlayerPrefs.SetInt("POSTFX", POST_FX);
				}
				
				// Back hides the window; Menu shows the main menu again.
				if (hit.collider.gameObject == OPTIONS_BACK) {
					
					OPTIONS_WIN.SetActive(false);
					
					Menu.OPTIONS = 0;
					Menu.MAIN_MENU = 1;
					return;
					
				}
			}
		}
		
		GRAPHICS_TEXT.GetComponent<TextMesh>().text = "" + GRAPHICS_QUALITY;
		VIBRATE_TEXT.GetComponent<TextMesh>().text = "" + VIBRATE;
		POSTFX_TEXT.GetComponent<TextMesh>().text = "" + POST_FX;
		
	}
}
