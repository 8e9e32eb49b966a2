/*
 * A main menu drawn with immediate-mode GUI. Start loads button textures from Resources and lays
 * out rects in an 800x480 reference space, which GetWidth and GetHeight scale to the screen. OnGUI
 * first shows a timed splash with a loading bar, then picks one screen by flag priority: quit
 * dialog, help, level select, main buttons. Level buttons are unlocked when the PlayerPrefs key
 * "LockedLevelN" is non-zero, and screen changes write adcall.adesn.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class live_manue : MonoBehaviour
{
	[NonSerialized]
	public static bool isMenuAds = true;
	public GUIStyle playStyle;

	public GUIStyle moreStyle;

	public GUIStyle soundon;

	public GUIStyle soundoff;

	public GUIStyle backStyle;

	public GUIStyle sharebtn;

	public Texture2D title;

	public Texture2D aboutUs;

	public Texture2D dialogframe;

	public GUIStyle yes;

	public GUIStyle no;

	public GUIStyle help;

	public Rect playPos;

	public bool IsSound;

	public bool Isdialog;

	public bool helpdialog;

	public bool levelshow;

	public Rect morePos;

	public Rect titlePos;

	public Rect helpose;

	public Rect soundpos;

	public Rect sharepos;

	public Rect aboutCPos;

	public Rect backPos;

	public Rect level1;

	public Rect level2;

	public Rect level3;

	public Rect level4;

	public Rect level5;

	public Rect level6;

	private bool loadbar;

	public float progress;

	public Vector2 pos;

	public Vector2 size;

	public Texture2D progressBarEmpty;

	public Texture2D loadingtexture;

	public Texture2D progressBarFull;

	private float w;

	private float h;

	private bool showtitle;

	public int counter;

	private AsyncOperation async;

	public Rect levelFramePos;

	public Rect backPos1;

	private bool isLoadingLevel;

	public GUIStyle buttonStyle;

	public GUIStyle backStyle1;

	public GUIStyle level1Texture;

	public GUIStyle level2Texture;

	public GUIStyle level3Texture;

	public GUIStyle level4Texture;

	public GUIStyle level5Texture;

	public GUIStyle level6Texture;

	public Texture2D levelFrame;

	public Texture LevelLockedTexture;

	public adcall ads;

	/// <summary>
	/// These defaults are sound on and splash shown. Start sets showtitle again.
	/// </summary>
	public live_manue()
	{
		IsSound = true;
		showtitle = true;
	}

	public virtual void Start()
	{
		// ads is the adcall component on this same GameObject.
		ads = (adcall)GetComponent(typeof(adcall));
		showtitle = true;
		loadbar = true;
		// The screen size is read once, so the bar layout does not follow later resizes. On
		// 800x480, pos is (240, 408) and size is (280, 24).
		w = Screen.width;
		h = Screen.height;
		pos = new Vector2(w * 0.3f, h * 0.85f);
		size = new Vector2(w * 0.35f, h * 0.05f);
		playStyle.normal.background = (Texture2D)Resources.Load("MainMenu/menu_Play_N");
		playStyle.hover.background = (Texture2D)Resources.Load("MainMenu/menu_Play_H");
		playStyle.active.background = (Texture2D)Resources.Load("MainMenu/menu_Play_H");
		dialogframe = (Texture2D)Resources.Load("dialog_frame");
		aboutUs = (Texture2D)Resources.Load("Help");
		title = (Texture2D)Resources.Load("Loading");
		yes.normal.background = (Texture2D)Resources.Load("Yes_OFF");
		yes.hover.background = (Texture2D)Resources.Load("Yes_ON");
		yes.active.background = (Texture2D)Resources.Load("Yes_ON");
		no.normal.background = (Texture2D)Resources.Load("No_OFF");
		no.hover.background = (Texture2D)Resources.Load("No_ON");
		no.active.background = (Texture2D)Resources.Load("No_ON");
		moreStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
		moreStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
		moreStyle.active.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
		soundon.normal.background = (Texture2D)Resources.Load("MainMenu/music_on");
		soundon.hover.background = (Texture2D)Resources.Load("MainMenu/music_on");
		soundon.active.background = (Texture2D)Resources.Load("MainMenu/music_on");
		soundoff.normal.background = (Texture2D)Resources.Load("MainMenu/music_off");
		soundoff.hover.background = (Texture2D)Resources.Load("MainMenu/music_off");
		soundoff.active.background = (Texture2D)Resources.Load("MainMenu/music_off");
		help.normal.background = (Texture2D)Resources.Load("MainMenu/menu_Help_N");
		help.hover.background = (Texture2D)Resources.Load("MainMenu/menu_Help_H");
		help.active.background = (Texture2D)Resources.Load("MainMenu/menu_Help_H");
		backStyle.normal.background = (Texture2D)Resources.Load("back");
		backStyle.hover.background = (Texture2D)Resources.Load("back-on");
		backStyle.active.background = (Texture2D)Resources.Load("back-on");
		// The rects use 800x480 reference units. On a 1600x960 screen, playPos becomes (580, 800,
		// 470, 130). levelFramePos, backPos, backPos1 and level1 to level6 are not set here and
		// keep their serialized values.
		playPos = new Rect(GetWidth(290f), GetHeight(400f), GetWidth(235f), GetHeight(65f));
		morePos = new Rect(GetWidth(40f), GetHeight(400f), GetWidth(235f), GetHeight(65f));
		titlePos = new Rect(GetWidth(10f), GetHeight(50f), GetWidth(350f), GetHeight(209f));
		helpose = new Rect(GetWidth(530f), GetHeight(400f), GetWidth(240f), GetHeight(68f));
		soundpos = new Rect(GetWidth(10f), GetHeight(10f), GetWidth(64f), GetHeight(60f));
		sharepos = new Rect(GetWidth(556f), GetHeight(10f), GetWidth(235f), GetHeight(65f));
		aboutCPos = new Rect(0f, 0f, GetWidth(800f), GetHeight(480f));
		LevelLockedTexture = (Texture)Resources.Load("LevelsMenu/lock");
		levelFrame = (Texture2D)Resources.Load("LevelsMenu/level screen");
		backStyle1.normal.background = (Texture2D)Resources.Load("back");
		backStyle1.hover.background = (Texture2D)Resources.Load("back-on");
		backStyle1.active.background = (Texture2D)Resources.Load("back-on");
		level1Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
		level1Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
		level1Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
		level2Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
		level2Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
		level2Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
		level3Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
		level3Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
		level3Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
		level4Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
		level4Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
		level4Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
		level5Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
		level5Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
		level5Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
		level6Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
		level6Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
		level6Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");

		// Level 1 is unlocked on every start. Other levels stay locked unless their key is written
		// elsewhere.
		PlayerPrefs.SetInt("LockedLevel1", 1);
		PlayerPrefs.Save();
	}

	public virtual void Update()
	{
		// Time.time counts from game start, so the clamped bar fills after about 11.1 s (1 /
		// 0.09).
		progress = Time.time * 0.09f;

		// Escape can set Isdialog during the splash too. OnGUI tests showtitle first, so the
		// dialog appears once the splash ends.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Isdialog = true;
			adcall.adesn = 1;
			print("garvivan3");
		}
    }

	public virtual void OnGUI()
	{
		// Only one screen is drawn per GUI pass, chosen in this order.
		if (showtitle)
		{
			showTitle();
			loadingbar();
		}
		else
		{
			if (Isdialog)
			{
				quitdialog();
				// adesn is rewritten to 2 on every GUI event while the quit dialog is open.
				adcall.adesn = 2;
				print("garvivan2 = 2");
			}
			else
			{
				if (helpdialog)
				{
					showAboutWindow();
				}
				else
				{
					if (levelshow)
					{
						MapMenu();
					}
					else
					{
						showgui();
					}
				}
			}
		}
	}

	public virtual void showgui()
	{

		// The buttons have empty content, so the style's background texture is the whole button.
		if (GUI.Button(playPos, string.Empty, playStyle))
		{
			levelshow = true;
			adcall.adesn = 1;
			print("garvivan1");
		}
		if (GUI.Button(sharepos, string.Empty, sharebtn))
		{
			Share.share("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		}
		if (GUI.Button(morePos, string.Empty, moreStyle))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio+Games");
		}
		if (GUI.Button(helpose, string.Empty, help))
		{
			helpdialog = true;
			adcall.adesn = 1;
			print("garvivan7");
		}
		// These are two separate checks, so a click that flips IsSound also draws the opposite
		// button in the same pass.
		if (IsSound)
		{
			if (GUI.Button(soundpos, string.Empty, soundon))
			{
				IsSound = false;
				// This turns the menu music on this object's AudioSource on or off.
				GetComponent<AudioSource>().Stop();
			}
		}
		if (!IsSound)
		{
			if (GUI.Button(soundpos, string.Empty, soundoff))
			{
				IsSound = true;
				GetComponent<AudioSource>().Play();
			}
		}
	}

	public virtual void quitdialog()
	{

		// The Yes button quits the application, and No returns to the previous screen.
		GUI.DrawTexture(new Rect(GetWidth(150f), GetHeight(3f), GetWidth(500f), GetHeight(490f)), dialogframe);
		if (GUI.Button(new Rect(GetWidth(180f), GetHeight(375f), GetWidth(225f), GetHeight(84f)), string.Empty, yes))
		{
			Application.Quit();
		}
		if (GUI.Button(new Rect(GetWidth(395f), GetHeight(375f), GetWidth(225f), GetHeight(84f)), string.Empty, no))
		{
			Isdialog = false;
			adcall.adesn = 1;
			print("garvivan6");
		}

	}

	/// <summary>
	/// This maps a y in the 480-high reference to pixels, truncated. On a 1080-high screen, 400
	/// gives 83.33% and then 900.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float percent = value * 100 / 480;
		return (int)(Screen.height * percent / 100);
	}

	/// <summary>
	/// This maps an x in the 800-wide reference to pixels, truncated. On a 1920-wide screen, 290
	/// gives 36.25% and then 696.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float percent = value * 100 / 800;
		return (int)(Screen.width * percent / 100);
	}

	public virtual void MapMenu()
	{
	  
		GUI.DrawTexture(levelFramePos, levelFrame);
		if (GUI.Button(backPos1, string.Empty, backStyle1))
		{
			levelshow = false;
			adcall.adesn = 1;
			print("garvivan5");
		}
		// isLoadingLevel is set by a level click. From then on, each GUI pass starts Load to show
		// the device activity indicator.
		if (isLoadingLevel)
		{
			StartCoroutine(Load());
		}
		createLevelItem(1, level1, level1Texture);
		createLevelItem(2, level2, level2Texture);
		createLevelItem(3, level3, level3Texture);
		createLevelItem(4, level4, level4Texture);
		createLevelItem(5, level5, level5Texture);
		createLevelItem(6, level6, level6Texture);

	}

	/// <summary>
	/// A missing key reads as 0, so a level counts as locked until "LockedLevelN" is set non-zero.
	/// Level n loads scene build index n + 1, so level 1 loads index 2.
	/// </summary>
	public virtual void createLevelItem(int level, Rect buttonLocation, GUIStyle lvltextur)
	{
		bool IsLocked;
		if (PlayerPrefs.GetInt("LockedLevel" + level) == 0)
		{
			IsLocked = true;
		}
		else
		{
			IsLocked = false;
		}
		// A locked button is still drawn and clickable, but a click does nothing.
		if (GUI.Button(buttonLocation, string.Empty, lvltextur))
		{
			if (!IsLocked)
			{
				isLoadingLevel = true;
				Application.LoadLevel(level + 1);
			}
		}
		// The lock icon sits 40 by 35 reference units inside the button and is 64x61 in size.
		if (IsLocked)
		{
			// buttonStyle is shared by all six items, so its background is reassigned each time.
			buttonStyle.normal.background = (Texture2D)LevelLockedTexture;
			if (GUI.Button(new Rect(buttonLocation.x + GetWidth(40f), buttonLocation.y + GetHeight(35f), GetWidth(64f), GetHeight(61f)), string.Empty, buttonStyle))
			{
			}
		}

	}

	/// <summary>
	/// The bar is drawn as the empty bar, then the loading label, then a full bar whose width is
	/// size.x times the clamped progress. At progress 0.5 the full bar is half width. Reaching 1
	/// hides the splash from the next pass on.
	/// </summary>
	public virtual void loadingbar()
	{
		GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
		GUI.DrawTexture(new Rect(GetWidth(290f), GetHeight(430f), GetWidth(200f), GetHeight(40f)), loadingtexture);
		// ScaleAndCrop with the bar's own aspect ratio keeps the fill texture from stretching as
		// the width grows.
		GUI.DrawTexture(new Rect(pos.x, pos.y, size.x * Mathf.Clamp01(progress), size.y), progressBarFull, ScaleMode.ScaleAndCrop, false, size.x / size.y);
		if (Mathf.Clamp01(progress) == 1f)
		{
			showtitle = false;
		}
	}

	public virtual void loadDisplayAd()
	{
	   
	}

	/// <summary>
	/// This starts the large Android activity indicator and yields once.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// The help image covers the whole screen, and its back button returns to the main buttons.
	/// </summary>
	public virtual void showAboutWindow()
	{
		GUI.DrawTexture(aboutCPos, aboutUs);
		if (GUI.Button(backPos, string.Empty, backStyle))
		{
			helpdialog = false;
			adcall.adesn = 1;
			print("garvivan4");
		}
	}

	/// <summary>
	/// The splash is drawn full screen with the texture loaded from "Loading".
	/// </summary>
	public virtual void showTitle()
	{
		GUI.DrawTexture(aboutCPos, title);
	}

	public virtual void Main()
	{
	  
	}
}
