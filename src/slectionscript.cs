/*
 * Runs a Unity menu where the player steps through four animal models with forward and back
 * arrows, then presses play to open a six-level grid for the animal on show. Start looks up the
 * four scene objects by name, shows only the lion, loads button textures and clips from Resources,
 * and marks level 1 unlocked for every animal in PlayerPrefs. OnGUI draws either the animal picker
 * or the level grid, depending on levelshow. The static string currentanimal records the animal on
 * screen, and the level grid reads it to pick that animal's lock keys. All layout goes through
 * GetWidth and GetHeight, which scale positions from an 800 by 480 reference screen to the real
 * screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class slectionscript : MonoBehaviour {
	public GUIStyle NextButtonStyle;
	public GUIStyle BackButtonStyle;
	public GameObject elephant;
	public GameObject stag;
	public GameObject loin;
	public GameObject wolf;
	/// <summary>
	/// Starts at elephant even though Start shows the lion. The ISdouble flag replaces it with stag
	/// on the first forward press, so that press does not jump straight to the elephant.
	/// </summary>
	private Animalselection nextanimal = Animalselection.elephant;
	public GUIStyle playStyle;
	public GUIStyle backStyle;
	/// <summary>
	/// Given in 800x480 reference units and converted to pixels in Start, so it matches the screen
	/// size at that moment.
	/// </summary>
	public Rect playPos;
	/// <summary>
	/// When true, OnGUI draws the level grid instead of the animal picker. The play button sets it
	/// and the grid's back button clears it.
	/// </summary>
	public bool levelshow = false;
	public bool Isdialog;
	/// <summary>
	/// ISnext and ISback decide whether the forward and back arrows are drawn. nex and previous
	/// update them each time the shown animal changes. ISdouble stays true only until the first
	/// forward press.
	/// </summary>
	public bool ISnext = true, ISdouble = true, ISback;
	public Texture2D dialogframe;
	public GUIStyle yes;
	public GUIStyle no;
	public AudioClip Idlesound, elephantsound, wolfsound, loindsound;

    public GUIStyle level1Texture;
    public GUIStyle level2Texture;
    public GUIStyle level3Texture;
    public GUIStyle level4Texture;
    public GUIStyle level5Texture;
    public GUIStyle level6Texture;
	public Texture LevelLockedTexture;
	public Texture LoadingLevelTexture;

	/// <summary>
	/// Start assigns these again. The w and h parameters of the level methods hide these fields
	/// inside those methods.
	/// </summary>
	private float w = Screen.width, h = Screen.height;
	public GUIStyle labels;


	public Rect levelFramePos;
	public Rect backPos;

	/// <summary>
	/// Set by any unlocked level button. While it is true, every MapMenu call draws the loading
	/// image and starts a new Load coroutine.
	/// </summary>
	private bool isLoadingLevel = false;
	public GUIStyle buttonStyle;
	public Texture StarTexture;
	public Texture2D levelFrame;
	public Texture StarActiveTexture;



    /// <summary>
    /// Must hold exactly "loin", "Stag", "wolf" or "elephant", case included, because
    /// createLevelItem and previous compare these strings exactly. Any other value draws no level
    /// buttons. It is static, so its value survives scene loads, but Start resets it to "loin".
    /// </summary>
    [System.NonSerialized]
    public static string currentanimal;

	// Use this for initialization
	public virtual void  Start (){
	
		// Time.timeScale is global and survives scene loads, so a paused scale of 0 from another
		// scene would otherwise remain in force here.
		Time.timeScale = 1;
		
		// GameObject.Find only returns active objects, so all four must be active when the scene
		// opens, or SetActive below throws on null. The references are kept because the hidden
		// animals can no longer be found by name.
		elephant = GameObject.Find("Elephant");
		stag = GameObject.Find ("Stag");
		loin = GameObject.Find ("Lion");
		wolf = GameObject.Find ("Wolf");
		
		// Matches the lion shown below, so the picker and the level grid agree from the first
		// frame.
		currentanimal = "loin";
		
		elephant.SetActive (false);
		stag.SetActive (false);
		loin.SetActive (true);
		wolf.SetActive (false);

		ISback = false;


		//StartMenu
		NextButtonStyle.normal.background = Resources.Load("right_arrow") as Texture2D;
		NextButtonStyle.hover.background = Resources.Load("right_arrow") as Texture2D;
		NextButtonStyle.active.background = Resources.Load("right_arrow") as Texture2D;
		
		BackButtonStyle.normal.background = Resources.Load("left_arrow") as Texture2D;
		BackButtonStyle.hover.background = Resources.Load("left_arrow") as Texture2D;
		BackButtonStyle.active.background = Resources.Load("left_arrow") as Texture2D;
		
		playStyle.normal.background = Resources.Load("MainMenu/Start-off") as Texture2D;
		playStyle.hover.background = Resources.Load("MainMenu/Start-on") as Texture2D;
		playStyle.active.background = Resources.Load("MainMenu/Start-on") as Texture2D;
		
		backStyle.normal.background=Resources.Load("back") as Texture2D;
		backStyle.hover.background = Resources.Load("back-on") as Texture2D;
		backStyle.active.background = Resources.Load("back-on") as Texture2D;
		
		// In reference units: at 1600x960 this becomes a 500x130 pixel button at (660, 800).
		playPos = new Rect(GetWidth (330),GetHeight (400),GetWidth (250),GetHeight (65));
	
		backPos = new Rect(GetWidth (10), GetHeight (438),GetWidth (104),GetHeight (40));

		dialogframe=Resources.Load("dialog_frame") as Texture2D;
		yes.normal.background=Resources.Load("yes") as Texture2D;
		yes.hover.background=Resources.Load("yes") as Texture2D;
		yes.active.background=Resources.Load("yes") as Texture2D;
		no.normal.background=Resources.Load ("no") as Texture2D;
		no.hover.background=Resources.Load ("no") as Texture2D;
		no.active.background=Resources.Load ("no") as Texture2D;

		Idlesound=Resources.Load("sounds/forest-bright_01") as AudioClip;
		elephantsound=Resources.Load("sounds/Elephant Sounds[via torchbrowser.com]") as AudioClip;
		wolfsound=Resources.Load("sounds/Wolf #1") as AudioClip;
		loindsound=Resources.Load("sounds/Lion Roaring #1") as AudioClip;

		//Level menu

		level1Texture.normal.background = Resources.Load("LevelsMenu/Level 1") as Texture2D;
		level1Texture.hover.background = Resources.Load("LevelsMenu/Level 1") as Texture2D;
		level1Texture.active.background = Resources.Load("LevelsMenu/Level 1") as Texture2D;

		level2Texture.normal.background = Resources.Load("LevelsMenu/Level 2") as Texture2D;
		level2Texture.hover.background = Resources.Load("LevelsMenu/Level 2") as Texture2D;
		level2Texture.active.background = Resources.Load("LevelsMenu/Level 2") as Texture2D;

		level3Texture.normal.background = Resources.Load("LevelsMenu/Level 3") as Texture2D;
		level3Texture.hover.background = Resources.Load("LevelsMenu/Level 3") as Texture2D;
		level3Texture.active.background = Resources.Load("LevelsMenu/Level 3") as Texture2D;

		level4Texture.normal.background = Resources.Load("LevelsMenu/Level 4") as Texture2D;
		level4Texture.hover.background = Resources.Load("LevelsMenu/Level 4") as Texture2D;
		level4Texture.active.background = Resources.Load("LevelsMenu/Level 4") as Texture2D;

		level5Texture.normal.background = Resources.Load("LevelsMenu/Level 5") as Texture2D;
		level5Texture.hover.background = Resources.Load("LevelsMenu/Level 5") as Texture2D;
		level5Texture.active.background = Resources.Load("LevelsMenu/Level 5") as Texture2D;

		level6Texture.normal.background = Resources.Load("LevelsMenu/Level 6") as Texture2D;
		level6Texture.hover.background = Resources.Load("LevelsMenu/Level 6") as Texture2D;
		level6Texture.active.background = Resources.Load("LevelsMenu/Level 6") as Texture2D;

		LoadingLevelTexture = Resources.Load("loading") as Texture;
		levelFrame = Resources.Load("LevelsMenu/level screen") as Texture2D;
		LevelLockedTexture = Resources.Load("LevelsMenu/lock") as Texture;
		levelFramePos = new Rect(GetWidth (80),GetHeight (80),GetWidth (670),GetHeight (400));

		Screen.orientation = ScreenOrientation.LandscapeLeft;

		StarTexture = Resources.Load("off-stars") as Texture;
		w = Screen.width;
		h = Screen.height;

		// Runs on every Start, so level 1 is always unlocked for each animal. Any other level
		// reads as locked until its key holds a non-zero value, because GetInt returns 0 for a
		// missing key.
		PlayerPrefs.SetInt("ElephantLockedLevel1",1);
		PlayerPrefs.SetInt("StagLockedLevel1",1);
		PlayerPrefs.SetInt("LoinLockedLevel1",1);
		PlayerPrefs.SetInt("WolfLockedLevel1",1);
		PlayerPrefs.Save();

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// On Android the back button arrives as KeyCode.Escape, so it also leaves this scene.
		if (Input.GetKeyDown (KeyCode.Escape)){
			Application.LoadLevel("live_manue");
		}

	}

	public virtual void  OnGUI (){
		// IMGUI can call OnGUI several times per frame, once for each event, so the buttons are
		// built again on every call.
		if( levelshow)
			MapMenu();
		else
			showGUI();
	}
	
	public virtual void  showGUI (){
		// The play button only switches views. The chosen animal is already in currentanimal.
		if (GUI.Button (playPos,"",playStyle)) 
		{
			levelshow = true;
			print("crntanimal--"+currentanimal);
		}

		
		// nextanimal holds the animal the next press will show, not the one on screen. The
		// forward order is lion, stag, wolf, elephant.
		if(ISnext)	
		if( GUI.Button(new Rect(GetWidth (650),GetHeight (220),GetWidth (100),GetHeight (100)),"",NextButtonStyle)) 
		{
			// Trace: the lion is shown and nextanimal is elephant. The first press sets stag, and
			// nex then shows the stag and targets the wolf. Later presses skip this block.
			if(ISdouble)
			{
				nextanimal = Animalselection.stag;
				ISdouble = false;

			}
			nex();
		}
		
		
		// ISback is false while the lion is shown, so there is no back arrow on the first animal.
		if(ISback)
			if( GUI.Button(new Rect(GetWidth (100),GetHeight (220),GetWidth (100),GetHeight (100)),"",BackButtonStyle)) 
				previous();
	}

	/// <summary>
	/// Steps back one animal based on the one currently shown. Each branch also sets
	/// nextanimal to the animal a following forward press will move to.
	/// </summary>
	public virtual void  previous (){
		
		if(currentanimal=="loin")
		{
			elephant.SetActive(false);
			stag.SetActive (false);
			loin.SetActive (true);
			wolf.SetActive (false);
			currentanimal = "loin";
			nextanimal=Animalselection.loin;
			ISback=false;
			ISnext=true;
			
		}
		
		else if(currentanimal=="Stag"){
			elephant.SetActive(false);
			stag.SetActive (false);
			loin.SetActive (true);
			wolf.SetActive (false);
			currentanimal = "loin";
			nextanimal=Animalselection.stag;
			ISback=false;
			ISnext=true;
		}
		
		else if(currentanimal=="wolf"){
			// Going back from the wolf shows the stag. nextanimal becomes the wolf, the animal
			// just left.
			elephant.SetActive(false);
			stag.SetActive (true);
			loin.SetActive (false);
			wolf.SetActive (false);
			currentanimal = "Stag";
			nextanimal=Animalselection.wolf;
			ISback=true;
			ISnext=true;
		}
		else if(currentanimal=="elephant")
		{
			elephant.SetActive(false);
			stag.SetActive (false);
			loin.SetActive (false);
			wolf.SetActive (true);
			currentanimal = "wolf";
			nextanimal=Animalselection.elephant;
			ISback=true;
			ISnext=true;
		}
		
	}
	
	/// <summary>
	/// Shows the animal stored in nextanimal, then moves the target one step on. The
	/// elephant is last: it hides the forward arrow and points the target back to the lion.
	/// </summary>
	public virtual void  nex (){
		
		// Example: nextanimal is wolf. The wolf is shown, currentanimal becomes "wolf", nextanimal
		// becomes elephant, and both arrows stay visible.
		if(nextanimal == Animalselection.loin)
		{
			elephant.SetActive(false);
			stag.SetActive (false);
			loin.SetActive (true);
			wolf.SetActive (false);
			currentanimal = "loin";
			nextanimal = Animalselection.stag;
			ISnext=true;
			ISback=false;
		}
		
		
		else if(nextanimal == Animalselection.stag)
		{
			elephant.SetActive(false);
			stag.SetActive (true);
			loin.SetActive (false);
			wolf.SetActive (false);
			
			currentanimal = "Stag";
			nextanimal = Animalselection.wolf;
			ISnext=true;
			ISback=true;
		}
		
		
		else if(nextanimal == Animalselection.wolf){
			elephant.SetActive(false);
			stag.SetActive (false);
			loin.SetActive (false);
			wolf.SetActive (true);
			currentanimal = "wolf";
			nextanimal = Animalselection.elephant;
			ISnext=true;
			ISback=true;
		}
		
		else if(nextanimal == Animalselection.elephant){
			elephant.SetActive(true);
			stag.SetActive (false);
			loin.SetActive (false);
			wolf.SetActive (false);

			currentanimal = "elephant";
			nextanimal = Animalselection.loin;
			// Hiding the forward arrow here means the elephant can only be left with the back
			// arrow.
			ISnext=false;
			ISback=true;
		}
	}

	public virtual void  MapMenu ()
    {
        // Drawn first so that the buttons drawn after it appear on top of the frame.
        GUI.DrawTexture(levelFramePos, levelFrame);
		// Clearing levelshow returns the next OnGUI call to the animal picker.
		if (GUI.Button(backPos, "", backStyle)) {
			levelshow = false;
		}

		if (isLoadingLevel) {
			GUI.DrawTexture(new Rect(GetWidth (600),GetHeight (410), GetWidth (150), GetHeight (33)), LoadingLevelTexture);
			StartCoroutine(Load());
		}

		// Lays out a grid of three columns by two rows in reference units: x values 170, 330 and
		// 500, and rows at y 210 and 320.
		createLevelItem (1, GetWidth (170), GetHeight (210), GetWidth (110), GetHeight (100),level1Texture);
		createLevelItem (2, GetWidth (330), GetHeight (210), GetWidth (110), GetHeight (100), level2Texture);
		createLevelItem (3, GetWidth (500), GetHeight (210), GetWidth (110), GetHeight (100), level3Texture);
		createLevelItem (4, GetWidth (170), GetHeight (320), GetWidth (110), GetHeight (100), level4Texture);
		createLevelItem (5, GetWidth (330), GetHeight (320), GetWidth (110), GetHeight (100), level5Texture);
		createLevelItem (6, GetWidth (500), GetHeight (320), GetWidth (110), GetHeight (100), level6Texture);
    }

	public virtual void  createLevelItem ( int level ,   float x ,   float y ,   float w ,   float h , GUIStyle lvltextur){
		// These ifs are independent, but currentanimal can match at most one of them. Each branch
		// uses that animal's own lock keys and the name it stores.
		if (currentanimal == "elephant")
			elephantlevel (level, x, y, w, h, lvltextur);
		if (currentanimal == "Stag")
			staglevel (level, x, y, w, h, lvltextur);
		if (currentanimal == "loin")
			Loinlevel (level, x, y, w, h, lvltextur);
		if (currentanimal == "wolf")
			wolflevel (level, x, y, w, h, lvltextur);
	}

	public virtual void  elephantlevel ( int level ,   float x ,   float y ,   float w ,   float h , GUIStyle lvltextur){
		
		// The star score key is "level" plus the number and does not include the animal, so all
		// four animals show the same stars for a level number.
		int pre = PlayerPrefs.GetInt("level" + level);
		bool IsLocked;

		// A stored 0, or no key at all, means locked.
		if (PlayerPrefs.GetInt("ElephantLockedLevel" + level) == 0)
			IsLocked = true;
		else
			IsLocked = false;

		
		Rect buttonLocation = new Rect( x, y, w, h);

			// GUI.Button runs first, so a locked level's button is still drawn and only its click
			// is ignored.
			if (GUI.Button(buttonLocation, "", lvltextur)&&IsLocked==false)
			{
				isLoadingLevel = true;
				Application.LoadLevel(level);
				// Records the chosen animal under the key "animaltyoe".
				PlayerPrefs.SetString("animaltyoe","elephant");
			}
			// Stars sit 150 reference units below the button's top, at x offsets 3, 33 and 63,
			// each 30 square. Example: a score of 35 falls in the 30 to 49 band and shows two
			// active stars and one inactive star. A missing score reads as 0 and shows three
			// inactive stars.
			if (IsLocked == false) {
					if (pre >= 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
					}
					if (pre >= 30 && pre < 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre >= 10 && pre < 30) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre < 10) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
				}

		if(IsLocked)
		{
			// The shared buttonStyle gets its lock image on every call. The button body is empty,
			// so clicking the lock does nothing.
			buttonStyle.normal.background= LevelLockedTexture as Texture2D;
			if(GUI.Button(new Rect (x + GetWidth (70), y +GetHeight (35), GetWidth (50),GetHeight (65)),"",buttonStyle))
			{
				
			}
		}
	}
	
	public virtual void  staglevel ( int level ,   float x ,   float y ,   float w ,   float h , GUIStyle lvltextur){

		// Same score rule as elephantlevel: scores of 50 or more give three stars, 30 to 49 give
		// two, 10 to 29 give one, and anything under 10 gives none.
		int pre = PlayerPrefs.GetInt("level" + level);
		bool IsLocked;
		if (PlayerPrefs.GetInt("StagLockedLevel" + level) == 0)
			IsLocked = true;
		else
			IsLocked = false;

		Rect buttonLocation = new Rect( x, y, w, h);
		// Works like elephantlevel, but with the Stag lock keys and the stored name "stag".
		if (GUI.Button(buttonLocation, "", lvltextur)&&IsLocked==false)
		{
			isLoadingLevel = true;
			Application.LoadLevel(level);
			PlayerPrefs.SetString("animaltyoe","stag");

		}
		if (IsLocked == false) {
					if (pre >= 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
					}
					if (pre >= 30 && pre < 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre >= 10 && pre < 30) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre < 10) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
				}
		if(IsLocked)
		{
			buttonStyle.normal.background= LevelLockedTexture as Texture2D;
			if(GUI.Button(new Rect (x + GetWidth (70), y +GetHeight (35), GetWidth (50),GetHeight (65)),"",buttonStyle))
			{

			}
		}
	}

	
	public virtual void  Loinlevel ( int level ,   float x ,   float y ,   float w ,   float h , GUIStyle lvltextur){

		// Uses the Loin lock keys, and stores "loin", the same spelling currentanimal uses.
		int pre = PlayerPrefs.GetInt("level" + level);
		bool IsLocked;
		if (PlayerPrefs.GetInt("LoinLockedLevel" + level) == 0)
			IsLocked = true;
		else
			IsLocked = false;

		Rect buttonLocation = new Rect( x, y, w, h);
		if (GUI.Button(buttonLocation, "", lvltextur)&&IsLocked==false)
		{
			isLoadingLevel = true;
			Application.LoadLevel(level);
			PlayerPrefs.SetString("animaltyoe","loin");

		}
				if (IsLocked == false) {

					if (pre >= 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
					}
					if (pre >= 30 && pre < 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre >= 10 && pre < 30) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre < 10) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
				}
		if(IsLocked)
		{
			buttonStyle.normal.background= LevelLockedTexture as Texture2D;
			if(GUI.Button(new Rect (x + GetWidth (70), y +GetHeight (35), GetWidth (50),GetHeight (65)),"",buttonStyle))
			{
				
			}
		}
	}
	
	
	
	
	public virtual void  wolflevel ( int level ,   float x ,   float y ,   float w ,   float h , GUIStyle lvltextur){

		// Works like the other animals, but with the Wolf lock keys and the stored name "wolf".
		int pre = PlayerPrefs.GetInt("level" + level);
		bool IsLocked;
		if (PlayerPrefs.GetInt("WolfLockedLevel" + level) == 0)
			IsLocked = true;
		else
			IsLocked = false;
		
		Rect buttonLocation = new Rect( x, y, w, h);
		if (GUI.Button(buttonLocation, "", lvltextur)&&IsLocked==false)
		{
			isLoadingLevel = true;
			Application.LoadLevel(level);
			PlayerPrefs.SetString("animaltyoe","wolf");

		}
				if (IsLocked == false) {

					if (pre >= 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
					}
					if (pre >= 30 && pre < 50) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre >= 10 && pre < 30) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarActiveTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
					if (pre < 10) {
						GUI.DrawTexture (new Rect (x + GetWidth (3), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (33), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
						GUI.DrawTexture (new Rect (x + GetWidth (63), y + GetHeight (150), GetWidth (30), GetHeight (30)), StarTexture);
					}
				}
		if(IsLocked)
		{
			buttonStyle.normal.background= LevelLockedTexture as Texture2D;
			if(GUI.Button(new Rect (x + GetWidth (70), y +GetHeight (35), GetWidth (50),GetHeight (65)),"",buttonStyle))
			{
				
			}
		}
	}

	/// <summary>
	/// Converts a y value from the 480-high reference to pixels, and the cast drops any fraction.
	/// Example: on a 1080-high screen, GetHeight(400) gives 400*100/480 = 83.33 percent, and
	/// 1080*83.33/100 = 900.
	/// </summary>
	public virtual int GetHeight ( float value){
		float percent = ( value * 100 ) / 480;
		return (int)( (Screen.height * percent) / 100 );
	}
	
	/// <summary>
	/// Converts an x value from the 800-wide reference to pixels. Example: on a 1920-wide screen,
	/// GetWidth(330) is 41.25 percent, which is 792 pixels.
	/// </summary>
	public virtual int GetWidth ( float value){
		float percent = ( value * 100 ) / 800 ;
		return (int)( (Screen.width * percent) / 100);
	}

    /// <summary>
    /// Sets the large Android activity indicator style, starts the indicator, and ends after one
    /// yield of zero seconds.
    /// </summary>
    public virtual IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0);
    }

	/// <summary>
	/// Makes the next nex call show the lion.
	/// </summary>
	public virtual void  Main (){
		nextanimal = Animalselection.loin;
	}
}
