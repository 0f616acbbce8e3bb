/*
 * Runs a world-space menu for picking a map and a car, unlocking them and upgrading cars, all
 * driven by left-button releases raycast from the main camera against buttons assigned in the
 * inspector. Which screen is active is held in integer flags: MAIN_MENU, SELECT_MAP, SELECT_CAR
 * and SELECT_UPGRADE. A value of 1 shows a screen, 0 hides it, and -1 on SELECT_MAP or SELECT_CAR
 * opens that screen's purchase window. Start must run before the first Update. On a fresh install
 * it seeds PlayerPrefs, then copies the coin balance, lock flags and each car's stats, upgrade
 * counts and next costs into fields that Update reads and changes. Every purchase edits
 * MAIN.PLAYER_COINS and the matching fields and writes them back to PlayerPrefs. Clicking
 * CAR_SELECT copies the listed car and map into static fields and loads the scene whose build
 * index is the map number.
 */
using UnityEngine;

/// <summary>
/// The public GameObject fields are scene objects wired in the inspector. Buttons need colliders,
/// because a click counts only when Physics.Raycast hits that exact object. Labels need a TextMesh
/// component, because their text is written through GetComponent&lt;TextMesh&gt;().
/// </summary>
public class Menu : MonoBehaviour {
	
	/// <summary>
	/// Controls of the map purchase window. MAP_COST shows the price and MAP_UNLOCK_WIN is the
	/// window itself. MAP_SELECT2 is the map screen's select control and is hidden while a locked
	/// map is listed. MAP_ACCEPT closes the window after trying the purchase; MAP_cANCEL closes it
	/// without one.
	/// </summary>
	public GameObject MAP_COST;
	public GameObject MAP_UNLOCK_WIN;
	public GameObject MAP_SELECT2;
	public GameObject MAP_ACCEPT;
	public GameObject MAP_cANCEL;
	
	/// <summary>
	/// Controls of the car purchase window. SEL_cAR_BUT is shown on the car screen only while the
	/// listed car is owned, in place of BUY_cAR_BUTTON.
	/// </summary>
	public GameObject BUY_ACCEPT;
	public GameObject BUY_cANCEL;
	public GameObject SEL_cAR_BUT;
	
	/// <summary>
	/// BUY_COST gets the listed car's price text on the car screen. BUY_CAR_WIN is the confirm
	/// window shown while SELECT_CAR is -1, and BUY_cAR_BUTTON is the car-screen button that sets
	/// SELECT_CAR to -1.
	/// </summary>
	public GameObject BUY_COST;
	public GameObject BUY_CAR_WIN;
	public GameObject BUY_cAR_BUTTON;
	
	/// <summary>
	/// Shown for owned cars and hidden for locked ones, swapping places with BUY_cAR_BUTTON each
	/// frame on the car screen.
	/// </summary>
	public GameObject UPGRADE_BUTTON;
	
	/// <summary>
	/// LOCK_ICON marks a locked car. LOCK_ICON2 marks a locked map and is also the click target
	/// that opens the map purchase window.
	/// </summary>
	public GameObject LOCK_ICON;
	public GameObject LOCK_ICON2;
	/// <summary>
	/// The car arrows step CAR_LISTED within 1 to 9, and the map arrows step MAP_LISTED within 1 to
	/// 5.
	/// </summary>
	public GameObject CAR_LIST_RIGHT;
	public GameObject CAR_LIST_LEFT;
	public GameObject MAP_LIST_RIGHT;
	public GameObject MAP_LIST_LEFT;
	/// <summary>
	/// Map previews. The map screen activates only the one matching MAP_LISTED, and the map
	/// purchase window hides all five.
	/// </summary>
	public GameObject MAP1_MESH;
	public GameObject MAP2_MESH;
	public GameObject MAP3_MESH;
	public GameObject MAP4_MESH;
	public GameObject MAP5_MESH;
	/// <summary>
	/// Car previews. The car screen activates only the one matching CAR_LISTED and turns the other
	/// eight off, and the car purchase window hides all nine.
	/// </summary>
	public GameObject CAR1_MESH;
	public GameObject CAR2_MESH;
	public GameObject CAR3_MESH;
	public GameObject CAR4_MESH;
	public GameObject CAR5_MESH;
	public GameObject CAR6_MESH;
	public GameObject CAR7_MESH;
	public GameObject CAR8_MESH;
	public GameObject CAR9_MESH;
	
	/// <summary>
	/// Upgrade confirm window. UPGRADE_COST and UPGARDE_TEXT are filled in when a stat row is
	/// clicked. UPGRADE_BUY closes the window only after a successful purchase, while
	/// UPGRADE_CANCEL always closes it.
	/// </summary>
	public GameObject UPGRADE_BUY;
	public GameObject UPGRADE_CANCEL;
	public GameObject UPGRADE_COST;
	public GameObject UPGARDE_WIN;
	public GameObject UPGARDE_TEXT;
	/// <summary>
	/// BENZIN_MESH, RPM_MESH and SPEED_MESH are the clickable stat rows on the upgrade screen.
	/// UPGRADE_BENZIN, UPGRADE_RPM and UPGRADE_SPEED show each row's bought count as "n / 20" for
	/// the listed car.
	/// </summary>
	public GameObject BENZIN_MESH;
	public GameObject RPM_MESH;
	public GameObject SPEED_MESH;
	public GameObject UPGRADE_BENZIN;
	public GameObject UPGRADE_RPM;
	public GameObject UPGRADE_SPEED;
	
	/// <summary>
	/// Six coin labels on different screens. Each is rewritten with MAIN.PLAYER_COINS at the top of
	/// every Update, so a purchase shows wherever the player is.
	/// </summary>
	public GameObject PLAYER_COINS1;
	public GameObject PLAYER_COINS2;
	public GameObject PLAYER_COINS3;
	public GameObject PLAYER_COINS4;
	public GameObject PLAYER_COINS5;
	public GameObject PLAYER_COINS6;
	
	/// <summary>
	/// SELECT_UPGRADE_MESH is the upgrade screen root and UPGRADE_BACK leads back to the car
	/// screen. UPGRADE_SELECT is clicked on the car screen to open the upgrade screen.
	/// </summary>
	public GameObject SELECT_UPGRADE_MESH;
	public GameObject UPGRADE_BACK;
	public GameObject UPGRADE_SELECT;
	
	/// <summary>
	/// Each car has nine values. A _COST field is the price of that stat's next upgrade, and a
	/// _STATUS field counts upgrades bought, from 0 to 20. The public static BENZIN, RPM and SPEED
	/// fields hold the stat values. All nine are loaded in Start from PlayerPrefs keys spelled like
	/// the field, and a purchase writes back the ones it changes.
	/// </summary>
	int CAR1_SPEED_COST;
	int CAR1_RPM_COST;
	int CAR1_BENZIN_COST;
	int CAR1_BENZIN_STATUS;
	/// <summary>
	/// Static fields outlive this component, so the values loaded here are still held after
	/// Application.LoadLevel replaces the menu scene.
	/// </summary>
	public static float CAR1_BENZIN;
	public static int CAR1_RPM;
	int CAR1_RPM_STATUS;
	public static int CAR1_SPEED;
	int CAR1_SPEED_STATUS;
	   
	/// <summary>
	/// Car 2 has the same layout. Its first-run defaults are costs 25, 45 and 65, fuel 0.12, RPM 60
	/// and speed 20.
	/// </summary>
	int CAR2_SPEED_COST;
	int CAR2_RPM_COST;
	int CAR2_BENZIN_COST;
	int CAR2_BENZIN_STATUS;
	public static float CAR2_BENZIN;
	public static int CAR2_RPM;
	int CAR2_RPM_STATUS;
	public static int CAR2_SPEED;
	int CAR2_SPEED_STATUS;
	   
	int CAR3_SPEED_COST;
	int CAR3_RPM_COST;
	int CAR3_BENZIN_COST;
	int CAR3_BENZIN_STATUS;
	public static float CAR3_BENZIN;
	public static int CAR3_RPM;
	int CAR3_RPM_STATUS;
	public static int CAR3_SPEED;
	int CAR3_SPEED_STATUS;
	   
	int CAR4_SPEED_COST;
	int CAR4_RPM_COST;
	int CAR4_BENZIN_COST;
	int CAR4_BENZIN_STATUS;
	public static float CAR4_BENZIN;
	public static int CAR4_RPM;
	int CAR4_RPM_STATUS;
	public static int CAR4_SPEED;
	int CAR4_SPEED_STATUS;
	   
	/// <summary>
	/// Car 5 differs from cars 1 to 4 and 6 to 8 in its upgrade path: each RPM step adds 10 instead
	/// of 5, as car 9's does.
	/// </summary>
	int CAR5_SPEED_COST;
	int CAR5_RPM_COST;
	int CAR5_BENZIN_COST;
	int CAR5_BENZIN_STATUS;
	public static float CAR5_BENZIN;
	public static int CAR5_RPM;
	int CAR5_RPM_STATUS;
	public static int CAR5_SPEED;
	int CAR5_SPEED_STATUS;
	   
	int CAR6_SPEED_COST;
	int CAR6_RPM_COST;
	int CAR6_BENZIN_COST;
	int CAR6_BENZIN_STATUS;
	public static float CAR6_BENZIN;
	public static int CAR6_RPM;
	int CAR6_RPM_STATUS;
	public static int CAR6_SPEED;
	int CAR6_SPEED_STATUS;
	 
	int CAR7_SPEED_COST;
	int CAR7_RPM_COST;
	int CAR7_BENZIN_COST;
	int CAR7_BENZIN_STATUS;
	public static float CAR7_BENZIN;
	public static int CAR7_RPM;
	int CAR7_RPM_STATUS;
	public static int CAR7_SPEED;
	int CAR7_SPEED_STATUS;
	 
	int CAR8_SPEED_COST;
	int CAR8_RPM_COST;
	int CAR8_BENZIN_COST;
	int CAR8_BENZIN_STATUS;
	public static float CAR8_BENZIN;
	public static int CAR8_RPM;
	int CAR8_RPM_STATUS;
	public static int CAR8_SPEED;
	int CAR8_SPEED_STATUS;
	   
	/// <summary>
	/// Car 9 is the highest car number. Its RPM step is also 10, so twenty steps take its first-run
	/// 400 to 600.
	/// </summary>
	int CAR9_SPEED_COST;
	int CAR9_RPM_COST;
	int CAR9_BENZIN_COST;
	int CAR9_BENZIN_STATUS;
	public static float CAR9_BENZIN;
	public static int CAR9_RPM;
	int CAR9_RPM_STATUS;
	public static int CAR9_SPEED;
	int CAR9_SPEED_STATUS;
	   
	/// <summary>
	/// MAP_LISTED is the map shown on the map screen, from 1 to 5. MAP_SELECTED and CAR_SELECTED
	/// receive MAP_LISTED and CAR_LISTED only when CAR_SELECT is clicked, just before the level
	/// load.
	/// </summary>
	public static int MAP_LISTED;
	public static int MAP_SELECTED;
	public static int CAR_SELECTED;
	
	/// <summary>
	/// Screen flags read by Update. SELECT_UPGRADE and MAIN_MENU take 1 or 0. SELECT_MAP and
	/// SELECT_CAR take 1 for their list screen, -1 for their purchase window and 0 otherwise.
	/// Moving between screens sets the flag being left to 0 and the target flag to 1 in the same
	/// click.
	/// </summary>
	int SELECT_UPGRADE;
	int SELECT_MAP;
	int SELECT_CAR;
	/// <summary>
	/// Public static, so visible to other scripts. While MAIN_MENU is 1, Update shows the start,
	/// options and quit buttons. OPTIONS is set to 1 only by the options button.
	/// </summary>
	public static int MAIN_MENU;
	public static int OPTIONS;
	int QUIT;
	
	/// <summary>
	/// Together these three choose which stat UPGRADE_BUY buys. Clicking a stat row sets its own
	/// flag to 1 and the other two to 0. Start sets all three to 1.
	/// </summary>
	public static int SELECT_BENZIN_UPGARDE;
	public static int SELECT_RPM_UPGARDE;
	public static int SELECT_SPEED_UPGARDE;
	
	/// <summary>
	/// Skin applied in OnGUI; its "Box" style is what the loading cover is drawn with.
	/// </summary>
	public GUISkin main;
	
	/// <summary>
	/// Set to 1 on CAR_SELECT just before the level load, so OnGUI covers the screen while the next
	/// scene loads.
	/// </summary>
	int LOADING;
	
	/// <summary>
	/// Car screen root, its back button (which leads to the map screen) and the button that starts
	/// the game with the listed car.
	/// </summary>
	public GameObject SELECT_CAR_MESH;
	public GameObject CAR_BACK;
	public GameObject CAR_SELECT;
	
	/// <summary>
	/// Map screen root, its back button (which leads to the main menu) and the button that moves on
	/// to the car screen.
	/// </summary>
	public GameObject SELECT_MAP_MESH;
	public GameObject MAP_BACK;
	public GameObject MAP_SELECT;
	
	/// <summary>
	/// Main menu buttons. They are hidden on the other screens, which also stops their clicks from
	/// registering there, since Physics.Raycast does not hit colliders on inactive objects.
	/// </summary>
	public GameObject START_GAME_MESH;
	public GameObject OPTIONS_MESH;
	public GameObject QUIT_MESH;
	
	/// <summary>
	/// Result of the latest raycast. Each click check in Update casts again and overwrites it, so
	/// it only holds the hit for the check that just ran.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// First-run marker. PlayerPrefs.GetInt returns 0 for a missing key, so 0 means the defaults
	/// have not yet been written on this device.
	/// </summary>
	int FIRST;
	
	/// <summary>
	/// Car shown on the car screen, from 1 to 9. It also chooses which car's fields the upgrade
	/// window, the stat rows and the car purchase window use.
	/// </summary>
	int CAR_LISTED;
	
	/// <summary>
	/// Copies of the CARn_UNLOCK keys. A value of 1 shows the lock icon and buy button; any other
	/// value, and purchases write 0, shows the car as owned. Car 1 has no flag and is treated as
	/// owned.
	/// </summary>
	int CAR2_LOCKED;
	int CAR3_LOCKED;
	int CAR4_LOCKED;
	int CAR5_LOCKED;
	int CAR6_LOCKED;
	int CAR7_LOCKED;
	int CAR8_LOCKED;
	int CAR9_LOCKED;
	
	/// <summary>
	/// Copies of the MAPn_UNLOCK keys, using the same rule that 1 means locked. Map 1 has no flag
	/// and is always selectable.
	/// </summary>
	int MAP2_LOCKED;
	int MAP3_LOCKED;
	int MAP4_LOCKED;
	int MAP5_LOCKED;
	
	/// <summary>
	/// Immediate-mode GUI pass. Unity may call it several times per frame, once per GUI event, so
	/// it only draws and changes no state.
	/// </summary>
	void OnGUI ( ){
	   
		// Once CAR_SELECT sets LOADING, an empty full-screen box in the main skin covers the
		// world-space menu until the new scene replaces this one.
		if (LOADING == 1){
			
			GUI.skin = main;
		   
			GUI.Box (new Rect(0, 0, Screen.width, Screen.height), "", "Box");
		
		}       
		   
	   
	   }
	
	/// <summary>
	/// Seeds defaults on a fresh install, then loads every persisted value into fields. Update
	/// works from these fields rather than from PlayerPrefs, and Unity runs Start before this
	/// component's first Update.
	/// </summary>
	void Start () {
		   
		// The map screen opens on map 1, which needs no unlock.
		MAP_LISTED = 1;
		
		// All three start at 1. Picking a stat row on the upgrade screen later leaves only one of
		// them at 1.
		SELECT_BENZIN_UPGARDE = 1;
		SELECT_RPM_UPGARDE = 1;
		SELECT_SPEED_UPGARDE = 1;
	
		// A missing key reads as 0, which is how a fresh install is detected.
		FIRST = PlayerPrefs.GetInt("FIRST");
		// Runs only when no FIRST key exists. It writes settings, lock flags, best-result keys,
		// every car's stats, counts and costs, and a zero balance. FIRST is written last, so later
		// launches skip this block and keep progress.
		if (FIRST == 0){	
			FIRST = 1;
	
			// Settings keys. This class writes them here but does not read them back.
			PlayerPrefs.SetInt("GRAPHICS", 2);
			PlayerPrefs.SetInt("VIBRATE", 0);
			PlayerPrefs.SetInt("POSTFX", 0);
			// Writes 1, meaning locked, for the map unlock keys, so maps 2 to 5 start locked when
			// Start reads them below. Map 1 has no key.
			PlayerPrefs.SetInt("MAP2_UNLOCK", 1);
			PlayerPrefs.SetInt("MAP3_UNLOCK", 1);
			PlayerPrefs.SetInt("MAP4_UNLOCK", 1);
			PlayerPrefs.SetInt("MAP5_UNLOCK", 1);
			PlayerPrefs.SetInt("MAP6_UNLOCK", 1);
			PlayerPrefs.SetInt("MAP7_UNLOCK", 1);
	
			// Zeroes the best coin, lap and checkpoint keys for maps 1 to 4; this class does not
			// read them back.
			PlayerPrefs.SetInt("MAP1_BEST_COIN", 0);
			PlayerPrefs.SetInt("MAP1_BEST_LAP", 0);
			PlayerPrefs.SetInt("MAP1_BEST_CHECK", 0);
			PlayerPrefs.SetInt("MAP2_BEST_COIN", 0);
			PlayerPrefs.SetInt("MAP2_BEST_LAP", 0);
			PlayerPrefs.SetInt("MAP2_BEST_CHECK", 0);
			PlayerPrefs.SetInt("MAP3_BEST_COIN", 0);
			PlayerPrefs.SetInt("MAP3_BEST_LAP", 0);
			PlayerPrefs.SetInt("MAP3_BEST_CHECK", 0);
			PlayerPrefs.SetInt("MAP4_BEST_COIN", 0);
			PlayerPrefs.SetInt("MAP4_BEST_LAP", 0);
			PlayerPrefs.SetInt("MAP4_BEST_CHECK", 0);
	
			// Car 1 defaults: next costs of 20 for fuel, 40 for RPM and 60 for speed, no upgrades
			// bought, fuel 0.1, RPM 170 and speed 26. Across cars 1 to 9 the starting fuel cost
			// rises by 5 per car (20 up to 60), and so does the starting speed cost (60 up to
			// 100).
			PlayerPrefs.SetInt("CAR1_BENZIN_COST", 20);
			PlayerPrefs.SetInt("CAR1_RPM_COST", 40);
			PlayerPrefs.SetInt("CAR1_SPEED_COST", 60);
			PlayerPrefs.SetInt("CAR1_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR1_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR1_BENZIN_STATUS", 0);  
			// Fuel is the one stat stored as a float, with SetFloat here and GetFloat in Start,
			// because each upgrade adds 0.01 to it.
			PlayerPrefs.SetFloat("CAR1_BENZIN", 0.1F);  
			PlayerPrefs.SetInt("CAR1_RPM", 170);
			PlayerPrefs.SetInt("CAR1_SPEED", 26);
	
			PlayerPrefs.SetInt("CAR2_BENZIN_COST", 25);
			PlayerPrefs.SetInt("CAR2_RPM_COST", 45);
			PlayerPrefs.SetInt("CAR2_SPEED_COST", 65);
			PlayerPrefs.SetInt("CAR2_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR2_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR2_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR2_BENZIN", 0.12F);  
			PlayerPrefs.SetInt("CAR2_RPM", 60);
			PlayerPrefs.SetInt("CAR2_SPEED", 20);
	
			PlayerPrefs.SetInt("CAR3_BENZIN_COST", 30);
			PlayerPrefs.SetInt("CAR3_RPM_COST", 50);
			PlayerPrefs.SetInt("CAR3_SPEED_COST", 70);
			PlayerPrefs.SetInt("CAR3_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR3_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR3_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR3_BENZIN", 0.1F);  
			PlayerPrefs.SetInt("CAR3_RPM", 80);
			PlayerPrefs.SetInt("CAR3_SPEED", 16);
	
			PlayerPrefs.SetInt("CAR4_BENZIN_COST", 35);
			PlayerPrefs.SetInt("CAR4_RPM_COST", 50);
			PlayerPrefs.SetInt("CAR4_SPEED_COST", 75);
			PlayerPrefs.SetInt("CAR4_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR4_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR4_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR4_BENZIN", 0.1F);  
			PlayerPrefs.SetInt("CAR4_RPM", 90);
			PlayerPrefs.SetInt("CAR4_SPEED", 20);
	
			PlayerPrefs.SetInt("CAR5_BENZIN_COST", 40);
			PlayerPrefs.SetInt("CAR5_RPM_COST", 55);
			PlayerPrefs.SetInt("CAR5_SPEED_COST", 80);
			PlayerPrefs.SetInt("CAR5_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR5_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR5_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR5_BENZIN", 0.12F);  
			PlayerPrefs.SetInt("CAR5_RPM", 320);
			PlayerPrefs.SetInt("CAR5_SPEED", 26);
	
			PlayerPrefs.SetInt("CAR6_BENZIN_COST", 45);
			PlayerPrefs.SetInt("CAR6_RPM_COST", 60);
			PlayerPrefs.SetInt("CAR6_SPEED_COST", 85);
			PlayerPrefs.SetInt("CAR6_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR6_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR6_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR6_BENZIN", 0.15F);  
			PlayerPrefs.SetInt("CAR6_RPM", 200);
			PlayerPrefs.SetInt("CAR6_SPEED", 26);
	
			PlayerPrefs.SetInt("CAR7_BENZIN_COST", 50);
			PlayerPrefs.SetInt("CAR7_RPM_COST", 65);
			PlayerPrefs.SetInt("CAR7_SPEED_COST", 90);
			PlayerPrefs.SetInt("CAR7_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR7_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR7_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR7_BENZIN", 0.19F);  
			PlayerPrefs.SetInt("CAR7_RPM", 210);
			PlayerPrefs.SetInt("CAR7_SPEED", 29);
	
			PlayerPrefs.SetInt("CAR8_BENZIN_COST", 55);
			PlayerPrefs.SetInt("CAR8_RPM_COST", 70);
			PlayerPrefs.SetInt("CAR8_SPEED_COST", 95);
			PlayerPrefs.SetInt("CAR8_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR8_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR8_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR8_BENZIN", 0.2F);  
			PlayerPrefs.SetInt("CAR8_RPM", 230);
			PlayerPrefs.SetInt("CAR8_SPEED", 29);
	
			PlayerPrefs.SetInt("CAR9_BENZIN_COST", 60);
			PlayerPrefs.SetInt("CAR9_RPM_COST", 75);
			PlayerPrefs.SetInt("CAR9_SPEED_COST", 100);
			PlayerPrefs.SetInt("CAR9_RPM_STATUS", 0);
			PlayerPrefs.SetInt("CAR9_SPEED_STATUS", 0);
			PlayerPrefs.SetInt("CAR9_BENZIN_STATUS", 0);  
			PlayerPrefs.SetFloat("CAR9_BENZIN", 0.3F);  
			PlayerPrefs.SetInt("CAR9_RPM", 400);
			PlayerPrefs.SetInt("CAR9_SPEED", 26);
	
			// Cars 2 to 9 start locked (1). Car 1 has no unlock key and is treated as owned.
			PlayerPrefs.SetInt("CAR2_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR3_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR4_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR5_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR6_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR7_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR8_UNLOCK", 1);
			PlayerPrefs.SetInt("CAR9_UNLOCK", 1);          
	
			// Balance starts at 0. FIRST is stored last, which makes this seeding a one-time step.
			PlayerPrefs.SetInt("PLAYER_COINS", 0);          
			PlayerPrefs.SetInt("FIRST", 1);                    
		}
		
		// Copies the persisted map lock flags into fields. The map screen tests these fields every
		// frame to choose between the lock icon and the select button.
		MAP2_LOCKED = PlayerPrefs.GetInt("MAP2_UNLOCK");
		MAP3_LOCKED = PlayerPrefs.GetInt("MAP3_UNLOCK");
		MAP4_LOCKED = PlayerPrefs.GetInt("MAP4_UNLOCK");
		MAP5_LOCKED = PlayerPrefs.GetInt("MAP5_UNLOCK");
		
		// Same for cars. A purchase rewrites both the key and the field, so the car screen updates
		// without another Start.
		CAR2_LOCKED = PlayerPrefs.GetInt("CAR2_UNLOCK");
		CAR3_LOCKED = PlayerPrefs.GetInt("CAR3_UNLOCK");
		CAR4_LOCKED = PlayerPrefs.GetInt("CAR4_UNLOCK");
		CAR5_LOCKED = PlayerPrefs.GetInt("CAR5_UNLOCK");
		CAR6_LOCKED = PlayerPrefs.GetInt("CAR6_UNLOCK");
		CAR7_LOCKED = PlayerPrefs.GetInt("CAR7_UNLOCK");
		CAR8_LOCKED = PlayerPrefs.GetInt("CAR8_UNLOCK");
		CAR9_LOCKED = PlayerPrefs.GetInt("CAR9_UNLOCK");
		 
		// Loads car 1's stat values, upgrade counts and next costs. Cars 2 to 9 repeat these nine
		// reads with their own key prefix. Keys must be spelled exactly as in the seeding and
		// purchase code, or GetInt and GetFloat fall back to 0.
		CAR1_BENZIN = PlayerPrefs.GetFloat("CAR1_BENZIN");
		CAR1_RPM = PlayerPrefs.GetInt("CAR1_RPM");
		CAR1_SPEED = PlayerPrefs.GetInt("CAR1_SPEED");
		CAR1_BENZIN_STATUS = PlayerPrefs.GetInt("CAR1_BENZIN_STATUS");
		CAR1_RPM_STATUS = PlayerPrefs.GetInt("CAR1_RPM_STATUS");
		CAR1_SPEED_STATUS = PlayerPrefs.GetInt("CAR1_SPEED_STATUS");
		CAR1_BENZIN_COST = PlayerPrefs.GetInt("CAR1_BENZIN_COST");
		CAR1_RPM_COST = PlayerPrefs.GetInt("CAR1_RPM_COST");
		CAR1_SPEED_COST = PlayerPrefs.GetInt("CAR1_SPEED_COST");
	
		CAR2_BENZIN = PlayerPrefs.GetFloat("CAR2_BENZIN");
		CAR2_RPM = PlayerPrefs.GetInt("CAR2_RPM");
		CAR2_SPEED = PlayerPrefs.GetInt("CAR2_SPEED");
		CAR2_BENZIN_STATUS = PlayerPrefs.GetInt("CAR2_BENZIN_STATUS");
		CAR2_RPM_STATUS = PlayerPrefs.GetInt("CAR2_RPM_STATUS");
		CAR2_SPEED_STATUS = PlayerPrefs.GetInt("CAR2_SPEED_STATUS");
		CAR2_BENZIN_COST = PlayerPrefs.GetInt("CAR2_BENZIN_COST");
		CAR2_RPM_COST = PlayerPrefs.GetInt("CAR2_RPM_COST");
		CAR2_SPEED_COST = PlayerPrefs.GetInt("CAR2_SPEED_COST");
	
		CAR3_BENZIN = PlayerPrefs.GetFloat("CAR3_BENZIN");
		CAR3_RPM = PlayerPrefs.GetInt("CAR3_RPM");
		CAR3_SPEED = PlayerPrefs.GetInt("CAR3_SPEED");
		CAR3_BENZIN_STATUS = PlayerPrefs.GetInt("CAR3_BENZIN_STATUS");
		CAR3_RPM_STATUS = PlayerPrefs.GetInt("CAR3_RPM_STATUS");
		CAR3_SPEED_STATUS = PlayerPrefs.GetInt("CAR3_SPEED_STATUS");
		CAR3_BENZIN_COST = PlayerPrefs.GetInt("CAR3_BENZIN_COST");
		CAR3_RPM_COST = PlayerPrefs.GetInt("CAR3_RPM_COST");
		CAR3_SPEED_COST = PlayerPrefs.GetInt("CAR3_SPEED_COST");
	
		CAR4_BENZIN = PlayerPrefs.GetFloat("CAR4_BENZIN");
		CAR4_RPM = PlayerPrefs.GetInt("CAR4_RPM");
		CAR4_SPEED = PlayerPrefs.GetInt("CAR4_SPEED");
		CAR4_BENZIN_STATUS = PlayerPrefs.GetInt("CAR4_BENZIN_STATUS");
		CAR4_RPM_STATUS = PlayerPrefs.GetInt("CAR4_RPM_STATUS");
		CAR4_SPEED_STATUS = PlayerPrefs.GetInt("CAR4_SPEED_STATUS");
		CAR4_BENZIN_COST = PlayerPrefs.GetInt("CAR4_BENZIN_COST");
		CAR4_RPM_COST = PlayerPrefs.GetInt("CAR4_RPM_COST");
		CAR4_SPEED_COST = PlayerPrefs.GetInt("CAR4_SPEED_COST");
	
		CAR5_BENZIN = PlayerPrefs.GetFloat("CAR5_BENZIN");
		CAR5_RPM = PlayerPrefs.GetInt("CAR5_RPM");
		CAR5_SPEED = PlayerPrefs.GetInt("CAR5_SPEED");
		CAR5_BENZIN_STATUS = PlayerPrefs.GetInt("CAR5_BENZIN_STATUS");
		CAR5_RPM_STATUS = PlayerPrefs.GetInt("CAR5_RPM_STATUS");
		CAR5_SPEED_STATUS = PlayerPrefs.GetInt("CAR5_SPEED_STATUS");
		CAR5_BENZIN_COST = PlayerPrefs.GetInt("CAR5_BENZIN_COST");
		CAR5_RPM_COST = PlayerPrefs.GetInt("CAR5_RPM_COST");
		CAR5_SPEED_COST = PlayerPrefs.GetInt("CAR5_SPEED_COST");
	
		CAR6_BENZIN = PlayerPrefs.GetFloat("CAR6_BENZIN");
		CAR6_RPM = PlayerPrefs.GetInt("CAR6_RPM");
		CAR6_SPEED = PlayerPrefs.GetInt("CAR6_SPEED");
		CAR6_BENZIN_STATUS = PlayerPrefs.GetInt("CAR6_BENZIN_STATUS");
		CAR6_RPM_STATUS = PlayerPrefs.GetInt("CAR6_RPM_STATUS");
		CAR6_SPEED_STATUS = PlayerPrefs.GetInt("CAR6_SPEED_STATUS");
		CAR6_BENZIN_COST = PlayerPrefs.GetInt("CAR6_BENZIN_COST");
		CAR6_RPM_COST = PlayerPrefs.GetInt("CAR6_RPM_COST");
		CAR6_SPEED_COST = PlayerPrefs.GetInt("CAR6_SPEED_COST");
	
		CAR7_BENZIN = PlayerPrefs.GetFloat("CAR7_BENZIN");
		CAR7_RPM = PlayerPrefs.GetInt("CAR7_RPM");
		CAR7_SPEED = PlayerPrefs.GetInt("CAR7_SPEED");
		CAR7_BENZIN_STATUS = PlayerPrefs.GetInt("CAR7_BENZIN_STATUS");
		CAR7_RPM_STATUS = PlayerPrefs.GetInt("CAR7_RPM_STATUS");
		CAR7_SPEED_STATUS = PlayerPrefs.GetInt("CAR7_SPEED_STATUS");
		CAR7_BENZIN_COST = PlayerPrefs.GetInt("CAR7_BENZIN_COST");
		CAR7_RPM_COST = PlayerPrefs.GetInt("CAR7_RPM_COST");
		CAR7_SPEED_COST = PlayerPrefs.GetInt("CAR7_SPEED_COST");
	
		CAR8_BENZIN = PlayerPrefs.GetFloat("CAR8_BENZIN");
		CAR8_RPM = PlayerPrefs.GetInt("CAR8_RPM");
		CAR8_SPEED = PlayerPrefs.GetInt("CAR8_SPEED");
		CAR8_BENZIN_STATUS = PlayerPrefs.GetInt("CAR8_BENZIN_STATUS");
		CAR8_RPM_STATUS = PlayerPrefs.GetInt("CAR8_RPM_STATUS");
		CAR8_SPEED_STATUS = PlayerPrefs.GetInt("CAR8_SPEED_STATUS");
		CAR8_BENZIN_COST = PlayerPrefs.GetInt("CAR8_BENZIN_COST");
		CAR8_RPM_COST = PlayerPrefs.GetInt("CAR8_RPM_COST");
		CAR8_SPEED_COST = PlayerPrefs.GetInt("CAR8_SPEED_COST");
	
		// Car 9 is the last car loaded. The right car arrow stops at 9, so CAR_LISTED never
		// selects a higher car.
		CAR9_BENZIN = PlayerPrefs.GetFloat("CAR9_BENZIN");
		CAR9_RPM = PlayerPrefs.GetInt("CAR9_RPM");
		CAR9_SPEED = PlayerPrefs.GetInt("CAR9_SPEED");
		CAR9_BENZIN_STATUS = PlayerPrefs.GetInt("CAR9_BENZIN_STATUS");
		CAR9_RPM_STATUS = PlayerPrefs.GetInt("CAR9_RPM_STATUS");
		CAR9_SPEED_STATUS = PlayerPrefs.GetInt("CAR9_SPEED_STATUS");
		CAR9_BENZIN_COST = PlayerPrefs.GetInt("CAR9_BENZIN_COST");
		CAR9_RPM_COST = PlayerPrefs.GetInt("CAR9_RPM_COST");
		CAR9_SPEED_COST = PlayerPrefs.GetInt("CAR9_SPEED_COST");
	  
		// Default car handed to the next scene until CAR_SELECT copies CAR_LISTED into it.
		CAR_SELECTED = 1;
		
		// The car screen opens on car 1, which has no lock.
		CAR_LISTED = 1;      
	   
		// The balance lives in MAIN.PLAYER_COINS. Every purchase edits it there and writes it back
		// to the PLAYER_COINS key.
		MAIN.PLAYER_COINS = PlayerPrefs.GetInt("PLAYER_COINS");
		
		// Starts on the main menu: MAIN_MENU is the only screen flag set to 1.
		SELECT_UPGRADE = 0;
		
		SELECT_MAP = 0;
		SELECT_CAR = 0;
		
		MAIN_MENU = 1;
		OPTIONS = 0;
		
		QUIT = 0;
		
	}
	
	/// <summary>
	/// Called once per frame. It refreshes the coin labels, then handles the upgrade confirm
	/// window, the upgrade screen, the car purchase window, the car screen, the main menu, the map
	/// purchase window and the map screen in that order, and finally the quit, options and start
	/// buttons. GetMouseButtonUp(0) is true only in the frame the left button is released, and each
	/// handler casts the ray again. Handlers that change screens return at once, so the rest of the
	/// frame does not act on the new state with the same click.
	/// </summary>
	void Update () {
		
		// Writes the balance to all six labels every frame, so a purchase made on any screen shows
		// immediately.
		PLAYER_COINS1.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		PLAYER_COINS2.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		PLAYER_COINS3.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		PLAYER_COINS4.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		PLAYER_COINS5.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		PLAYER_COINS6.GetComponent<TextMesh>().text = "" + MAIN.PLAYER_COINS;
		
		// Upgrade purchase. This check runs whatever screen is active, but UPGRADE_BUY can only be
		// hit while the confirm window is active.
		if (Input.GetMouseButtonUp(0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				// Buys the chosen stat for CAR_LISTED. On success it updates the stat, count and
				// cost, saves them, closes the window and sets SELECT_UPGRADE back to 1. If coins
				// are short or the count is already 20, nothing changes and the window stays open
				// until cancel is clicked.
				if (hit.collider.gameObject == UPGRADE_BUY) {
				
				// Only the block for the listed car can match, since CAR_LISTED holds one value
				// from 1 to 9.
				if (CAR_LISTED == 1)
				{
					
					// Requires a count under 20 and coins strictly above the cost. Example for car
					// 1's first fuel upgrade with 21 coins: count goes from 0 to 1, fuel from 0.1
					// to 0.11, coins from 21 to 1, and the next cost from 20 to 40.
					if (SELECT_BENZIN_UPGARDE == 1 & CAR1_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR1_BENZIN_COST){
						
						CAR1_BENZIN_STATUS += 1;
						// Fuel grows by 0.01 per step, so twenty steps add 0.2 (car 1 goes from
						// 0.1 to about 0.3, with float rounding).
						CAR1_BENZIN += 0.01F;
						
						// The price is taken first, then the cost grows by 20. Step n, counting
						// from 0, therefore costs 20 + 20n for car 1, and all twenty steps cost
						// 400 + 20 × 190 = 4200 coins.
						MAIN.PLAYER_COINS -= CAR1_BENZIN_COST;
						CAR1_BENZIN_COST += 20;
						
						// Balance, stat, count and next cost are written together, so a restart
						// reloads a matching set in Start.
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR1_BENZIN", CAR1_BENZIN);	
						
						PlayerPrefs.SetInt("CAR1_BENZIN_STATUS", CAR1_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR1_BENZIN_COST", CAR1_BENZIN_COST);
						
						// Reads back the values just stored, so the field matches the key, and
						// shows the new count, for example "1 / 20".
						CAR1_BENZIN_STATUS = PlayerPrefs.GetInt("CAR1_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR1_BENZIN_STATUS + " / 20";
						CAR1_BENZIN_COST = PlayerPrefs.GetInt("CAR1_BENZIN_COST");					
						
						// Returns to the upgrade screen. The upgrade screen block later in this
						// frame sees the same release, but the hit object is UPGRADE_BUY rather
						// than a stat row, so that block does nothing this frame.
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					// RPM path for car 1: each step adds 5, taking 170 to 270 after twenty steps.
					// The cost starts at 40 and grows by 30 per step, so all twenty steps cost 40
					// × 20 + 30 × 190 = 6500 coins.
					if (SELECT_RPM_UPGARDE == 1 & CAR1_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR1_RPM_COST){
						
						CAR1_RPM_STATUS += 1;
						// The RPM step is 5 for every car except cars 5 and 9, which add 10.
						CAR1_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR1_RPM_COST;
						// Cost growth is 30 per RPM step for all nine cars; only the starting cost
						// differs per car.
						CAR1_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR1_RPM", CAR1_RPM);	
						
						PlayerPrefs.SetInt("CAR1_RPM_STATUS", CAR1_RPM_STATUS);
						PlayerPrefs.SetInt("CAR1_RPM_COST", CAR1_RPM_COST);
						
						CAR1_RPM_STATUS = PlayerPrefs.GetInt("CAR1_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR1_RPM_STATUS + " / 20";
						CAR1_RPM_COST = PlayerPrefs.GetInt("CAR1_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					// Speed path for car 1: each step adds 1, taking 26 to 46. The cost starts at
					// 60 and grows by 40 per step, so all twenty steps cost 60 × 20 + 40 × 190 =
					// 8800 coins.
					if (SELECT_SPEED_UPGARDE == 1 & CAR1_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR1_SPEED_COST){
						
						CAR1_SPEED_STATUS += 1;
						CAR1_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR1_SPEED_COST;
						CAR1_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR1_SPEED", CAR1_SPEED);	
						
						PlayerPrefs.SetInt("CAR1_SPEED_STATUS", CAR1_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR1_SPEED_COST", CAR1_SPEED_COST);
						
						CAR1_SPEED_STATUS = PlayerPrefs.GetInt("CAR1_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR1_SPEED_STATUS + " / 20";
						CAR1_SPEED_COST = PlayerPrefs.GetInt("CAR1_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}            
				  
				// Cars 2 to 9 repeat car 1's three purchase paths with their own fields and keys.
				// They use the same 0.01 fuel step, +1 speed step and cost growth of 20, 30 and
				// 40.
				if (CAR_LISTED == 2)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR2_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR2_BENZIN_COST){
						
						CAR2_BENZIN_STATUS += 1;
						CAR2_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR2_BENZIN_COST;
						CAR2_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR2_BENZIN", CAR2_BENZIN);	
						
						PlayerPrefs.SetInt("CAR2_BENZIN_STATUS", CAR2_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR2_BENZIN_COST", CAR2_BENZIN_COST);
						
						CAR2_BENZIN_STATUS = PlayerPrefs.GetInt("CAR2_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR2_BENZIN_STATUS + " / 20";
						CAR2_BENZIN_COST = PlayerPrefs.GetInt("CAR2_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR2_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR2_RPM_COST){
						
						CAR2_RPM_STATUS += 1;
						CAR2_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR2_RPM_COST;
						CAR2_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR2_RPM", CAR2_RPM);	
						
						PlayerPrefs.SetInt("CAR2_RPM_STATUS", CAR2_RPM_STATUS);
						PlayerPrefs.SetInt("CAR2_RPM_COST", CAR2_RPM_COST);
						
						CAR2_RPM_STATUS = PlayerPrefs.GetInt("CAR2_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR2_RPM_STATUS + " / 20";
						CAR2_RPM_COST = PlayerPrefs.GetInt("CAR2_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR2_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR2_SPEED_COST){
						
						CAR2_SPEED_STATUS += 1;
						CAR2_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR2_SPEED_COST;
						CAR2_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR2_SPEED", CAR2_SPEED);	
						
						PlayerPrefs.SetInt("CAR2_SPEED_STATUS", CAR2_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR2_SPEED_COST", CAR2_SPEED_COST);
						
						CAR2_SPEED_STATUS = PlayerPrefs.GetInt("CAR2_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR2_SPEED_STATUS + " / 20";
						CAR2_SPEED_COST = PlayerPrefs.GetInt("CAR2_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}         
				
				// Car 3 follows the same three paths, starting from first-run costs 30, 50 and 70.
				if (CAR_LISTED == 3)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR3_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR3_BENZIN_COST){
						
						CAR3_BENZIN_STATUS += 1;
						CAR3_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR3_BENZIN_COST;
						CAR3_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR3_BENZIN", CAR3_BENZIN);	
						
						PlayerPrefs.SetInt("CAR3_BENZIN_STATUS", CAR3_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR3_BENZIN_COST", CAR3_BENZIN_COST);
						
						CAR3_BENZIN_STATUS = PlayerPrefs.GetInt("CAR3_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR3_BENZIN_STATUS + " / 20";
						CAR3_BENZIN_COST = PlayerPrefs.GetInt("CAR3_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR3_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR3_RPM_COST){
						
						CAR3_RPM_STATUS += 1;
						CAR3_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR3_RPM_COST;
						CAR3_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR3_RPM", CAR3_RPM);	
						
						PlayerPrefs.SetInt("CAR3_RPM_STATUS", CAR3_RPM_STATUS);
						PlayerPrefs.SetInt("CAR3_RPM_COST", CAR3_RPM_COST);
						
						CAR3_RPM_STATUS = PlayerPrefs.GetInt("CAR3_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR3_RPM_STATUS + " / 20";
						CAR3_RPM_COST = PlayerPrefs.GetInt("CAR3_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR3_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR3_SPEED_COST){
						
						CAR3_SPEED_STATUS += 1;
						CAR3_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR3_SPEED_COST;
						CAR3_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR3_SPEED", CAR3_SPEED);	
						
						PlayerPrefs.SetInt("CAR3_SPEED_STATUS", CAR3_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR3_SPEED_COST", CAR3_SPEED_COST);
						
						CAR3_SPEED_STATUS = PlayerPrefs.GetInt("CAR3_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR3_SPEED_STATUS + " / 20";
						CAR3_SPEED_COST = PlayerPrefs.GetInt("CAR3_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}        
				
				if (CAR_LISTED == 4)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR4_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR4_BENZIN_COST){
						
						CAR4_BENZIN_STATUS += 1;
						CAR4_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR4_BENZIN_COST;
						CAR4_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR4_BENZIN", CAR4_BENZIN);	
						
						PlayerPrefs.SetInt("CAR4_BENZIN_STATUS", CAR4_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR4_BENZIN_COST", CAR4_BENZIN_COST);
						
						CAR4_BENZIN_STATUS = PlayerPrefs.GetInt("CAR4_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR4_BENZIN_STATUS + " / 20";
						CAR4_BENZIN_COST = PlayerPrefs.GetInt("CAR4_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR4_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR4_RPM_COST){
						
						CAR4_RPM_STATUS += 1;
						CAR4_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR4_RPM_COST;
						CAR4_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR4_RPM", CAR4_RPM);	
						
						PlayerPrefs.SetInt("CAR4_RPM_STATUS", CAR4_RPM_STATUS);
						PlayerPrefs.SetInt("CAR4_RPM_COST", CAR4_RPM_COST);
						
						CAR4_RPM_STATUS = PlayerPrefs.GetInt("CAR4_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR4_RPM_STATUS + " / 20";
						CAR4_RPM_COST = PlayerPrefs.GetInt("CAR4_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR4_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR4_SPEED_COST){
						
						CAR4_SPEED_STATUS += 1;
						CAR4_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR4_SPEED_COST;
						CAR4_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR4_SPEED", CAR4_SPEED);	
						
						PlayerPrefs.SetInt("CAR4_SPEED_STATUS", CAR4_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR4_SPEED_COST", CAR4_SPEED_COST);
						
						CAR4_SPEED_STATUS = PlayerPrefs.GetInt("CAR4_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR4_SPEED_STATUS + " / 20";
						CAR4_SPEED_COST = PlayerPrefs.GetInt("CAR4_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}        
				
				// Car 5 block. Only its RPM step differs from the cars around it.
				if (CAR_LISTED == 5)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR5_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR5_BENZIN_COST){
						
						CAR5_BENZIN_STATUS += 1;
						CAR5_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR5_BENZIN_COST;
						CAR5_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR5_BENZIN", CAR5_BENZIN);	
						
						PlayerPrefs.SetInt("CAR5_BENZIN_STATUS", CAR5_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR5_BENZIN_COST", CAR5_BENZIN_COST);
						
						CAR5_BENZIN_STATUS = PlayerPrefs.GetInt("CAR5_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR5_BENZIN_STATUS + " / 20";
						CAR5_BENZIN_COST = PlayerPrefs.GetInt("CAR5_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR5_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR5_RPM_COST){
						
						CAR5_RPM_STATUS += 1;
						// Car 5's RPM grows by 10 per step: 320 becomes 330 after one purchase and
						// 520 after twenty.
						CAR5_RPM += 10;
						
						MAIN.PLAYER_COINS -= CAR5_RPM_COST;
						CAR5_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR5_RPM", CAR5_RPM);	
						
						PlayerPrefs.SetInt("CAR5_RPM_STATUS", CAR5_RPM_STATUS);
						PlayerPrefs.SetInt("CAR5_RPM_COST", CAR5_RPM_COST);
						
						CAR5_RPM_STATUS = PlayerPrefs.GetInt("CAR5_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR5_RPM_STATUS + " / 20";
						CAR5_RPM_COST = PlayerPrefs.GetInt("CAR5_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR5_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR5_SPEED_COST){
						
						CAR5_SPEED_STATUS += 1;
						CAR5_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR5_SPEED_COST;
						CAR5_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR5_SPEED", CAR5_SPEED);	
						
						PlayerPrefs.SetInt("CAR5_SPEED_STATUS", CAR5_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR5_SPEED_COST", CAR5_SPEED_COST);
						
						CAR5_SPEED_STATUS = PlayerPrefs.GetInt("CAR5_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR5_SPEED_STATUS + " / 20";
						CAR5_SPEED_COST = PlayerPrefs.GetInt("CAR5_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}     
				
				if (CAR_LISTED == 6)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR6_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR6_BENZIN_COST){
						
						CAR6_BENZIN_STATUS += 1;
						CAR6_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR6_BENZIN_COST;
						CAR6_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR6_BENZIN", CAR6_BENZIN);	
						
						PlayerPrefs.SetInt("CAR6_BENZIN_STATUS", CAR6_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR6_BENZIN_COST", CAR6_BENZIN_COST);
						
						CAR6_BENZIN_STATUS = PlayerPrefs.GetInt("CAR6_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR6_BENZIN_STATUS + " / 20";
						CAR6_BENZIN_COST = PlayerPrefs.GetInt("CAR6_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR6_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR6_RPM_COST){
						
						CAR6_RPM_STATUS += 1;
						CAR6_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR6_RPM_COST;
						CAR6_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR6_RPM", CAR6_RPM);	
						
						PlayerPrefs.SetInt("CAR6_RPM_STATUS", CAR6_RPM_STATUS);
						PlayerPrefs.SetInt("CAR6_RPM_COST", CAR6_RPM_COST);
						
						CAR6_RPM_STATUS = PlayerPrefs.GetInt("CAR6_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR6_RPM_STATUS + " / 20";
						CAR6_RPM_COST = PlayerPrefs.GetInt("CAR6_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR6_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR6_SPEED_COST){
						
						CAR6_SPEED_STATUS += 1;
						CAR6_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR6_SPEED_COST;
						CAR6_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR6_SPEED", CAR6_SPEED);	
						
						PlayerPrefs.SetInt("CAR6_SPEED_STATUS", CAR6_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR6_SPEED_COST", CAR6_SPEED_COST);
						
						CAR6_SPEED_STATUS = PlayerPrefs.GetInt("CAR6_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR6_SPEED_STATUS + " / 20";
						CAR6_SPEED_COST = PlayerPrefs.GetInt("CAR6_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}          
				
				if (CAR_LISTED == 7)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR7_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR7_BENZIN_COST){
						
						CAR7_BENZIN_STATUS += 1;
						CAR7_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR7_BENZIN_COST;
						CAR7_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR7_BENZIN", CAR7_BENZIN);	
						
						PlayerPrefs.SetInt("CAR7_BENZIN_STATUS", CAR7_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR7_BENZIN_COST", CAR7_BENZIN_COST);
						
						CAR7_BENZIN_STATUS = PlayerPrefs.GetInt("CAR7_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR7_BENZIN_STATUS + " / 20";
						CAR7_BENZIN_COST = PlayerPrefs.GetInt("CAR7_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR7_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR7_RPM_COST){
						
						CAR7_RPM_STATUS += 1;
						CAR7_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR7_RPM_COST;
						CAR7_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR7_RPM", CAR7_RPM);	
						
						PlayerPrefs.SetInt("CAR7_RPM_STATUS", CAR7_RPM_STATUS);
						PlayerPrefs.SetInt("CAR7_RPM_COST", CAR7_RPM_COST);
						
						CAR7_RPM_STATUS = PlayerPrefs.GetInt("CAR7_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR7_RPM_STATUS + " / 20";
						CAR7_RPM_COST = PlayerPrefs.GetInt("CAR7_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR7_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR7_SPEED_COST){
						
						CAR7_SPEED_STATUS += 1;
						CAR7_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR7_SPEED_COST;
						CAR7_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR7_SPEED", CAR7_SPEED);	
						
						PlayerPrefs.SetInt("CAR7_SPEED_STATUS", CAR7_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR7_SPEED_COST", CAR7_SPEED_COST);
						
						CAR7_SPEED_STATUS = PlayerPrefs.GetInt("CAR7_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR7_SPEED_STATUS + " / 20";
						CAR7_SPEED_COST = PlayerPrefs.GetInt("CAR7_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}    
				
				if (CAR_LISTED == 8)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR8_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR8_BENZIN_COST){
						
						CAR8_BENZIN_STATUS += 1;
						CAR8_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR8_BENZIN_COST;
						CAR8_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR8_BENZIN", CAR8_BENZIN);	
						
						PlayerPrefs.SetInt("CAR8_BENZIN_STATUS", CAR8_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR8_BENZIN_COST", CAR8_BENZIN_COST);
						
						CAR8_BENZIN_STATUS = PlayerPrefs.GetInt("CAR8_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR8_BENZIN_STATUS + " / 20";
						CAR8_BENZIN_COST = PlayerPrefs.GetInt("CAR8_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR8_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR8_RPM_COST){
						
						CAR8_RPM_STATUS += 1;
						CAR8_RPM += 5;
						
						MAIN.PLAYER_COINS -= CAR8_RPM_COST;
						CAR8_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR8_RPM", CAR8_RPM);	
						
						PlayerPrefs.SetInt("CAR8_RPM_STATUS", CAR8_RPM_STATUS);
						PlayerPrefs.SetInt("CAR8_RPM_COST", CAR8_RPM_COST);
						
						CAR8_RPM_STATUS = PlayerPrefs.GetInt("CAR8_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR8_RPM_STATUS + " / 20";
						CAR8_RPM_COST = PlayerPrefs.GetInt("CAR8_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR8_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR8_SPEED_COST){
						
						CAR8_SPEED_STATUS += 1;
						CAR8_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR8_SPEED_COST;
						CAR8_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR8_SPEED", CAR8_SPEED);	
						
						PlayerPrefs.SetInt("CAR8_SPEED_STATUS", CAR8_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR8_SPEED_COST", CAR8_SPEED_COST);
						
						CAR8_SPEED_STATUS = PlayerPrefs.GetInt("CAR8_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR8_SPEED_STATUS + " / 20";
						CAR8_SPEED_COST = PlayerPrefs.GetInt("CAR8_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
					
				}       
				
				// Car 9 block; the right car arrow stops at 9, so no higher car number can be
				// listed.
				if (CAR_LISTED == 9)
				{
					
					if (SELECT_BENZIN_UPGARDE == 1 & CAR9_BENZIN_STATUS < 20 & MAIN.PLAYER_COINS > CAR9_BENZIN_COST){
						
						CAR9_BENZIN_STATUS += 1;
						CAR9_BENZIN += 0.01F;
						
						MAIN.PLAYER_COINS -= CAR9_BENZIN_COST;
						CAR9_BENZIN_COST += 20;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetFloat("CAR9_BENZIN", CAR9_BENZIN);	
						
						PlayerPrefs.SetInt("CAR9_BENZIN_STATUS", CAR9_BENZIN_STATUS);
						PlayerPrefs.SetInt("CAR9_BENZIN_COST", CAR9_BENZIN_COST);
						
						CAR9_BENZIN_STATUS = PlayerPrefs.GetInt("CAR9_BENZIN_STATUS");
						UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR9_BENZIN_STATUS + " / 20";
						CAR9_BENZIN_COST = PlayerPrefs.GetInt("CAR9_BENZIN_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}							
					
					if (SELECT_RPM_UPGARDE == 1 & CAR9_RPM_STATUS < 20 & MAIN.PLAYER_COINS > CAR9_RPM_COST){
						
						CAR9_RPM_STATUS += 1;
						// Car 9's RPM grows by 10 per step: 400 becomes 410 after one purchase and
						// 600 after twenty.
						CAR9_RPM += 10;
						
						MAIN.PLAYER_COINS -= CAR9_RPM_COST;
						CAR9_RPM_COST += 30;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR9_RPM", CAR9_RPM);	
						
						PlayerPrefs.SetInt("CAR9_RPM_STATUS", CAR9_RPM_STATUS);
						PlayerPrefs.SetInt("CAR9_RPM_COST", CAR9_RPM_COST);
						
						CAR9_RPM_STATUS = PlayerPrefs.GetInt("CAR9_RPM_STATUS");
						UPGRADE_RPM.GetComponent<TextMesh>().text = "" + CAR9_RPM_STATUS + " / 20";
						CAR9_RPM_COST = PlayerPrefs.GetInt("CAR9_RPM_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}						
					
					if (SELECT_SPEED_UPGARDE == 1 & CAR9_SPEED_STATUS < 20 & MAIN.PLAYER_COINS > CAR9_SPEED_COST){
						
						CAR9_SPEED_STATUS += 1;
						CAR9_SPEED += 1;
						
						MAIN.PLAYER_COINS -= CAR9_SPEED_COST;
						CAR9_SPEED_COST += 40;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("CAR9_SPEED", CAR9_SPEED);	
						
						PlayerPrefs.SetInt("CAR9_SPEED_STATUS", CAR9_SPEED_STATUS);
						PlayerPrefs.SetInt("CAR9_SPEED_COST", CAR9_SPEED_COST);
						
						CAR9_SPEED_STATUS = PlayerPrefs.GetInt("CAR9_SPEED_STATUS");
						UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR9_SPEED_STATUS + " / 20";
						CAR9_SPEED_COST = PlayerPrefs.GetInt("CAR9_SPEED_COST");					
						
						SELECT_UPGRADE = 1;
						UPGARDE_WIN.SetActive(false);
					}					
				}  
				
				}
			}
			
			
		}
		
		// Cancel on the upgrade confirm window goes back to the upgrade screen without spending.
		// Like the buy button, it can only be hit while the window is active.
		if (Input.GetMouseButtonUp(0)) {
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.collider.gameObject == UPGRADE_CANCEL) {

					SELECT_UPGRADE = 1;
					UPGARDE_WIN.SetActive(false);
					return;

				}
			}
		}
		
		// Upgrade screen. Each frame it hides the main menu, map and car roots and shows the stat
		// rows. It stays active until a row opens the confirm window or UPGRADE_BACK is clicked.
		if (SELECT_UPGRADE == 1)
		{
			
			SELECT_MAP_MESH.SetActive (false);
			START_GAME_MESH.SetActive (false);
			OPTIONS_MESH.SetActive (false);
			QUIT_MESH.SetActive (false);

			SELECT_CAR_MESH.SetActive (false);
			SELECT_UPGRADE_MESH.SetActive (true);

			// A stat-row click opens the confirm window for the listed car, but only while that
			// row's count is under 20; a full row ignores the click.
			if (Input.GetMouseButtonUp (0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					// Each car block compares the hit object with the three shared row meshes and
					// reads that car's own count and cost fields.
					if (CAR_LISTED == 1){
						if (hit.collider.gameObject == BENZIN_MESH & CAR1_BENZIN_STATUS < 20){
							
							// On a fresh save this shows "COST: 20" for car 1's fuel row. The same
							// cost field is charged by the buy handler at the top of Update.
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR1_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							// Leaves fuel as the only chosen stat, so UPGRADE_BUY acts on fuel
							// alone.
							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							// Clearing SELECT_UPGRADE stops this block from running while the
							// window is open. The upgrade root therefore stays hidden, and its
							// rows cannot be clicked through the window.
							SELECT_UPGRADE = 0;

							// Hides the rows and shows the confirm window; the return ends this
							// frame's handling.
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR1_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR1_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR1_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR1_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					// Cars 2 to 9 repeat the row handling with their own counts and costs. The
					// question texts are the same for every car: fuel, engine and speed.
					if (CAR_LISTED == 2){
						if (hit.collider.gameObject == BENZIN_MESH & CAR2_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR2_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR2_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR2_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR2_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR2_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 3){
						if (hit.collider.gameObject == BENZIN_MESH & CAR3_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR3_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR3_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR3_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR3_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR3_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 4){
						if (hit.collider.gameObject == BENZIN_MESH & CAR4_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR4_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR4_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR4_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR4_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR4_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 5){
						if (hit.collider.gameObject == BENZIN_MESH & CAR5_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR5_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR5_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR5_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR5_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR5_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 6){
						if (hit.collider.gameObject == BENZIN_MESH & CAR6_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR6_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR6_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR6_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR6_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR6_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 7){
						if (hit.collider.gameObject == BENZIN_MESH & CAR7_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR7_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR7_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR7_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR7_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR7_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 8){
						if (hit.collider.gameObject == BENZIN_MESH & CAR8_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR8_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR8_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR8_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR8_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR8_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}
					
					if (CAR_LISTED == 9){
						if (hit.collider.gameObject == BENZIN_MESH & CAR9_BENZIN_STATUS < 20){
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR9_BENZIN_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the fuel?";							

							SELECT_BENZIN_UPGARDE = 1;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;

							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;

						}
						else if (hit.collider.gameObject == RPM_MESH & CAR9_RPM_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR9_RPM_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the engine?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 1;
							SELECT_SPEED_UPGARDE = 0;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
						else if (hit.collider.gameObject == SPEED_MESH & CAR9_SPEED_STATUS < 20) {
							
							UPGRADE_COST.GetComponent<TextMesh>().text = "COST: " + CAR9_SPEED_COST;
							
							UPGARDE_TEXT.GetComponent<TextMesh>().text = "Want to improve the speed?";							
							
							SELECT_BENZIN_UPGARDE = 0;
							SELECT_RPM_UPGARDE = 0;
							SELECT_SPEED_UPGARDE = 1;
							
							SELECT_UPGRADE = 0;
							
							SELECT_UPGRADE_MESH.SetActive(false);
							UPGARDE_WIN.SetActive(true);
							return;
							
						}
					}

					
				}
			}

			// UPGRADE_BACK returns to the car screen. The car screen block then redraws on the
			// next frame, because the return ends this one.
			if (Input.GetMouseButtonUp (0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.gameObject == UPGRADE_BACK) {
						
						SELECT_CAR = 1;
						SELECT_UPGRADE = 0;
						return;
						
					}

				}

			}
			
		}
		
		// Car purchase window, opened by the car screen's buy button. It hides the car root, all
		// nine previews and the lock icon every frame while it is shown.
		if (SELECT_CAR == -1)
		{
			SELECT_CAR_MESH.SetActive(false);
			BUY_CAR_WIN.SetActive(true);
			LOCK_ICON.SetActive(false);
			
			CAR1_MESH.SetActive(false);
			CAR2_MESH.SetActive(false);
			CAR3_MESH.SetActive(false);
			CAR4_MESH.SetActive(false);
			CAR5_MESH.SetActive(false);
			CAR6_MESH.SetActive(false);
			CAR7_MESH.SetActive(false);
			CAR8_MESH.SetActive(false);
			CAR9_MESH.SetActive(false);
			
			// Accept, then cancel, are checked. Both close the window and return to the car
			// screen.
			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					// Accept deducts the listed car's price if the balance is at least that much,
					// so exactly 1000 coins buys car 2. It then writes 0 to that car's unlock key,
					// marking it as owned. Prices for cars 2 to 9 are 1000, 2000, 4000, 5500,
					// 6800, 7500, 8700 and 10000, the same figures the car screen shows in
					// BUY_COST.
					if (hit.collider.gameObject == BUY_ACCEPT) {
						if (CAR_LISTED == 2 & MAIN.PLAYER_COINS >= 1000){
							
							MAIN.PLAYER_COINS -= 1000;
							
							PlayerPrefs.SetInt("CAR2_UNLOCK", 0);
							
							// Reloads the flag from the key just written, so the car screen shows
							// car 2 as owned on the next frame.
							CAR2_LOCKED = PlayerPrefs.GetInt("CAR2_UNLOCK");
						}
						if (CAR_LISTED == 3 & MAIN.PLAYER_COINS >= 2000){
							
							MAIN.PLAYER_COINS -= 2000;
							
							PlayerPrefs.SetInt("CAR3_UNLOCK", 0);
	
							CAR3_LOCKED = PlayerPrefs.GetInt("CAR3_UNLOCK");
						}
						if (CAR_LISTED == 4 & MAIN.PLAYER_COINS >= 4000){
							
							MAIN.PLAYER_COINS -= 4000;
							
							PlayerPrefs.SetInt("CAR4_UNLOCK", 0);
							
							CAR4_LOCKED = PlayerPrefs.GetInt("CAR4_UNLOCK");
						}
						if (CAR_LISTED == 5 & MAIN.PLAYER_COINS >= 5500){
							
							MAIN.PLAYER_COINS -= 5500;
							
							PlayerPrefs.SetInt("CAR5_UNLOCK", 0);
							
							CAR5_LOCKED = PlayerPrefs.GetInt("CAR5_UNLOCK");
						}
						if (CAR_LISTED == 6 & MAIN.PLAYER_COINS >= 6800){
							
							MAIN.PLAYER_COINS -= 6800;
							
							PlayerPrefs.SetInt("CAR6_UNLOCK", 0);
							
							CAR6_LOCKED = PlayerPrefs.GetInt("CAR6_UNLOCK");
						}
						if (CAR_LISTED == 7 & MAIN.PLAYER_COINS >= 7500){
							
							MAIN.PLAYER_COINS -= 7500;
							
							PlayerPrefs.SetInt("CAR7_UNLOCK", 0);
	
							CAR7_LOCKED = PlayerPrefs.GetInt("CAR7_UNLOCK");
						}
						if (CAR_LISTED == 8 & MAIN.PLAYER_COINS >= 8700){
							
							MAIN.PLAYER_COINS -= 8700;
							
							PlayerPrefs.SetInt("CAR8_UNLOCK", 0);
							
							CAR8_LOCKED = PlayerPrefs.GetInt("CAR8_UNLOCK");
						}
						if (CAR_LISTED == 9 & MAIN.PLAYER_COINS >= 10000){
							
							MAIN.PLAYER_COINS -= 10000;
						
							PlayerPrefs.SetInt("CAR9_UNLOCK", 0);

							CAR9_LOCKED = PlayerPrefs.GetInt("CAR9_UNLOCK");
						}
						
						// Saves the balance and closes the window whether or not a purchase
						// happened. With too few coins, accept simply closes the window.
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						BUY_CAR_WIN.SetActive(false);
						SELECT_CAR = 1;
						return;
						
					}

				}

			}
			
			// Cancel closes the window without spending and returns to the car screen.
			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {

					if (hit.collider.gameObject == BUY_cANCEL) {
						
						BUY_CAR_WIN.SetActive(false);
						SELECT_CAR = 1;
						return;
						
					}

				}

			}
			
		}
		
		// Car screen. It handles the arrows and the buy button first, then draws the listed car,
		// then handles the upgrade, start and back buttons.
		if (SELECT_CAR == 1)
		{

		
			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
				
					// The right arrow steps up to car 9 at most. The return leaves the display
					// refresh below to the next frame.
					if (hit.collider.gameObject == CAR_LIST_RIGHT & CAR_LISTED < 9) {
						
						CAR_LISTED += 1;		
						return;
						
					}
				}	
			}

			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
				
					// The left arrow steps down to car 1 at most.
					if (hit.collider.gameObject == CAR_LIST_LEFT & CAR_LISTED > 1) {
						
						CAR_LISTED -= 1;		
						return;

					}
				}
			}
			
			
			
			if (Input.GetMouseButtonUp(0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
				
					// This button is shown only while a locked car is listed. Clicking it switches
					// to the purchase window, which the SELECT_CAR == -1 block draws next frame.
					if (hit.collider.gameObject == BUY_cAR_BUTTON) {
						
						SELECT_CAR = -1;
						return;

					}
				}
			}
			
			// Car 1 has no lock flag, so it always shows the select and upgrade buttons, never the
			// buy button or the lock icon. The row labels show its counts, for example "0 / 20" on
			// a fresh save.
			if (CAR_LISTED == 1){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR1_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR1_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR1_RPM_STATUS + " / 20";
				
				BUY_cAR_BUTTON.SetActive(false);
				UPGRADE_BUTTON.SetActive(true);
				
				LOCK_ICON.SetActive(false);
				
				SEL_cAR_BUT.SetActive(true);
				
				CAR1_MESH.SetActive(true);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

			}
			else if (CAR_LISTED == 2){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR2_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR2_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR2_RPM_STATUS + " / 20";
				
				// A locked car (flag 1) hides the select and upgrade buttons and shows the buy
				// button and lock icon, with car 2's price in BUY_COST. An owned car gets the
				// reverse.
				if (CAR2_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 1000";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				// Only the listed car's preview is active: each branch turns its own mesh on and
				// the other eight off.
				CAR2_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 3){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR3_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR3_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR3_RPM_STATUS + " / 20";
				
				// Car 3 uses the same lock rule and display, with a price of 2000.
				if (CAR3_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 2000";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR3_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 4){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR4_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR4_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR4_RPM_STATUS + " / 20";
				
				if (CAR4_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 4000";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR4_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 5){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR5_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR5_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR5_RPM_STATUS + " / 20";
				
				if (CAR5_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 5500";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR5_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 6){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR6_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR6_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR6_RPM_STATUS + " / 20";
				
				if (CAR6_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 6800";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR6_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 7){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR7_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR7_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR7_RPM_STATUS + " / 20";
				
				if (CAR7_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 7500";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR7_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 8){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR8_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR8_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR8_RPM_STATUS + " / 20";
				
				if (CAR8_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 8700";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR8_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR9_MESH.SetActive(false);

				
			}
			else if (CAR_LISTED == 9){
				
				UPGRADE_BENZIN.GetComponent<TextMesh>().text = "" + CAR9_BENZIN_STATUS + " / 20";
				UPGRADE_SPEED.GetComponent<TextMesh>().text = "" + CAR9_SPEED_STATUS + " / 20";
				UPGRADE_RPM.GetComponent<TextMesh>().text =  "" + CAR9_RPM_STATUS + " / 20";
				
				// Car 9 uses the same rule and has the highest price, 10000.
				if (CAR9_LOCKED == 1){
				
					SEL_cAR_BUT.SetActive(false);
					
					BUY_COST.GetComponent<TextMesh>().text = "Cost: 10000";
					BUY_cAR_BUTTON.SetActive(true);
					UPGRADE_BUTTON.SetActive(false);
					
					LOCK_ICON.SetActive(true);
					
				}
				else {
					
					SEL_cAR_BUT.SetActive(true);
					
					BUY_cAR_BUTTON.SetActive(false);
					UPGRADE_BUTTON.SetActive(true);
					
					LOCK_ICON.SetActive(false);
					
				}
				
				CAR9_MESH.SetActive(true);
				CAR1_MESH.SetActive(false);
				CAR2_MESH.SetActive(false);
				CAR3_MESH.SetActive(false);
				CAR4_MESH.SetActive(false);
				CAR5_MESH.SetActive(false);
				CAR6_MESH.SetActive(false);
				CAR7_MESH.SetActive(false);
				CAR8_MESH.SetActive(false);

				
			}
			
			
			// Hides every other screen root and shows the car root each frame. This also undoes
			// whatever the previous screen left active.
			SELECT_UPGRADE_MESH.SetActive (false);
			SELECT_MAP_MESH.SetActive (false);
			START_GAME_MESH.SetActive (false);
			OPTIONS_MESH.SetActive (false);
			QUIT_MESH.SetActive (false);

			SELECT_CAR_MESH.SetActive (true);

			// Switches to the upgrade screen for whichever car is listed now, keeping CAR_LISTED.
			if (Input.GetMouseButtonUp (0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.gameObject == UPGRADE_SELECT) {
						
						SELECT_CAR = 0;
						SELECT_UPGRADE = 1;
						return;
						
					}

				}

			}

			if (Input.GetMouseButtonUp (0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					// Starts the game. It turns on the OnGUI loading cover, publishes the listed
					// car and map through the static fields, then loads the map scene.
					if (hit.collider.gameObject == CAR_SELECT) {

						LOADING = 1;

						CAR_SELECTED = CAR_LISTED;
						MAP_SELECTED = MAP_LISTED;
						
						// Loads by build index, so the map number is the scene index: map 3 loads
						// index 3. Maps 1 to 5 must sit at indices 1 to 5 in the build settings.
						Application.LoadLevel (MAP_LISTED);
						return;

					}

				}

			}

			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {

					// Back to the map screen. The car lock icon is hidden first, because the map
					// screen does not manage LOCK_ICON.
					if (hit.collider.gameObject == CAR_BACK) {
						
						LOCK_ICON.SetActive(false);
						
						SELECT_CAR = 0;
	
						MAIN_MENU = 0;
						OPTIONS = 0;
						
						QUIT = 0;
						
						SELECT_MAP = 1;
						return;
						
					}

				}

			}
			
		}
		
		// Main menu: shows its three buttons and hides the map root.
		if (MAIN_MENU == 1)
		{
			START_GAME_MESH.SetActive (true);
			OPTIONS_MESH.SetActive (true);
			QUIT_MESH.SetActive (true);
			
			SELECT_MAP_MESH.SetActive(false);
		}
		
		// Map purchase window, opened by clicking LOCK_ICON2 on the map screen. All map previews
		// and the map root are hidden while it is shown.
		if (SELECT_MAP == -1)
		{
			SELECT_MAP_MESH.SetActive(false);
			
			MAP_UNLOCK_WIN.SetActive(true);
			
			MAP1_MESH.SetActive(false);
			MAP2_MESH.SetActive(false);
			MAP3_MESH.SetActive(false);
			MAP4_MESH.SetActive(false);
			MAP5_MESH.SetActive(false);
			
			// Cancel is checked first; the accept checks follow in the same click.
			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
					
					// Cancel restores the map screen without spending.
					if (hit.collider.gameObject == MAP_cANCEL) {
						
						SELECT_MAP = 1;				
						SELECT_MAP_MESH.SetActive(true);
						
						MAP_UNLOCK_WIN.SetActive(false);
						return;
						
					}
					
					// Accept buys the listed map if the balance is at least its price: 500, 1500,
					// 2500 or 3500 for maps 2 to 5. Here the balance is saved only when a purchase
					// happens.
					if (hit.collider.gameObject == MAP_ACCEPT & MAP_LISTED == 2 & MAIN.PLAYER_COINS >= 500){
						
						MAIN.PLAYER_COINS -= 500;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						// Writing 0 marks the map as unlocked. The field is reloaded, so the map
						// screen drops the lock icon and shows the select button.
						PlayerPrefs.SetInt("MAP2_UNLOCK", 0);
						
						MAP2_LOCKED = PlayerPrefs.GetInt("MAP2_UNLOCK");
					}
					if (hit.collider.gameObject == MAP_ACCEPT & MAP_LISTED == 3 & MAIN.PLAYER_COINS >= 1500){
						
						MAIN.PLAYER_COINS -= 1500;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("MAP3_UNLOCK", 0);
						
						MAP3_LOCKED = PlayerPrefs.GetInt("MAP3_UNLOCK");
					}
					if (hit.collider.gameObject == MAP_ACCEPT & MAP_LISTED == 4 & MAIN.PLAYER_COINS >= 2500){
						
						MAIN.PLAYER_COINS -= 2500;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("MAP4_UNLOCK", 0);
						
						MAP4_LOCKED = PlayerPrefs.GetInt("MAP4_UNLOCK");
					}
					if (hit.collider.gameObject == MAP_ACCEPT & MAP_LISTED == 5 & MAIN.PLAYER_COINS >= 3500){
						
						MAIN.PLAYER_COINS -= 3500;
						
						PlayerPrefs.SetInt("PLAYER_COINS", MAIN.PLAYER_COINS);
						
						PlayerPrefs.SetInt("MAP5_UNLOCK", 0);
						
						MAP5_LOCKED = PlayerPrefs.GetInt("MAP5_UNLOCK");
					}
					
					// Any accept click closes the window once the price checks are done, whether
					// or not a map was bought.
					if (hit.collider.gameObject == MAP_ACCEPT) {
						
						SELECT_MAP = 1;				
						SELECT_MAP_MESH.SetActive(true);
						
						MAP_UNLOCK_WIN.SetActive(false);						
						return;
						
					}

				}

			}
			
		}
		
		// Map screen. The lock icon opens the purchase window, then the listed map is drawn, then
		// the arrows, select and back buttons are handled.
		if (SELECT_MAP == 1)
		{
			if (Input.GetMouseButtonUp(0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {

					// LOCK_ICON2 is turned on below only for a locked map from 2 to 5, so
					// MAP_LISTED matches one of the four prices here.
					if (hit.collider.gameObject == LOCK_ICON2) {
						
						SELECT_MAP = -1;
						// Hidden at once so it does not stay visible over the purchase window.
						LOCK_ICON2.SetActive(false);
						
						// Sets the price text for the listed map, using the same figures that
						// accept charges.
						if (MAP_LISTED == 2){
							
							MAP_COST.GetComponent<TextMesh>().text = "Cost: 500";
						
						}
						
						if (MAP_LISTED == 3){
							
							MAP_COST.GetComponent<TextMesh>().text = "Cost: 1500";
						
						}
						
						if (MAP_LISTED == 4){
							
							MAP_COST.GetComponent<TextMesh>().text = "Cost: 2500";
						
						}
						
						if (MAP_LISTED == 5){
							
							MAP_COST.GetComponent<TextMesh>().text = "Cost: 3500";
						
						}
						return;
						
					}

				}
			}
			
			// Map 1 needs no unlock: the select control is shown and the lock icon hidden.
			if (MAP_LISTED == 1)
			{
				MAP_SELECT2.SetActive(true);
				LOCK_ICON2.SetActive(false);
				
				MAP1_MESH.SetActive(true);
				MAP2_MESH.SetActive(false);
				MAP3_MESH.SetActive(false);
				MAP4_MESH.SetActive(false);
				MAP5_MESH.SetActive(false);

			}
			else if (MAP_LISTED == 2)
			{
				// A locked map swaps the select control for the lock icon, which then opens the
				// purchase window when clicked.
				if (MAP2_LOCKED == 1)
				{
					LOCK_ICON2.SetActive(true);
					MAP_SELECT2.SetActive(false);	
				}
				else {
					MAP_SELECT2.SetActive(true);
					LOCK_ICON2.SetActive(false);
				}
				
				MAP5_MESH.SetActive(false);
				MAP4_MESH.SetActive(false);
				MAP3_MESH.SetActive(false);
				MAP1_MESH.SetActive(false);
				MAP2_MESH.SetActive(true);

			}
			else if (MAP_LISTED == 3)
			{
				if (MAP3_LOCKED == 1)
				{
					LOCK_ICON2.SetActive(true);
					MAP_SELECT2.SetActive(false);	
				}
				else {
					MAP_SELECT2.SetActive(true);
					LOCK_ICON2.SetActive(false);
				}
				
				MAP5_MESH.SetActive(false);
				MAP4_MESH.SetActive(false);
				MAP3_MESH.SetActive(true);
				MAP1_MESH.SetActive(false);
				MAP2_MESH.SetActive(false);

			}
			else if (MAP_LISTED == 4)
			{
				if (MAP4_LOCKED == 1)
				{
					LOCK_ICON2.SetActive(true);
					MAP_SELECT2.SetActive(false);	
				}
				else {
					MAP_SELECT2.SetActive(true);
					LOCK_ICON2.SetActive(false);
				}
				
				MAP5_MESH.SetActive(false);
				MAP3_MESH.SetActive(false);
				MAP4_MESH.SetActive(true);
				MAP1_MESH.SetActive(false);
				MAP2_MESH.SetActive(false);

			}
			else if (MAP_LISTED == 5)
			{
				if (MAP5_LOCKED == 1)
				{
					LOCK_ICON2.SetActive(true);
					MAP_SELECT2.SetActive(false);	
				}
				else {
					MAP_SELECT2.SetActive(true);
					LOCK_ICON2.SetActive(false);
				}
				
				MAP5_MESH.SetActive(true);
				MAP3_MESH.SetActive(false);
				MAP4_MESH.SetActive(false);
				MAP1_MESH.SetActive(false);
				MAP2_MESH.SetActive(false);

			}
			
			if (Input.GetMouseButtonUp(0)) {
			
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
				
					// The right arrow stops at map 5. The return leaves the redraw to the next
					// frame.
					if (hit.collider.gameObject == MAP_LIST_RIGHT & MAP_LISTED < 5) {
						
						MAP_LISTED += 1;		
						return;
						
					}
				}	
			}

			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
				
					// The left arrow stops at map 1.
					if (hit.collider.gameObject == MAP_LIST_LEFT & MAP_LISTED > 1) {
						
						MAP_LISTED -= 1;		
						return;

					}
				}
			}

			// On every frame of this screen the other roots are hidden and the map root is shown.
			// This also restores the map root after the purchase window.
			SELECT_CAR_MESH.SetActive (false);
			START_GAME_MESH.SetActive (false);
			OPTIONS_MESH.SetActive (false);
			QUIT_MESH.SetActive (false);

			SELECT_MAP_MESH.SetActive (true);

			if (Input.GetMouseButtonUp (0)) {

				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {

					// Moves on to the car screen. The chosen map stays in MAP_LISTED until
					// CAR_SELECT copies it.
					if (hit.collider.gameObject == MAP_SELECT) {
						
						SELECT_CAR = 1;
						SELECT_MAP = 0;
						return;

					}

				}

			}
			
			if (Input.GetMouseButtonUp(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {

					// Back to the main menu. The map lock icon is hidden first, because the main
					// menu does not manage LOCK_ICON2.
					if (hit.collider.gameObject == MAP_BACK) {
						
						LOCK_ICON2.SetActive(false);
						
						MAIN_MENU = 1;
						OPTIONS = 0;
						
						QUIT = 0;
						
						SELECT_MAP = 0;
						return;
						
					}

				}

			}
		}
		
		
		// The quit check runs on every screen, but QUIT_MESH is hidden outside the main menu, so a
		// ray can only hit it there. Application.Quit has no effect in the editor.
		if (Input.GetMouseButtonUp(0)) {

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.collider.gameObject == QUIT_MESH) {
					
					Application.Quit();
					return;
					
				}
			}
		
		}
		
		
		// Shows the main buttons again while MAIN_MENU is 1.
		if (MAIN_MENU == 1)
		{
			START_GAME_MESH.SetActive (true);
			OPTIONS_MESH.SetActive (true);
			QUIT_MESH.SetActive (true);

		}
		
		
		// The options button hides the main buttons and sets OPTIONS to 1. Clearing MAIN_MENU
		// stops the blocks above from showing the buttons again.
		if (Input.GetMouseButtonUp(0)) {

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.collider.gameObject == OPTIONS_MESH) {
					
					SELECT_CAR_MESH.SetActive (false);
					START_GAME_MESH.SetActive (false);
					OPTIONS_MESH.SetActive (false);
					QUIT_MESH.SetActive (false);

					MAIN_MENU = 0;
					OPTIONS = 1;
					
					QUIT = 0;
					return;
					
				}
			}
		}

		
		// Start leaves the main menu for the map screen, whose block shows the map root from the
		// next frame on.
		if (Input.GetMouseButtonUp(0)) {

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				
				if (hit.collider.gameObject == START_GAME_MESH) {
					
					MAIN_MENU = 0;
					OPTIONS = 0;
					QUIT = 0;
					
					SELECT_MAP = 1;
					return;
					
				}
			}
		}
		
		
	}
}
