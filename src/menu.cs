/*
 * Draws the main menu in Unity's immediate-mode GUI and switches screens through the integer
 * menuID: 0 is the title, 1 options, 2 the car carousel, 3 the gold shop and 4 car upgrades. Awake
 * loads car ownership, four upgrade levels per car and the selected car from EncryptedPlayerPrefs,
 * loads the control and music settings from plain PlayerPrefs, and then reads the Soomla gold
 * balance. OnGUI rebuilds its styles on each call, draws the screen for menuID, and spends gold
 * through StoreInventory, re-reading the balance into golds after each change. Update eases
 * carSliderPos toward carSliderTarget so the carousel scrolls smoothly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Soomla;
using Soomla.Store;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class menu : MonoBehaviour
{
	/// <summary>
	/// Opacity of the full-screen overlay that OnGUI draws when fadein or fadeout is set.
	/// </summary>
	float alpha = 1.0f;
	float fadeDir = -1.0f;
	float fadeSpeed = 0.02f;
	/// <summary>
	/// GUI.depth given to the fade overlay; lower depths draw in front of OnGUI calls with higher
	/// depth.
	/// </summary>
	int drawDepth = -1000;
	
	
	/// <summary>
	/// Soomla currency item found by the id "gold" in Awake; its balance is authoritative, and
	/// golds only caches it for labels and price checks.
	/// </summary>
	private VirtualCurrency gold;
	private int golds = 0;
	
	
	/// <summary>
	/// Assigned to GUI.skin at the start of each OnGUI, so the button, box and label styles copied
	/// below inherit its look.
	/// </summary>
	public GUISkin gsk;
	private GUIStyle myStyle;
	public Font fn;
	
	
	public GUISkin mySkin;
	private GUIStyle customButton;
	private GUIStyle customBox;
	private GUIStyle customLabel;
	
	/// <summary>
	/// Screen size read on each OnGUI call; the layout splits width into 16 columns and height into
	/// 8 rows, e.g. 1280x720 gives 80 px columns and 90 px rows.
	/// </summary>
	private int sH;
	private int sW;
	
	
	/* FADE */
	public bool fadein;
	public bool fadeout;
	/// <summary>
	/// Drawn as the carousel's side edges and as the full-screen fade overlay.
	/// </summary>
	public Texture2D myGUITexture;
	
	/// <summary>
	/// Screen that opened the gold shop, 2 or 4; it picks the shop's message and where the shop's
	/// Back button returns.
	/// </summary>
	private int menuLast;
	private int menuID;
	
	/// <summary>
	/// Holds 0 or 1; music volume is 1 - musicMute, so 1 silences the soundtrack.
	/// </summary>
	private int musicMute;
	private AudioSource music;
	private GameObject ST;
	
	/* CARS */
	private int carCount;
	/// <summary>
	/// Index of the leftmost car the carousel should show, kept in 0..carCount-3 so that three
	/// cards fill the view.
	/// </summary>
	public int carSliderTarget;
	/// <summary>
	/// Fractional index shown now; each card's x offset uses (i - carSliderPos).
	/// </summary>
	public float carSliderPos;
	/// <summary>
	/// Time.time of the last arrow press; Update's easing factor grows from this moment.
	/// </summary>
	private float sliderTime;
	public Texture2D[] carTexture;
	
	/// <summary>
	/// Icons for the four upgrade rows on screen 4, read at indices 0 to 3.
	/// </summary>
	public Texture2D[] customizeTexture;

	
	/// <summary>
	/// 0 shows as SWIPE and 1 as GYRO on the options screen; it is stored in plain PlayerPrefs.
	/// </summary>
	private int controls;
	
	/// <summary>
	/// Ownership flag per car, where a value above 0 means owned; car 0 is set owned in Awake.
	/// </summary>
	private int[] carOwn;
	
	/// <summary>
	/// Upgrade levels per car, one array per row of screen 4 (engine, gears, steering, brakes);
	/// Awake keeps every entry at 1 or more.
	/// </summary>
	private int[] carT1;
	private int[] carT2;
	private int[] carT3;
	private int[] carT4;

	private int[] carPriceGold;
	private string[] carDescrition;
	private int selectedCar;
	
	
	
	/* EVENTS */
	

	
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
		// Handler for Soomla's market-purchase event, subscribed in Awake, so gold bought on
		// screen 3 shows up in golds.
		golds = gold.GetBalance();
	}
	
	
	void Awake(){
		
		StoreEvents.OnMarketPurchase += onMarketPurchase;			
		
		// Every per-car array is sized from the texture count, and the fixed writes below reach
		// index 11, so carTexture needs at least 12 entries.
		carCount = carTexture.Length;
		
		
		carDescrition = new string[carCount];
		// An empty description skips the description box on screens 2 and 4.
		carDescrition[0] = "";
		carDescrition[1] = "+10% Max speed";
		carDescrition[2] = "+10% Score";
		carDescrition[3] = "+20% Brakes";
		carDescrition[4] = "+15% Score";
		carDescrition[5] = "+15% Max speed";
		carDescrition[6] = "+15% Steering";
		carDescrition[7] = "+20% Score";
		carDescrition[8] = "+20% Steering";
		carDescrition[9] = "+25% Score";
		carDescrition[10] = "+30% Brakes";
		carDescrition[11] = "+30% Max speed";
		
		
	
		
		// Index 0 stays 0: car 0 starts owned, and prices are shown only for unowned cars.
		carPriceGold = new int[carCount];
		carPriceGold[1] = 10;
		carPriceGold[2] = 100;
		carPriceGold[3] = 50;
		carPriceGold[4] = 200;
		carPriceGold[5] = 40;
		carPriceGold[6] = 50;
		carPriceGold[7] = 300;
		carPriceGold[8] = 80;
		carPriceGold[9] = 450;
		carPriceGold[10] = 200;
		carPriceGold[11] = 1000;
		
		
		// The static key array is filled before the first EncryptedPlayerPrefs call in this
		// method.
		EncryptedPlayerPrefs.keys = new string[5];
		EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
		EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
		EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
		EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
		EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
		
		carOwn = new int[carCount];
		// Car 0 needs no stored flag; the loop starts at 1 and saves a 0 flag for any car that has
		// no entry yet.
		carOwn[0] = 1;
		for(int i = 1; i < carCount; i++) {
			if(EncryptedPlayerPrefs.HasKey("carOwn"+i)) {
				carOwn[i] = EncryptedPlayerPrefs.GetInt("carOwn"+i);
			} else {
				EncryptedPlayerPrefs.SetInt("carOwn"+i, 0);
			}
		}
		
		// When a key is missing, 1 is saved while the array slot stays 0, so the clamp that
		// follows lifts it to 1; stored values below 1 are raised in memory only. The same pattern
		// repeats for carT2 to carT4.
		carT1 = new int[carCount];
		for(int i = 0; i < carCount; i++) {
			if(EncryptedPlayerPrefs.HasKey("carT1"+i)) {
				carT1[i] = EncryptedPlayerPrefs.GetInt("carT1"+i);
			} else {
				EncryptedPlayerPrefs.SetInt("carT1"+i, 1);
			}
			if(carT1[i] < 1) {
				carT1[i] = 1;
			}
		}
		
		
		carT2 = new int[carCount];
		for(int i = 0; i < carCount; i++) {
			if(EncryptedPlayerPrefs.HasKey("carT2"+i)) {
				carT2[i] = EncryptedPlayerPrefs.GetInt("carT2"+i);
			} else {
				EncryptedPlayerPrefs.SetInt("carT2"+i, 1);
			}
			if(carT2[i] < 1) {
				carT2[i] = 1;
			}
		}
		
		
		carT3 = new int[carCount];
		for(int i = 0; i < carCount; i++) {
			if(EncryptedPlayerPrefs.HasKey("carT3"+i)) {
				carT3[i] = EncryptedPlayerPrefs.GetInt("carT3"+i);
			} else {
				EncryptedPlayerPrefs.SetInt("carT3"+i, 1);
			}
			if(carT3[i] < 1) {
				carT3[i] = 1;
			}
		}
		
		
		carT4 = new int[carCount];
		for(int i = 0; i < carCount; i++) {
			if(EncryptedPlayerPrefs.HasKey("carT4"+i)) {
				carT4[i] = EncryptedPlayerPrefs.GetInt("carT4"+i);
			} else {
				EncryptedPlayerPrefs.SetInt("carT4"+i, 1);
			}
			if(carT4[i] < 1) {
				carT4[i] = 1;
			}
		}
		
		
		
		// With no saved choice, selectedCar keeps its default of 0.
		if(EncryptedPlayerPrefs.HasKey("selectedCar")) {
			selectedCar = EncryptedPlayerPrefs.GetInt("selectedCar");
		} else {
			EncryptedPlayerPrefs.SetInt("selectedCar", 0);
		}

		// The carousel opens on the selected car, with its target clamped to carCount-3: 12 cars
		// with car 11 selected start at 9 and show cars 9-11. Setting the position equal to the
		// target avoids an opening scroll.
		carSliderTarget = selectedCar;
		if(carSliderTarget > carCount-3) {
			carSliderTarget = carCount-3;
		}
		carSliderPos = carSliderTarget;
		
	
		
		// music stays null when no object named "soundtrack" is found, and every volume change
		// checks it first.
		ST = GameObject.Find("soundtrack");
		if(ST) {
			music = ST.GetComponent<AudioSource>();
		}
		
		// The store is initialized only when no object named CoreEvents is found.
		GameObject CoreEvents = GameObject.Find("CoreEvents");
		if(!CoreEvents) {
			SoomlaStore.Initialize(new HOAssets());
		}
		
		
		if(PlayerPrefs.HasKey("controls")) {
			controls = PlayerPrefs.GetInt("controls");
		} else {
			controls = 0;
			PlayerPrefs.SetInt("controls", 0);
		}
		
		
		if(PlayerPrefs.HasKey("musicMute")) {
			musicMute = PlayerPrefs.GetInt("musicMute");
		} else {
			musicMute = 0;
			PlayerPrefs.SetInt("musicMute", 0);
		}
		
		// musicMute 1 gives volume 0; musicMute 0 gives full volume.
		if(music)
			music.volume = (1.0f-musicMute); 
		
		// This needs the store to be initialized, and the cast requires the "gold" item to be a
		// VirtualCurrency.
		gold = (VirtualCurrency)StoreInfo.GetItemByItemId("gold");
		golds = gold.GetBalance();

	}
	
	
	void Update()
	{
		
		// The factor (Time.time - sliderTime)*0.5 is applied to the current position each frame,
		// so motion is quick at first. After 0.5 s each frame closes a quarter of the gap, and
		// from 2 s on the factor reaches 1 and snaps to the target. Before any press sliderTime is
		// 0, so the factor is already at least 1.
		carSliderPos = Mathf.Lerp(carSliderPos, carSliderTarget, (Time.time - sliderTime)*0.5f);
		
		// On Android the back key arrives as escape.
		if(Input.GetKeyDown("escape")) {
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Price of the next level of upgrade type 1-4 for selectedCar: (level+1)^exponent, truncated,
	/// plus a constant. Engine level 1 costs (int)2^1.65 + 3 = 3 + 3 = 6 gold. Any other type costs
	/// 100.
	/// </summary>
	private int UpgradeCost(int type) {
		int cost = 100;
		switch(type) {
		case 1:
			cost = (int)Mathf.Pow(carT1[selectedCar]+1, 1.65f) + 3;
			break;
		case 2:
			cost = (int)Mathf.Pow(carT2[selectedCar]+1, 1.75f) + 4;
			break;
		case 3:
			cost = (int)Mathf.Pow(carT3[selectedCar]+1, 1.95f) + 6;
			break;
		case 4:
			cost = (int)Mathf.Pow(carT4[selectedCar]+1, 1.85f) + 5;
			break;
		}
		return cost;
	}
	
	void OnGUI()
	{
		
		// The skin is set first so the styles copied below pick up its button, box and label
		// looks.
		GUI.skin = gsk;
		GUIStyle myStyle = new GUIStyle();
		

		
		// Styles are rebuilt on every call, so font size and alignment changes made later in the
		// call never carry into the next one.
		customButton = new GUIStyle("button");
		customBox = new GUIStyle("box");
		customLabel = new GUIStyle("label");
		
		sH = Screen.height;
		sW = Screen.width;
		
		// Text is 6% of screen height, e.g. 43 px at a height of 720.
		customBox.fontSize = (int)(sH*0.06f);
		customBox.alignment = TextAnchor.MiddleCenter; 
		
		customButton.fontSize = (int)(sH*0.06f);
		customButton.alignment = TextAnchor.MiddleCenter; 
		
		customLabel.fontSize = (int)(sH*0.06f);
		customLabel.alignment = TextAnchor.MiddleCenter; 
		
		
		// The title bar is a button drawn on every screen; its click result is ignored.
		GUI.Button(new Rect((sW/16)*0, (sH/8)*0, (sW/16)*16, (sH/8)*1), "HIGHWAY OUTRUN", customButton);
		
	
		
		// Title screen: four buttons in 4-column slots along the bottom row, and the selected
		// car's picture over rows 1-6.
		if(menuID == 0) {
		
		if(GUI.Button(new Rect((sW/16)*0, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Options", customButton)) {
			menuID = 1;
		}
			
	
		if(GUI.Button(new Rect((sW/16)*4, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Best Drivers", customButton)) {
			Social.ShowLeaderboardUI();
		}
		
		if(GUI.Button(new Rect((sW/16)*8, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Tasks", customButton)) {
			Social.ShowAchievementsUI ();
		}
		
		
		
		if(GUI.Button(new Rect((sW/16)*12, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Play", customButton)) {
			// Refreshes golds before the carousel opens, since its Buy checks compare against it.
			golds = gold.GetBalance();
			menuID = 2;
		}
		
		GUI.DrawTexture(new Rect(sW/16 * 1, sH/8 * 1, sW/16 * 14, sH/8 * 6), carTexture[selectedCar], ScaleMode.StretchToFill);
		
		}
		
		
		
		// Options screen; each toggle saves its new value to PlayerPrefs at once.
		if(menuID == 1) {
		
		if(GUI.Button(new Rect((sW/16)*0, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Back", customButton)) {
			golds = gold.GetBalance();
			menuID = 0;
		}
			
		if(musicMute == 0) {
		// The label shows the current state and a click flips it, updating the volume at once when
		// music exists.
		if(GUI.Button(new Rect((sW/16)*6, sH/8 * 2.0f, (sW/16)*4, (sH/8)*1), "Music: ON", customButton)) {
			musicMute = 1;
			if(music)
				music.volume = (1.0f-musicMute); 
			PlayerPrefs.SetInt("musicMute", musicMute);
		}
		} else {
		if(GUI.Button(new Rect((sW/16)*6, sH/8 * 2.0f, (sW/16)*4, (sH/8)*1), "Music: OFF", customButton)) {
			musicMute = 0;
			if(music)
				music.volume = (1.0f-musicMute); 
			PlayerPrefs.SetInt("musicMute", musicMute);
		}
		}
		
		
		
		if(controls == 0) {
			if(GUI.Button(new Rect((sW/16)*5, sH/8 * 3.5f, (sW/16)*6, (sH/8)*1), "Controls: SWIPE", customButton)) {
				controls = 1;
				PlayerPrefs.SetInt("controls", controls);
			}
		} else {
			if(GUI.Button(new Rect((sW/16)*5, sH/8 * 3.5f, (sW/16)*6, (sH/8)*1), "Controls: GYRO", customButton)) {
				controls = 0;
				PlayerPrefs.SetInt("controls", controls);
			}
		}
		
			// The Play Games platform is configured and activated only while the user is not
			// signed in; the sign-in callback ignores its result.
			if(GUI.Button(new Rect((sW/16)*4, sH/8 * 5.0f, (sW/16)*8, (sH/8)*1), "CONNECT Google Play", customButton)) {
			if(!Social.localUser.authenticated) {
				PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            	.Build();

    			// Activate routes Social calls such as ShowLeaderboardUI and ShowAchievementsUI
    			// through Play Games.
    			PlayGamesPlatform.InitializeInstance(config);
			    PlayGamesPlatform.Activate();
				

					

				Social.localUser.Authenticate((bool success) => {
				});
			}
		}
		
		} // Menu 1
		

		
		
		
		
		// Car carousel: card i starts at 1.5 + 4.5*(i - carSliderPos) columns and is 4 columns
		// wide, so three cards fit across. With carSliderPos at 3, car 4 starts at column 6.
		if(menuID == 2) {
		
		
		for(int i = 0; i < carCount; i++) {
			// Descriptions use a 5% font, and the size is set back to 6% straight after for the
			// remaining boxes.
			customBox.fontSize = (int)(sH*0.05f);
			if(carDescrition[i].Length > 0)
				GUI.Box(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*1.5f, (sW/16)*4, (sH/8)*1), carDescrition[i], customBox);	
			
			customBox.fontSize = (int)(sH*0.06f);
			
			GUI.DrawTexture(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*2.5f, (sW/16)*4, (sH/8)*2), carTexture[i], ScaleMode.StretchToFill);
			// Owned cars get Customize and PLAY!; the rest show a price and a Buy button.
			if(carOwn[i] > 0) {  
				if(GUI.Button(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*4.5f, (sW/16)*4, (sH/8)*1), "Customize", customButton)) {
				golds = gold.GetBalance();
				// Customize also selects and saves this car, since screen 4 edits selectedCar's
				// levels.
				selectedCar = i;
				EncryptedPlayerPrefs.SetInt("selectedCar", i);
				menuID = 4;
				}
				
				if(GUI.Button(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*6.0f, (sW/16)*4, (sH/8)*1), "PLAY!", customButton)) {
					// Only the stored choice changes here before the scene load; selectedCar
					// itself is left as it was.
					EncryptedPlayerPrefs.SetInt("selectedCar", i);
					Application.LoadLevel("ingame");
				}
				
			
			} else {
				
				GUI.Box(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*5.75f, (sW/16)*4, (sH/8)*1), ""+carPriceGold[i]+" gold", customBox);
				
				if(GUI.Button(new Rect((sW/16)*1.5f + ((sW/16)*4.5f)*(i-carSliderPos), (sH/8)*5.0f, (sW/16)*4, (sH/8)*1), "Buy", customButton)) {
							// The check uses the cached golds, which is refreshed on entering this
							// screen and after each spend.
							if(golds >= carPriceGold[i]) {
								// Any successful car purchase reports this achievement at 100; the
								// callback ignores its result.
								Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {
								});
								// Gold is spent by giving a negative amount of the currency.
								StoreInventory.GiveItem("gold", carPriceGold[i]*(-1));
								
								golds = gold.GetBalance();
								
								
								
								// Ownership is set in memory and in encrypted prefs, so this card
								// shows Customize and PLAY! on the next draw.
								carOwn[i] = 1;
								EncryptedPlayerPrefs.SetInt("carOwn"+i, 1);
							} else {
								// Saving screen 2 makes the shop say BUY and makes its Back button
								// return to the carousel.
								menuLast = menuID;
								menuID = 3;
							}
				}
			

			}
			
		}
		
		// Edge strips over columns -1..1 and 15..17 are drawn before the arrow buttons, so the
		// arrows sit on top of them.
		GUI.DrawTexture(new Rect(sW/16 * -1, sH/8 * 1, sW/16 * 2, sH/8 * 7), myGUITexture);
		GUI.DrawTexture(new Rect(sW/16 * 15, sH/8 * 1, sW/16 * 2, sH/8 * 7), myGUITexture);
		
		// The arrows move by three cards and clamp to 0..carCount-3, and each is hidden at its
		// limit. With 12 cars, pressing < at 9 gives 6, and > is hidden at 9.
		if(carSliderTarget > 0) {
		if(GUI.Button(new Rect((sW/16)*0, sH/8 * 2.5f, (sW/16)*1, (sH/8)*2), "<", customButton)) {
			// Resetting sliderTime restarts Update's easing from a factor of 0.
			sliderTime = Time.time;
			carSliderTarget -= 3; 
			if(carSliderTarget < 0) {
				carSliderTarget = 0;
			}
		}
		}
		
		if(carSliderTarget < carCount-3) {
		if(GUI.Button(new Rect((sW/16)*15, sH/8 * 2.5f, (sW/16)*1, (sH/8)*2), ">", customButton)) {
			sliderTime = Time.time;
			carSliderTarget += 3; 
			if(carSliderTarget > carCount-3) {
				carSliderTarget = carCount-3;
			}
		}
		}
		
		
		customLabel.alignment = TextAnchor.MiddleLeft; 
		
		// The balance label appears only when golds is positive.
		if(golds > 0)
			GUI.Label(new Rect((sW/16)*0, (sH/8)*7, (sW/16)*16, (sH/8)*1), "You have "+golds+" gold", customLabel);
		
		customLabel.alignment = TextAnchor.MiddleCenter; 

		
		if(GUI.Button(new Rect((sW/16)*12, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Back", customButton)) {
			golds = gold.GetBalance();
			menuID = 0;
		}
		
		}
		
		
		// Gold shop, opened only when a buy or upgrade cannot be afforded; menuLast chooses the
		// message and the Back target.
		if(menuID == 3) {
			

			
			if(menuLast == 2) {
				GUI.Box(new Rect((sW/16)*2, sH/8 * 1.5f, (sW/16)*12, (sH/8)*1), "You don't have enough gold to BUY", customBox);
			}
			if(menuLast == 4) {
				GUI.Box(new Rect((sW/16)*2, sH/8 * 1.5f, (sW/16)*12, (sH/8)*1), "You don't have enough gold to UPGRADE", customBox);
			}
			
			
			
			// Each pack is bought by Soomla item id, and any exception is caught and dropped. A
			// completed purchase refreshes golds through onMarketPurchase.
			if(GUI.Button(new Rect((sW/16)*1, sH/8 * 3.0f, (sW/16)*6, sH/8*1.5f), "Buy 10 gold", customButton)) {
				try {
					StoreInventory.BuyItem("gold_pack_10");
				} catch (Exception e) {
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*9, sH/8 * 3.0f, (sW/16)*6, sH/8*1.5f), "Buy 50 gold", customButton)) {
				try {
					StoreInventory.BuyItem("gold_pack_50");
				} catch (Exception e) {
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*1, sH/8 * 5.0f, (sW/16)*6, sH/8*1.5f), "Buy 250 gold", customButton)) {
				try {
					StoreInventory.BuyItem("gold_pack_250");
				} catch (Exception e) {
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*9, sH/8 * 5.0f, (sW/16)*6, sH/8*1.5f), "Buy 1000 gold", customButton)) {
				try {
					StoreInventory.BuyItem("gold_pack_1000");
				} catch (Exception e) {
				}
			}
			
			
			customLabel.alignment = TextAnchor.MiddleLeft; 
			if(golds > 0)
				GUI.Label(new Rect((sW/16)*0, (sH/8)*7, (sW/16)*16, (sH/8)*1), "You have "+golds+" gold", customLabel);
			customLabel.alignment = TextAnchor.MiddleCenter; 
			
			if(GUI.Button(new Rect((sW/16)*12, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Back", customButton)) {
				golds = gold.GetBalance();
				// Returns to the screen that opened the shop, refreshing golds first.
				menuID = menuLast;
			}
		}
		
		
		
		// Upgrade screen for selectedCar: four rows, at heights 1.75, 3.0, 4.25 and 5.5, each with
		// an icon, a level label and an Upgrade button priced by UpgradeCost.
		if(menuID == 4) {
			
			customBox.fontSize = (int)(sH*0.05f);
			
			if(carDescrition[selectedCar].Length > 0)
				GUI.Box(new Rect((sW/16)*12.0f, (sH/8)*1.0f, (sW/16)*4, (sH/8)*1), carDescrition[selectedCar], customBox);	
		  customBox.fontSize = (int)(sH*0.06f);
			
			
			GUI.DrawTexture(new Rect((sW/16)*8, (sH/8)*2.5f, (sW/16)*8, (sH/8)*4), carTexture[selectedCar], ScaleMode.StretchToFill);
			
			customBox.alignment = TextAnchor.UpperCenter; 
			GUI.Box(new Rect((sW/16)*0, (sH/8)*1.5f, (sW/16)*7, (sH/8)*5.25f), "", customBox);
					
			GUI.DrawTexture(new Rect((sW/16)*0.05f, (sH/8)*1.75f, (sW/16)*1, (sH/8)*1), customizeTexture[0], ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect((sW/16)*0.05f, (sH/8)*3.0f, (sW/16)*1, (sH/8)*1), customizeTexture[1], ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect((sW/16)*0.05f, (sH/8)*4.25f, (sW/16)*1, (sH/8)*1), customizeTexture[2], ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect((sW/16)*0.05f, (sH/8)*5.5f, (sW/16)*1, (sH/8)*1), customizeTexture[3], ScaleMode.StretchToFill);
			
			customLabel.alignment = TextAnchor.MiddleLeft;
			GUI.Label(new Rect((sW/16)*1.25f, (sH/8)*1.75f, (sW/16)*6, (sH/8)*1), "Engine\nlevel "+carT1[selectedCar], customLabel);
			GUI.Label(new Rect((sW/16)*1.25f, (sH/8)*3.0f, (sW/16)*6, (sH/8)*1), "Gears\nlevel "+carT2[selectedCar], customLabel);
			GUI.Label(new Rect((sW/16)*1.25f, (sH/8)*4.25f, (sW/16)*6, (sH/8)*1), "Steering\nlevel "+carT3[selectedCar], customLabel);
			GUI.Label(new Rect((sW/16)*1.25f, (sH/8)*5.5f, (sW/16)*6, (sH/8)*1), "Brakes\nlevel "+carT4[selectedCar], customLabel);
			
			
			
			// The upgrade buttons use a 5% font, which is set back to 6% after the four rows.
			customButton.fontSize = (int)(sH*0.05f);
			
			// Label, check and charge all call UpgradeCost before the level rises, so the gold
			// charged matches the price shown.
			if(GUI.Button(new Rect((sW/16)*3.5f, (sH/8)*1.75f, (sW/16)*5.5f, (sH/8)*1), "Upgrade ("+UpgradeCost(1)+" gold)", customButton)) {
				if(golds >= UpgradeCost(1)) {
					StoreInventory.GiveItem("gold", UpgradeCost(1)*(-1));
					golds = gold.GetBalance();
					// The new level is saved under "carT1" plus the car index, the key Awake
					// reads.
					carT1[selectedCar]++;
					EncryptedPlayerPrefs.SetInt("carT1"+selectedCar, carT1[selectedCar]);
				} else {
					// Saving screen 4 makes the shop say UPGRADE and makes its Back button return
					// here.
					menuLast = menuID;
					menuID = 3;
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*3.5f, (sH/8)*3.0f, (sW/16)*5.5f, (sH/8)*1), "Upgrade ("+UpgradeCost(2)+" gold)", customButton)) {
				if(golds >= UpgradeCost(2)) {
					StoreInventory.GiveItem("gold", UpgradeCost(2)*(-1));
					golds = gold.GetBalance();
					carT2[selectedCar]++;
					EncryptedPlayerPrefs.SetInt("carT2"+selectedCar, carT2[selectedCar]);
				} else {
					menuLast = menuID;
					menuID = 3;
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*3.5f, (sH/8)*4.25f, (sW/16)*5.5f, (sH/8)*1), "Upgrade ("+UpgradeCost(3)+" gold)", customButton)) {
				if(golds >= UpgradeCost(3)) {
					StoreInventory.GiveItem("gold", UpgradeCost(3)*(-1));
					golds = gold.GetBalance();
					carT3[selectedCar]++;
					EncryptedPlayerPrefs.SetInt("carT3"+selectedCar, carT3[selectedCar]);
				} else {
					menuLast = menuID;
					menuID = 3;
				}
			}
			
			if(GUI.Button(new Rect((sW/16)*3.5f, (sH/8)*5.5f, (sW/16)*5.5f, (sH/8)*1), "Upgrade ("+UpgradeCost(4)+" gold)", customButton)) {
				if(golds >= UpgradeCost(4)) {
					StoreInventory.GiveItem("gold", UpgradeCost(4)*(-1));
					golds = gold.GetBalance();
					carT4[selectedCar]++;
					EncryptedPlayerPrefs.SetInt("carT4"+selectedCar, carT4[selectedCar]);
				} else {
					menuLast = menuID;
					menuID = 3;
				}
			}
			
			customButton.fontSize = (int)(sH*0.06f);
			
			
			customLabel.alignment = TextAnchor.MiddleLeft; 
			if(golds > 0)
				GUI.Label(new Rect((sW/16)*0, (sH/8)*7, (sW/16)*16, (sH/8)*1), "You have "+golds+" gold", customLabel);
			customLabel.alignment = TextAnchor.MiddleCenter; 
			
			if(GUI.Button(new Rect((sW/16)*12, (sH/8)*7, (sW/16)*4, (sH/8)*1), "Back", customButton)) {
				golds = gold.GetBalance();
				// Back from upgrades goes to the carousel, not to the title screen.
				menuID = 2;
			}
			
			
			// The car played is the one Customize saved on entry to this screen.
			if(GUI.Button(new Rect((sW/16)*6, (sH/8)*7, (sW/16)*4, (sH/8)*1), "PLAY!", customButton)) {
				Application.LoadLevel("ingame");
			}
		}
	
	
	// The overlay is drawn after the screen's content, so it covers it at opacity alpha.
	if(fadein) {
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
		GUI.depth = drawDepth;
	}
	
	if(fadeout) {
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myGUITexture);
		
		GUI.depth = drawDepth;
		
		
		// GUI.color goes back to opaque white so the Game Over box and Restart button are not
		// drawn at the overlay's alpha.
		GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		
		customBox.alignment = TextAnchor.UpperCenter; 
		GUI.Box(new Rect(sW/16 * 4, sH/8 * 2, sW/16 * 8, sH/8* 4), "Game Over", customBox);
		
		customBox.alignment = TextAnchor.MiddleCenter; 
		if(GUI.Button(new Rect((sW/16)*4.5f, (sH/8)*4.5f, (sW/16)*3, (sH/8)*1), "Restart", customButton)) {
		}
		
	}
		
	}
}
