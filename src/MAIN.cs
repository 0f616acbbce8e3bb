/*
 * Runs a single race session in a scene. Start applies the graphics options and loads this map's
 * best scores from PlayerPrefs. It then spawns the coin and checkpoint prefabs, resets the shared
 * static session counters and reloads the selected car's stats into Menu's static fields. Update
 * runs the pause menu and the failure-panel buttons by raycasting mouse clicks every frame. Every
 * 15th frame it awards laps, shows the game-over panel, drains fuel while motor input is nonzero
 * and refreshes the HUD text. The session state lives in public static fields, so it outlives
 * scene reloads and is reset in Start.
 */
using UnityEngine;

public class MAIN : MonoBehaviour {
   public GameObject HUD;
   public GameObject ALPHA_MESH;
   //Text Components
   public GameObject COIN_TEXT;
   public GameObject CHECKPOINT_TEXT;
   public GameObject BENZIN_TEXT;
   public GameObject LAPS_TEXT;
   //GAME-STATES
   public GameObject PAUSE_WIN;
   public GameObject PAUSE_RETURN;
   public GameObject PAUSE_QUIT;
   public GameObject PAUSE_RESTART;
   public GameObject MOBILE_GUI;
   public GameObject FALIED_RESTART;
   public GameObject FALIED_MENU;
   public GameObject FALIED_WIN;
   public GameObject FALIED_COINS_TEXT;
   public GameObject FALIED_LAPS_TEXT;
   public GameObject FALIED_CHECKPOIMTS_TEXT;
   /// <summary>
   /// Grows by scaled frame time while the motor input is nonzero. Each time it passes the selected
   /// car's BENZIN value it is zeroed and one unit of fuel is removed.
   /// </summary>
   private float benzin_timer = 0;
   /// <summary>
   /// These are loaded in Start for the listed map, raised when the run ends with a new record, and
   /// printed after each value on the failure panel.
   /// </summary>
   private int BEST_COINS, BEST_LAPS, BEST_CHECKPOINTS;
   //TERRAIN
   public GameObject MAP1_COINS;
   public GameObject MAP1_CHECKS;
   //global script values
   public static int CAN_CONTROLS = 0;
   public static int GAME_OVER = 0;
   public static int PLAYER_CHECKPOINT = 0;
   public static int PLAYER_LAPS = 0;
   public static int PLAYER_COINS = 0;
   /// <summary>
   /// Holds the coins from this run only. A failure-panel button adds it to the PLAYER_COINS total
   /// and saves that total.
   /// </summary>
   public static int PLAYER_COINS_CURRENT = 0;
   public static int PLAYER_BENZIN = 0;
   /// <summary>
   /// Update subtracts Time.deltaTime from this while it is above zero. Because deltaTime is 0
   /// while timeScale is 0, the fade freezes during pause.
   /// </summary>
   public static float ALPHA;
   /// <summary>
   /// Set to 1 once a lap is awarded, so the same checkpoint count can't award again on the next
   /// 15-frame check. In this file only Start clears it.
   /// </summary>
   public static int restart_lap = 0;
   private RaycastHit hit;
   public static int PAUSE = 0;
   //post_effects values
   public FastBloom PCSCRIPT;


   void Awake(){
      
   }
	/// <summary>
	/// Runs once per scene load, and all the counters below must be reset here because static
	/// fields keep their values across LoadLevel.
	/// </summary>
	void Start () {
      if(OPTIONS.POST_FX == 1){
         PCSCRIPT.enabled = true;
      }else{
         PCSCRIPT.enabled = false;
      }
      //graphics quality sys.
      if(OPTIONS.GRAPHICS_QUALITY == 0){
         QualitySettings.currentLevel = QualityLevel.Simple;
      }if(OPTIONS.GRAPHICS_QUALITY == 1){
         QualitySettings.currentLevel = QualityLevel.Good;
      }if(OPTIONS.GRAPHICS_QUALITY == 2){
         QualitySettings.currentLevel = QualityLevel.Beautiful;
      }
      PAUSE = 0;
      //map infs
      if(Menu.MAP_LISTED == 1){
         BEST_COINS = PlayerPrefs.GetInt("MAP1_BEST_COIN");
         BEST_LAPS = PlayerPrefs.GetInt("MAP1_BEST_LAP");
         BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP1_BEST_CHECK");
      }if(Menu.MAP_LISTED == 2){
         BEST_COINS = PlayerPrefs.GetInt("MAP2_BEST_COIN");
         BEST_LAPS = PlayerPrefs.GetInt("MAP2_BEST_LAP");
         BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP2_BEST_CHECK");
      }if(Menu.MAP_LISTED == 3){
         BEST_COINS = PlayerPrefs.GetInt("MAP3_BEST_COIN");
         BEST_LAPS = PlayerPrefs.GetInt("MAP3_BEST_LAP");
         BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP3_BEST_CHECK");
      }if(Menu.MAP_LISTED == 4){
         BEST_COINS = PlayerPrefs.GetInt("MAP4_BEST_COIN");
         BEST_LAPS = PlayerPrefs.GetInt("MAP4_BEST_LAP");
         BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP4_BEST_CHECK");
      }if(Menu.MAP_LISTED == 5){
         BEST_COINS = PlayerPrefs.GetInt("MAP5_BEST_COIN");
         BEST_LAPS = PlayerPrefs.GetInt("MAP5_BEST_LAP");
         BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP5_BEST_CHECK");
      }
      // Both prefabs go to one fixed world position with this object's rotation. The lap reward
      // below respawns them at the same position.
      Instantiate(MAP1_COINS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
      Instantiate(MAP1_CHECKS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
      CAN_CONTROLS = 1;
      PLAYER_LAPS = 0;
      PLAYER_CHECKPOINT = 0;
      PLAYER_COINS_CURRENT = 0;
      GAME_OVER = 0;
      // Fuel starts full at 100, the same cap that Update clamps to.
      PLAYER_BENZIN = 100;
      restart_lap = 0;
      //SYSTEM FOR BENZIN_FILL(CARNAME_ACCELERATION)
      if(Menu.CAR_SELECTED == 1){
         Menu.CAR1_BENZIN = PlayerPrefs.GetFloat("CAR1_BENZIN");
         Menu.CAR1_RPM = PlayerPrefs.GetInt("CAR1_RPM");
         Menu.CAR1_SPEED = PlayerPrefs.GetInt("CAR1_SPEED");
      }
      if(Menu.CAR_SELECTED == 2){
         Menu.CAR2_BENZIN = PlayerPrefs.GetFloat("CAR2_BENZIN");
         Menu.CAR2_RPM = PlayerPrefs.GetInt("CAR2_RPM");
         Menu.CAR2_SPEED = PlayerPrefs.GetInt("CAR2_SPEED");
      }
      if(Menu.CAR_SELECTED == 3){
         Menu.CAR3_BENZIN = PlayerPrefs.GetFloat("CAR3_BENZIN");
         Menu.CAR3_RPM = PlayerPrefs.GetInt("CAR3_RPM");
         Menu.CAR3_SPEED = PlayerPrefs.GetInt("CAR3_SPEED");
      }
      if(Menu.CAR_SELECTED == 4){
         Menu.CAR4_BENZIN = PlayerPrefs.GetFloat("CAR4_BENZIN");
         Menu.CAR4_RPM = PlayerPrefs.GetInt("CAR4_RPM");
         Menu.CAR4_SPEED = PlayerPrefs.GetInt("CAR4_SPEED");
      }
      if(Menu.CAR_SELECTED == 5){
         Menu.CAR5_BENZIN = PlayerPrefs.GetFloat("CAR5_BENZIN");
         Menu.CAR5_RPM = PlayerPrefs.GetInt("CAR5_RPM");
         Menu.CAR5_SPEED = PlayerPrefs.GetInt("CAR5_SPEED");
      }
      if(Menu.CAR_SELECTED == 6){
         Menu.CAR6_BENZIN = PlayerPrefs.GetFloat("CAR6_BENZIN");
         Menu.CAR6_RPM = PlayerPrefs.GetInt("CAR6_RPM");
         Menu.CAR6_SPEED = PlayerPrefs.GetInt("CAR6_SPEED");
      }
      if(Menu.CAR_SELECTED == 7){
         Menu.CAR7_BENZIN = PlayerPrefs.GetFloat("CAR7_BENZIN");
         Menu.CAR7_RPM = PlayerPrefs.GetInt("CAR7_RPM");
         Menu.CAR7_SPEED = PlayerPrefs.GetInt("CAR7_SPEED");
      }
      if(Menu.CAR_SELECTED == 8){
         Menu.CAR8_BENZIN = PlayerPrefs.GetFloat("CAR8_BENZIN");
         Menu.CAR8_RPM = PlayerPrefs.GetInt("CAR8_RPM");
         Menu.CAR8_SPEED = PlayerPrefs.GetInt("CAR8_SPEED");
      }
      if(Menu.CAR_SELECTED == 9){
         Menu.CAR9_BENZIN = PlayerPrefs.GetFloat("CAR9_BENZIN");
         Menu.CAR9_RPM = PlayerPrefs.GetInt("CAR9_RPM");
         Menu.CAR9_SPEED = PlayerPrefs.GetInt("CAR9_SPEED");
      }
	}

	void Update () {
      //PAUSE STATE
      if(PAUSE == 1 & GAME_OVER == 0){
         HUD.SetActive(false);
         Time.timeScale = 0;
         PAUSE_WIN.SetActive(true);
         //MENU btn
         if(Input.GetMouseButtonUp(0)) {   
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            if(Physics.Raycast(ray, out hit)) {  
               if(hit.collider.gameObject == PAUSE_RESTART) {  
                  Time.timeScale = 1;
                  PAUSE_WIN.SetActive(false);
                  PAUSE = 0;
                  Application.LoadLevel("MENU");
               }
            }
         }
         //RETURN MAIN
         if(Input.GetMouseButtonUp(0)) {   
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            if(Physics.Raycast(ray, out hit)) {  
               // The return ends Update for this frame, so the MOBILE_GUI.SetActive(false) at the
               // end of the pause branch can't hide the GUI that was just restored.
               if(hit.collider.gameObject == PAUSE_RETURN) {  
                  Time.timeScale = 1;
                  MOBILE_GUI.SetActive(true);
                  HUD.SetActive(true);
                  PAUSE_WIN.SetActive(false);
                  PAUSE = 0;
                  return;
               }
            }
         }
         //QUIT
         if(Input.GetMouseButtonUp(0)) {   
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            if(Physics.Raycast(ray, out hit)) {  
               // This reloads the current scene. motorInput is static, so it is zeroed to stop the
               // car carrying throttle into the reload.
               if(hit.collider.gameObject == PAUSE_QUIT){  
                  Time.timeScale = 1;
                  CarControllerV2.motorInput = 0f;
                  Application.LoadLevel(Application.loadedLevel);
                  PAUSE = 0;
                  return;
               }
            }
         }
         // Reached on every paused frame unless a button returned, which keeps the mobile controls
         // hidden.
         MOBILE_GUI.SetActive(false);
      }
      // Escape only sets the flag. The pause branch above has already run this frame, so the pause
      // takes effect on the next frame.
      if(Input.GetKeyUp(KeyCode.Escape) & GAME_OVER == 0){
         PAUSE = 1;
      }
      //BTN restart
      if(Input.GetMouseButtonUp(0)) {   
         Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
         if(Physics.Raycast(ray, out hit)) {  
            if(hit.collider.gameObject == FALIED_RESTART) {  
               // The assignment inside the call updates the static total and passes that same sum
               // to SetInt.
               PlayerPrefs.SetInt("PLAYER_COINS", PLAYER_COINS = PLAYER_COINS + PLAYER_COINS_CURRENT);
               Application.LoadLevel(Application.loadedLevel);
            }
         }
      }
      //BTN mainMenu
      if(Input.GetMouseButtonUp(0)) {   
         Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
         if(Physics.Raycast(ray, out hit)) {  
            if(hit.collider.gameObject == FALIED_MENU) {  
               PlayerPrefs.SetInt("PLAYER_COINS", PLAYER_COINS = PLAYER_COINS + PLAYER_COINS_CURRENT);
               // This loads the scene at build index 0.
               Application.LoadLevel(0);
            }
         }
      }
      // Tints the mesh green, with an opacity that follows the fading ALPHA.
      if(ALPHA > 0){
         ALPHA_MESH.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, ALPHA);
         ALPHA -= Time.deltaTime;
      }
      //TIMING VARS....
      if(Time.frameCount % 15 == 0){
      //LAP_REWARD
         if(Menu.MAP_SELECTED != 5){
            // A lap is awarded once when the checkpoint count reaches the target and the lock is
            // clear. It vibrates if enabled, adds a lap, respawns the coins and checkpoints, adds
            // 100 coins and sets the lock. PLAYER_CHECKPOINT is not reset here.
            if(PLAYER_CHECKPOINT == 20 & restart_lap == 0){
               if(OPTIONS.VIBRATE == 1){
                  Handheld.Vibrate();
               }
               PLAYER_LAPS ++;
               Instantiate(MAP1_COINS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
               Instantiate(MAP1_CHECKS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
               PLAYER_COINS_CURRENT += 100;
               restart_lap = 1;
            }
         }else{
            if(PLAYER_CHECKPOINT == 13 & restart_lap == 0){
               if(OPTIONS.VIBRATE == 1){
                  Handheld.Vibrate();
               }
               PLAYER_LAPS ++;
               Instantiate(MAP1_COINS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
               Instantiate(MAP1_CHECKS, new Vector3(382.5175f, 3.413762f, 132.3614f), this.transform.rotation);
               PLAYER_COINS_CURRENT += 100;
               restart_lap = 1;
            }   
         }
      //GAME_OVER METHOD
         if(GAME_OVER == 1){
            CAN_CONTROLS = 0;
            CarControllerV2.motorInput = 0f;
            FALIED_COINS_TEXT.GetComponent<TextMesh>().text = "" + PLAYER_COINS_CURRENT + "  (BEST: "+ BEST_COINS + " )";
            FALIED_LAPS_TEXT.GetComponent<TextMesh>().text = "" + PLAYER_LAPS + "  (BEST: "+ BEST_LAPS + " )";
            FALIED_CHECKPOIMTS_TEXT.GetComponent<TextMesh>().text = "" + PLAYER_CHECKPOINT + "  (BEST: "+ BEST_CHECKPOINTS + " )"; 
            HUD.SetActive(false);
            MOBILE_GUI.SetActive(false);
            FALIED_WIN.SetActive(true);
         }else if(PAUSE == 0){
            MOBILE_GUI.SetActive(true);
            HUD.SetActive(true);
            FALIED_WIN.SetActive(false);
         }
         //BENZIN VALUES_CONTROLS----------------------------------------------------
         if(PLAYER_BENZIN > 50){
            BENZIN_TEXT.GetComponent<TextMesh>().color = new Color(0, 255, 0, 0.9f);
         }if(PLAYER_BENZIN < 51 & PLAYER_BENZIN > 25){
            BENZIN_TEXT.GetComponent<TextMesh>().color = new Color(1, 0.78f, 0, 0.9f);
         }if(PLAYER_BENZIN < 26){
            BENZIN_TEXT.GetComponent<TextMesh>().color = new Color(255, 0, 0, 0.9f);
         }if(PLAYER_BENZIN > 100){
            PLAYER_BENZIN = 100;
         }
         // Fuel below 1 ends the run once, since GAME_OVER then blocks this branch. Each best is
         // saved only if the run beat it strictly, and it is then read back from PlayerPrefs.
         if(PLAYER_BENZIN < 1 & GAME_OVER == 0){
            if(Menu.MAP_LISTED == 1){
               if(PLAYER_COINS_CURRENT > BEST_COINS){
                  PlayerPrefs.SetInt("MAP1_BEST_COIN", PLAYER_COINS_CURRENT);
                  BEST_COINS = PlayerPrefs.GetInt("MAP1_BEST_COIN");
               }if(PLAYER_LAPS > BEST_LAPS){
                  PlayerPrefs.SetInt("MAP1_BEST_LAP", PLAYER_LAPS);
                  BEST_LAPS = PlayerPrefs.GetInt("MAP1_BEST_LAP");
               }if(PLAYER_CHECKPOINT > BEST_CHECKPOINTS){
                  PlayerPrefs.SetInt("MAP1_BEST_CHECK", PLAYER_CHECKPOINT);
                  BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP1_BEST_CHECK");
               }
            }if(Menu.MAP_LISTED == 2){
               if(PLAYER_COINS_CURRENT > BEST_COINS){
                  PlayerPrefs.SetInt("MAP2_BEST_COIN", PLAYER_COINS_CURRENT);
                  BEST_COINS = PlayerPrefs.GetInt("MAP2_BEST_COIN");
               }if(PLAYER_LAPS > BEST_LAPS){
                  PlayerPrefs.SetInt("MAP2_BEST_LAP", PLAYER_LAPS);
                  BEST_LAPS = PlayerPrefs.GetInt("MAP2_BEST_LAP");
               }if(PLAYER_CHECKPOINT > BEST_CHECKPOINTS){
                  PlayerPrefs.SetInt("MAP2_BEST_CHECK", PLAYER_CHECKPOINT);
                  BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP2_BEST_CHECK");
               }
            }if(Menu.MAP_LISTED == 3){
               if(PLAYER_COINS_CURRENT > BEST_COINS){
                  PlayerPrefs.SetInt("MAP3_BEST_COIN", PLAYER_COINS_CURRENT);
                  BEST_COINS = PlayerPrefs.GetInt("MAP3_BEST_COIN");
               }if(PLAYER_LAPS > BEST_LAPS){
                  PlayerPrefs.SetInt("MAP3_BEST_LAP", PLAYER_LAPS);
                  BEST_LAPS = PlayerPrefs.GetInt("MAP3_BEST_LAP");
               }if(PLAYER_CHECKPOINT > BEST_CHECKPOINTS){
                  PlayerPrefs.SetInt("MAP3_BEST_CHECK", PLAYER_CHECKPOINT);
                  BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP3_BEST_CHECK");
               }
            }if(Menu.MAP_LISTED == 4){
               if(PLAYER_COINS_CURRENT > BEST_COINS){
                  PlayerPrefs.SetInt("MAP4_BEST_COIN", PLAYER_COINS_CURRENT);
                  BEST_COINS = PlayerPrefs.GetInt("MAP4_BEST_COIN");
               }if(PLAYER_LAPS > BEST_LAPS){
                  PlayerPrefs.SetInt("MAP4_BEST_LAP", PLAYER_LAPS);
                  BEST_LAPS = PlayerPrefs.GetInt("MAP4_BEST_LAP");
               }if(PLAYER_CHECKPOINT > BEST_CHECKPOINTS){
                  PlayerPrefs.SetInt("MAP4_BEST_CHECK", PLAYER_CHECKPOINT);
                  BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP4_BEST_CHECK");
               }
            }if(Menu.MAP_LISTED == 5){
               if(PLAYER_COINS_CURRENT > BEST_COINS){
                  PlayerPrefs.SetInt("MAP5_BEST_COIN", PLAYER_COINS_CURRENT);
                  BEST_COINS = PlayerPrefs.GetInt("MAP5_BEST_COIN");
               }if(PLAYER_LAPS > BEST_LAPS){
                  PlayerPrefs.SetInt("MAP5_BEST_LAP", PLAYER_LAPS);
                  BEST_LAPS = PlayerPrefs.GetInt("MAP5_BEST_LAP");
               }if(PLAYER_CHECKPOINT > BEST_CHECKPOINTS){
                  PlayerPrefs.SetInt("MAP5_BEST_CHECK", PLAYER_CHECKPOINT);
                  BEST_CHECKPOINTS = PlayerPrefs.GetInt("MAP5_BEST_CHECK");
               }
            }
            GAME_OVER = 1;
            PLAYER_BENZIN = 0;
         }if(CarControllerV2.motorInput != 0f){
            benzin_timer += Time.deltaTime * 5.10f;
            if(Menu.CAR_SELECTED == 1 && benzin_timer > Menu.CAR1_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 2 && benzin_timer > Menu.CAR2_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 3 && benzin_timer > Menu.CAR3_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 4 && benzin_timer > Menu.CAR4_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 5 && benzin_timer > Menu.CAR5_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 6 && benzin_timer > Menu.CAR6_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 7 && benzin_timer > Menu.CAR7_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 8 && benzin_timer > Menu.CAR8_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }if(Menu.CAR_SELECTED == 9 && benzin_timer > Menu.CAR9_BENZIN){
               benzin_timer = 0;
               PLAYER_BENZIN --;
            }
         }
         //BENZIN END---------------------------------------------------------------------------
         BENZIN_TEXT.GetComponent<TextMesh>().text = PLAYER_BENZIN + "";
         COIN_TEXT.GetComponent<TextMesh>().text = "" + PLAYER_COINS_CURRENT;
         CHECKPOINT_TEXT.GetComponent<TextMesh>().text = "" + PLAYER_CHECKPOINT;
         LAPS_TEXT.GetComponent<TextMesh>().text = "LAP: " + PLAYER_LAPS;
      }
   }
}
