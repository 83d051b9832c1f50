/*
 * Runs the menu scene as a set of GUITexture pages that appear and vanish through iTween moves and
 * fades: main menu, level selection, settings, about, car upgrade, and a store with buy-coins and
 * free-coins tabs. Update passes each left-click position to clickcontrol, which hit-tests button
 * rects, most of them only while their page's active flag is set. Each page's "in" method starts
 * its animations and usually raises that flag later through Invoke, while its "out" method clears
 * the flag at once. The upgrade page steps a 1-based carcount through parallel car arrays and
 * PlayerPrefs unlock keys, buys a car by deducting its cost from the stored score, and starts a
 * level through the loading scene. Start must run first: it fills the car tables, rescales every
 * GUITexture to the screen width and opens either the menu or the upgrade page.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour 
{
		public GUITexture menulines,menutitle,menuracebtn;
		public GUITexture  lvlselectbg,lvl1unlock;
		public GUITexture lvllinetop,lvllinedown,lvlblkstrip,lvltitle,lvlmorebtn,lvloptionbtn,lvlbackbtn;
		public GUITexture lvlAchivment,lvlLeaderboard;
		
		public GUITexture setboard,settitle,setaboutbtn,setbakbtn,setmorebtn,setsoundbtn;
		
		public GUITexture aboutclose,abouttitle,abouttimuz,aboutwww;
		
		public GUITexture ugstorebtn,ugbakbtn,ugblkstriptop,ugbuybtn,ugcardetails,ugleftarow,ugmorebtn;
		public GUITexture ugrightbtn,ugscorebox,ugtitle;
		public GUITexture boosterbtn,boosterpak,megabtn,megapak,noadsbg,noadsbtn,probtn,propak,storbakbtn;
		public GUITexture storbg,storbuycoinsbtn,storfreecoinsbtn,stortitle,superbtn,superpak;
		public GUITexture downloadbg,downloadbtn,likebg,likebtn,sharebtn,sharebg;
		public GUIText scoretext;
		public GameObject menu,lvlselection,settings,about,upgrade,store;
		public GameObject ugbg,ugbox,ugcarmainposs,ugcarleftposs,scoredisplay;
		private GUITexture[] menutextures,lvltextures,setingtextures,abouttextures;
		private GUITexture[] upgradetextures,storetextures,allscreens;
		/// <summary>
		/// Target Y angles: the car on display turns to allcarmainrotation, nextcar turns the
		/// outgoing car to allcarrightrotation, and forcaractive reuses that angle when the car
		/// reappears.
		/// </summary>
		private Vector3 allcarmainrotation = new Vector3(0,50.7257f,0);
		private Vector3 allcarleftrotation = new Vector3(0,52.0f,0);
		private Vector3 allcarrightrotation = new Vector3(0,322.0f,0);
		/// <summary>
		/// One button per level, indexed from 0; ManageLevelButtons activates the first
		/// UnlockedLevelNum of them and deactivates the rest.
		/// </summary>
		public GUITexture[] lvlunlocks;
		public GameObject[] ugallcars;
		/// <summary>
		/// Price per car, indexed by carcount-1 like carnames, carDetails, ugallcars and
		/// GameEnums.unlokallcars, so each of these is read at indexes 0 to 7.
		/// </summary>
		private int[] carcost;
		public GameObject truck1,taxi1,truckmainposs,truckleftposs;
		public TextMesh CarPriceTxt,CarNameTxt;
		/// <summary>
		/// Page input flags tested by clickcontrol. Most "in" methods raise theirs only after the
		/// intro animation, through a delayed Invoke, so the click that opens a page cannot also
		/// press one of that page's buttons; the "out" methods clear them immediately.
		/// </summary>
		private bool menuactive,settingsactive,aboutactive,ugactive,storebuycoinsactive,storefreecoinsactive;
		/// <summary>
		/// False while a car swap animation runs. It blocks the arrows, the back button and the
		/// play branch until forcarinactive or forcarcountdec sets it again.
		/// </summary>
		private bool nextcarbtnactive;
		/// <summary>
		/// Static, so both values outlive a scene load; fromlvlcomplete is read once in Start and
		/// reset there, and lvlselectactive is raised by forlvlbtnactive and settingsout.
		/// </summary>
		public static bool lvlselectactive,fromlvlcomplete;
		/// <summary>
		/// Emitters and their objects are looked up by name in Start and fired together by
		/// carugeffect during a car swap.
		/// </summary>
		private ParticleEmitter bikeupgeffect;
		private GameObject bikeuppar;
		private ParticleEmitter bikeupgeffect1;
		private GameObject bikeuppar1;
		private ParticleEmitter bikeupgeffect2;
		private GameObject bikeuppar2;
		private ParticleEmitter bikeupgeffect3;
		private GameObject bikeuppar3;
		private ParticleEmitter bikeupgeffect4;
		private GameObject bikeuppar4;
		private ParticleEmitter bikeupgeffect5;
		private GameObject bikeuppar5,bikeuppar6;
		private ParticleEmitter bikeupgeffect6;

		private int totalscore;
		/// <summary>
		/// 1-based index of the car shown on the upgrade page, from 1 to 8. A right-arrow swap
		/// raises it in forcarinactive and a left-arrow swap lowers it in forcarcountdec, both 0.7
		/// s after the click.
		/// </summary>
		private int carcount;
		public Texture2D[] carDetails;
		public GUITexture[] LevelNames;

		//variables used for resolution independency
		private float xval;
		/// <summary>
		/// Scratch results passed between xfun, xdashfun, ydashfun and zfun; they hold meaningful
		/// values only right after buttoncalculations has run.
		/// </summary>
		private float xdashval;
		private float ydashval;
		private float zval;
	
		private string[] carnames;
		public AudioClip PageChange_sound;
		public AudioClip CarTransmission_sound;

		private AudioSource Audio_src;
		public AudioSource backgroundCars_snd;
		public TextMesh NoMoney_txt;
		/// <summary>
		/// Copied from PlayerPrefs at the start of every click, then used by the level buttons and
		/// by ManageLevelButtons.
		/// </summary>
		private int UnlockedLevelNum;
		private string carunloaknumber;
	
		void Awake ()
		{
				// The price, name and message texts start hidden; updateText, prevcar, upgradein
				// and the buy branch turn them on when they are needed.
				CarPriceTxt.gameObject.SetActive (false);
				CarNameTxt.gameObject.SetActive (false);
				NoMoney_txt.gameObject.SetActive (false);
		} 

		// Use this for initialization
		
			void Start () 
		{
				// On a fresh install the key is missing, so level 1 is stored as unlocked and
				// later reads in clickcontrol see 1 rather than the default 0.
				if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevels))
				{
						PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels, 1);
	
				}
			
				Audio_src = GetComponent<AudioSource> ();
		
				// Car 1 costs 0, so its buy branch succeeds with any non-negative score.
				carcost = new int[]{0,35000,65000,125000,250000,450000,500000,600000};
				carnames = new string[]{"VANDEN PLUS 1200","SUNBEAM HORIZON 2CV","MAGNUM VECTOR V1","TRIMPH SPRINT","SPITFIRE XC","RAZER ZSR","XTREME RANGER","SPEED BLAZER"};
				
				totalscore  = PlayerPrefs.GetInt(GameEnums.TotalScoreNsr);
				// Integer division scales the font with the screen width: a 1280-pixel-wide screen
				// gives size 28.
				scoretext.fontSize = Screen.width/45;
				scoretext.text = "$ "+totalscore;
				Globalvar.gamestates = "circuit";
		
		// carcount must be set before upgradein runs, because upgradein reads carnames[carcount-1]
		// when Start goes straight to the upgrade page.
		carcount = 1;
		nextcarbtnactive = true;
		// Starts the background traffic loop, which reschedules itself through Invoke every 17 s.
		truck1go();
		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
		lvltextures = lvlselection.transform.GetComponentsInChildren<GUITexture>();
		setingtextures = settings.transform.GetComponentsInChildren<GUITexture>();
		abouttextures = about.transform.GetComponentsInChildren<GUITexture>();
		upgradetextures = upgrade.transform.GetComponentsInChildren<GUITexture>();
		storetextures = store.transform.GetComponentsInChildren<GUITexture>();
		// allscreens gathers every GUITexture below this object, which is the set that
		// resolutionIndependent rescales.
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		// The upgrade backdrop stays disabled until upgradein enables it.
		ugbg.SetActive(false);
		ugbox.SetActive(false);
	
		// GameObject.Find returns null when no active object has the name, and the particleEmitter
		// read would then throw, so these effect objects must exist in the scene when Start runs.
		bikeuppar = GameObject.Find ("DarknessFlashbk");
		bikeupgeffect = bikeuppar.particleEmitter;

		bikeuppar1 = GameObject.Find ("DarknessFlash");
		bikeupgeffect1 = bikeuppar1.particleEmitter;

		bikeuppar2 = GameObject.Find ("DarknessPurpleDots");
		bikeupgeffect2 = bikeuppar2.particleEmitter;
	
		bikeuppar3 = GameObject.Find ("DarknessSmoke");
		bikeupgeffect3 = bikeuppar3.particleEmitter;
		
		bikeuppar4 = GameObject.Find ("DarknessSmoke");
		bikeupgeffect4 = bikeuppar4.particleEmitter;

		bikeuppar5 = GameObject.Find ("FireExplosionBlurred");
		bikeupgeffect5 = bikeuppar5.particleEmitter;
		
		bikeuppar6 = GameObject.Find ("LightningArrowSparksExplosion");
		bikeupgeffect6 = bikeuppar6.particleEmitter;
		
		// Runs before any page opens so the tweens act on screen-sized insets. It must run only
		// once, because each call rescales the current inset again.
		resolutionIndependent();
	
		
		// When fromlvlcomplete was set before this load, the upgrade page opens instead of the
		// menu. The flag is cleared so that a later load of the scene starts at the menu.
		if(fromlvlcomplete)
		{
	
		fromlvlcomplete = false;
		upgradein();
		}
		else
		{
		menuin();
		}
        // Shown on every load of this scene, whichever page opens.
        BribeviaAdsManager.Instance.ShowAd(GameState.MENU);

	// Each stored flag is compared with the string "true"; a set flag stops that button from
	// rendering.
	if(PlayerPrefs.GetString(GameEnums.likedFree)=="true")
	{
		likebtn.enabled=false;
	}
	if(PlayerPrefs.GetString(GameEnums.sharefree)=="true")
	{
		sharebtn.enabled=false;
	}
	if(PlayerPrefs.GetString(GameEnums.downloadfree)=="true")
	{
		downloadbtn.enabled=false;
	}
	
	}

	// Update is called once per frame
	void Update () 
	{
	 // GetMouseButtonDown is true only in the frame the press starts, so a held button counts as
	 // one click. The Vector3 mouse position narrows to Vector2 in the same bottom-left screen
	 // space that GetScreenRect uses.
	 if(Input.GetMouseButtonDown(0))
		{
		 clickcontrol(Input.mousePosition);				
		}
		
	}
	
	/// <summary>
	/// Invoked 1.5 s after a level is picked, while the upgrade page runs its intro, to show the
	/// upgrade-state ad.
	/// </summary>
	private void runads()
	 {
       BribeviaAdsManager.Instance.ShowAd(GameState.UPGRADE);
	   hidebar();
	 }
	 
	 void hidebar ()
	 {
	 }
	
	/// <summary>
	/// Handles one click. The page blocks are separate ifs, not else-ifs, so their order matters: a
	/// method that raised a later block's flag at once would let the same click reach that block,
	/// which is why page flags are mostly raised by a delayed Invoke.
	/// </summary>
	void clickcontrol(Vector2 position)
	{
		 // The achievement and leaderboard buttons are checked on every page, but only while their
		 // alpha is nonzero; settingsin fades them to 0 to switch them off.
		 if(lvlAchivment.GetScreenRect().Contains(position))
		{
				if (lvlAchivment.color.a != 0){
				print(" show achiv ");
				
				BribeviaAdsManager.Instance.ShowAchievements();  
				}
		 }
		  if (lvlLeaderboard.GetScreenRect().Contains (position)) {
				if (lvlLeaderboard.color.a != 0)
				{
				print(" show lead ");
				
				BribeviaAdsManager.Instance.ShowLeaderBoard(AdIDs.LeaderBoardID);
				
				}
		}
 
		// Read on every click so that the level buttons and ManageLevelButtons see the current
		// unlock count.
		UnlockedLevelNum = PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels);
		
		if(menuactive)
		{
				// menuin sets menuactive without delay. The level page raises lvlselectactive only
				// 2 s later, so this click cannot also hit a level button.
				if(menuracebtn.GetScreenRect().Contains(position))
				{
						menuout();
						lvlselectionin();
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
						
						backgroundCars_snd.Play();
						backgroundCars_snd.loop = true;
				}
		}//first pageout then pagein
	
		if(lvlselectactive)
		{
		print(" coming to here ");
			
				if(lvlbackbtn.GetScreenRect().Contains(position))
				{
						menuin();
						lvlselectionout();
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				// settingsin clears lvlselectactive, so the level buttons stop answering while the
				// settings panel is up; settingsout restores it.
				if(lvloptionbtn.GetScreenRect().Contains(position))
				{
						settingsin();
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				for(int i =0 ; i< lvlunlocks.Length ; i++)
				{
				if(lvlunlocks[i].GetScreenRect().Contains(position))
				{
				// Only the unlocked levels are accepted: i < UnlockedLevelNum, the same buttons
				// that ManageLevelButtons activates.
				if(UnlockedLevelNum > i)
				{
				// Levels are 1-based: button i loads level i+1, whose scene name is built as
				// "lvl<n>_Vallavex".
				Globalvar.levelno = i+1;
				// Picking a level leads to the upgrade page for choosing a car. The scene loads
				// only from that page's play button, which rebuilds levelName from
				// Globalvar.levelno.
				lvlselectionout();
				upgradein();
				loading.levelName = "lvl"+Globalvar.levelno+"_Vallavex";
				print(lvlunlocks[i].name+"    names"+i+"lvlnumber"+Globalvar.levelno);
				
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				Invoke("runads",1.5f);
				}
				}
				}
			}
			
			
			if(settingsactive)
			{
				if(setaboutbtn.GetScreenRect().Contains(position))
				{
						aboutin();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				if(setbakbtn.GetScreenRect().Contains(position))
				{
						settingsout();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
			}
			
			if(aboutactive)
			{
					if(aboutclose.GetScreenRect().Contains(position))
					{
					aboutout();
					
				Audio_src.clip = PageChange_sound;	
				Audio_src.Play();
		
					}
			}
			
			if(ugactive)
			{
			print(PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-1])+" start race "+carcount);
							
				// Play branch: needs no swap in progress and the current car's unlock flag.
				// Globalvar.carUpgrade carries the chosen car number, 1 to 8, and
				// loading.levelName is rebuilt before the loading scene starts.
				if(ugbuybtn.GetScreenRect().Contains(position) && nextcarbtnactive == true && PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-1]) == "true")
				{
					Globalvar.carUpgrade = carcount;  
					loading.levelName = "lvl"+Globalvar.levelno+"_Vallavex";
					Application.LoadLevel("loading");
				
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				else if(ugbuybtn.GetScreenRect().Contains(position))
				{
					// Reached for a buy-button hit that the play branch rejected. The price is
					// compared with the stored score, not the cached totalscore: for example,
					// 30000 against carcost[1] of 35000 shows the no-money message.
					if(PlayerPrefs.GetInt(GameEnums.TotalScoreNsr) >= carcost[carcount-1])
					{
						print(" buy cars ");
						// The unlock flag is written first, and the button texture switches to
						// play so that the next press takes the play branch.
						PlayerPrefs.SetString(GameEnums.unlokallcars[carcount-1] ,"true" );
						ugbuybtn.guiTexture.texture = Resources.Load("play") as Texture2D;
						// Deducts by rereading PlayerPrefs. For example, 250000 stored with
						// carcount 5 (carcost[4] is 250000) stores 0, which totalscore and the
						// score text then show.
						PlayerPrefs.SetInt(GameEnums.TotalScoreNsr , PlayerPrefs.GetInt(GameEnums.TotalScoreNsr)-carcost[carcount-1]);
						totalscore = PlayerPrefs.GetInt(GameEnums.TotalScoreNsr);
						
						CarPriceTxt.text = string.Empty;
						scoretext.text = "$ " + totalscore;
						
						NoMoney_txt.text = "Unlocked New Car";
						NoMoney_txt.gameObject.SetActive (true);
						 // The message pops with a scale punch, and removenocoins hides it 2 s
						 // later.
						 iTween.PunchScale(NoMoney_txt.gameObject , new Vector3(0.4f,0.4f,0.1f) , 0.5f);
						 Invoke("removenocoins",2);
						
							Audio_src.clip = PageChange_sound;
							Audio_src.Play();
					}
					else
					{			
						print("Not enough coins");
						NoMoney_txt.text = "NOT ENOUGH MONEY TO BUY";
						NoMoney_txt.gameObject.SetActive (true);
						 iTween.PunchScale(NoMoney_txt.gameObject , new Vector3(0.4f,0.4f,0.1f) , 0.5f);
						 Invoke("removenocoins",2);
					}
					

				}
				
			 
				
				// Leaving the upgrade page waits for any car swap to finish, so carcount names the
				// car that upgradeout parks.
				if(ugbakbtn.GetScreenRect().Contains(position)&& nextcarbtnactive == true)
				{
						upgradeout();
						lvlselectionin();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				// Right arrow, allowed up to car 7. nextcar starts the tweens using the old
				// carcount, carugeffect fires at 0.63 s, and forcarinactive at 0.7 s hides the old
				// car, raises carcount and releases the lock.
				if(ugrightbtn.GetScreenRect().Contains(position) && carcount < 8 && nextcarbtnactive == true)
				{
				nextcarbtnactive = false;
				Invoke("forcarinactive",0.7f);
				Invoke("carugeffect",0.63f);
				nextcar();
				Audio_src.clip = CarTransmission_sound;
				
				}
				// Left arrow, allowed from car 2. The effects fire now and prevcar parks the
				// current car and shows the previous car's texts; forcaractive shows the previous
				// car again at 0.2 s, and forcarcountdec lowers carcount and releases the lock at
				// 0.7 s.
				if(ugleftarow.GetScreenRect().Contains(position)&& carcount > 1 && nextcarbtnactive == true)
				{
				nextcarbtnactive = false;
				Invoke("forcaractive",0.2f);
				Invoke("forcarcountdec",0.7f);
				carugeffect();
				prevcar();
				Audio_src.clip = CarTransmission_sound;
				
				}
				
				// The store opens on its buy tab; its flag comes 2 s later from forbuyactive.
				if(ugstorebtn.GetScreenRect().Contains(position))
				{
						upgradeout();
						buycoinsin();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
			}
			
			// Store tabs: buycoinsin raises storebuycoinsactive after 2 s and freecoinsin raises
			// storefreecoinsactive after 0.8 s. storbakbtn is checked in both blocks, and storeout
			// clears both flags.
			if(storebuycoinsactive)
			{
				if(storfreecoinsbtn.GetScreenRect().Contains(position))
				{
						buycoinsout();
						freecoinsin();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				if(storbakbtn.GetScreenRect().Contains(position))
				{
						storeout();
						upgradein();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
			}
			
			if(storefreecoinsactive)
			{
				// Switching back to the buy tab leaves storebuycoinsactive to the delayed
				// forbuyactive that freecoinsout schedules.
				if(storbuycoinsbtn.GetScreenRect().Contains(position))
				{
						freecoinsout();
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
				if(storbakbtn.GetScreenRect().Contains(position))
				{
						storeout();
						upgradein();
						
						Audio_src.clip = PageChange_sound;
						Audio_src.Play();
				}
				
			}
		
	}
	
	/// <summary>
	/// CancelInvoke drops any other pending call, so the earliest scheduled hide wins: messages
	/// shown at 0 s and at 1.5 s both vanish at 2 s.
	/// </summary>
	void removenocoins ()
	{
	NoMoney_txt.gameObject.SetActive (false);
				CancelInvoke("removenocoins");
	}
	
	
	
	/// <summary>
	/// Hides the score at once (a 0 s fade) and brings the menu in. menuactive is set without
	/// delay, and the race button rises into place from y -1.1, below the screen in the viewport
	/// coordinates that GUITexture positions use, after 0.8 s.
	/// </summary>
	void menuin()
	{
	menuactive = true;
	iTween.MoveFrom(menuracebtn.gameObject,	iTween.Hash("y", -1.1f,  "time", 0.8f, "delay",  0.8f,"easetype", "easeOutExpo"));
	iTween.FadeTo(scoredisplay.gameObject,	iTween.Hash("alpha", 0f, "time", 0f, "delay",  0f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(GameObject.Find("BG").gameObject,	iTween.Hash("alpha", 0.3f, "time", .8f, "delay",  0f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(menutitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(menulines.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.5f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(menuracebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.8f,"easetype", "easeOutExpo"));
	}
	
	/// <summary>
	/// Clears the menu flag and fades the title, lines and race button out over 0.5 s.
	/// </summary>
	void menuout()
	{
	menuactive = false;
	iTween.FadeTo(menutitle.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(menulines.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(menuracebtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeOutExpo"));

	}
	
	
	
	/// <summary>
	/// Called before carcount rises, so carcount-1 is the outgoing car and carcount the incoming
	/// one; ugallcars must therefore hold index carcount. The loop only matches i = carcount-1, so
	/// its body runs once. Leaving car 1 brightens the left arrow to 0.5, and moving from car 7 to
	/// 8 dims the right arrow to 0.2.
	/// </summary>
	void nextcar()
	{
					if(carcount == 1)
					{
					iTween.FadeTo(ugleftarow.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
					}
					if(carcount == 7)
					{
					iTween.FadeTo(ugrightbtn.gameObject,	iTween.Hash("alpha", 0.2f, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
					}
	
	for(int i=0;i<ugallcars.Length;i++)
		{
		if(i+1==carcount)
		{
			iTween.RotateTo(ugallcars[carcount-1].gameObject, iTween.Hash("y", allcarrightrotation.y, "time", 0.7,  "delay",  0,"easetype", "easeInOutQuad"));
		 iTween.MoveTo(ugallcars[carcount].gameObject,	iTween.Hash( "x",ugcarmainposs.transform.position.x,"y",ugcarmainposs.transform.position.y,"z",ugcarmainposs.transform.position.z,"time", 0.7f, "delay",0.1f,"easetype", "easeInOutQuad"));
		 iTween.RotateTo(ugallcars[carcount].gameObject, iTween.Hash("y", allcarmainrotation.y, "time", 0.7,  "delay",  0.2,"easetype", "easeInOutQuad"));
		
		// unlokallcars[i+1] is the incoming car's flag, because i+1 equals carcount here.
		if(PlayerPrefs.GetString(GameEnums.unlokallcars[i+1])=="true")
		{
			ugbuybtn.guiTexture.texture = Resources.Load("play") as Texture2D;
		}
		else
		{
			ugbuybtn.guiTexture.texture = Resources.Load("BUY BTTN") as Texture2D;
		}
		
		}
		}
	
	// Delayed to 0.7 s so that the texts change along with the swap. updateText reads carcount-1
	// as the new car, so it depends on the increment in forcarinactive, which is scheduled with
	// the same delay.
	Invoke("updateText",0.7f);
	}

	/// <summary>
	/// Shows the price, name and detail texture of car carcount. For example, at carcount 4 an
	/// unowned car shows "$125000".
	/// </summary>
	void updateText ()
	{
	print(carcount+" next  is car buyed "+PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-1]));
	if(PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-1])=="true")
	{
		// Owned cars get an empty price text, as in prevcar.
		CarPriceTxt.text = string.Empty;
	}
	else
	{
		CarPriceTxt.text = "$" + carcost[carcount-1];
		CarPriceTxt.gameObject.SetActive (true);
	}
	CarNameTxt.text = carnames[carcount-1];
		CarNameTxt.gameObject.SetActive (true);
	ugcardetails.gameObject.guiTexture.texture = carDetails[carcount-1];
	}
	
	/// <summary>
	/// Runs before carcount falls, so carcount-2 is the car being returned to. Going from car 2 to
	/// car 1 dims the left arrow to 0.2, and leaving car 8 brightens the right arrow to 0.5. The
	/// outgoing car slides to the left parking spot, and the texts update at once rather than
	/// through updateText.
	/// </summary>
	void prevcar()
	{
					if(carcount == 2)
					{
					iTween.FadeTo(ugleftarow.gameObject,	iTween.Hash("alpha", 0.2f, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
					}
					if(carcount == 8)
					{
					iTween.FadeTo(ugrightbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
					}
	
	for(int i=0;i<ugallcars.Length;i++)
		{
		if(i+1==carcount)
		{
		iTween.MoveTo(ugallcars[carcount-1].gameObject,	iTween.Hash("x",ugcarleftposs.transform.position.x,"y" , ugcarleftposs.transform.position.y,"z" , ugcarleftposs.transform.position.z ,"time", 0.7f, "delay",0f,"easetype", "easeInQuad"));
		}
		}
		
		print(carcount +" is car buyed "+ PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-2]));
		// For example, at carcount 3 this shows carnames[1] and, if car 2 is not owned, "$35000".
		if(PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-2])=="true")
		{
			CarPriceTxt.text = string.Empty;
		}
		else
		{
		CarPriceTxt.text = "$" + carcost[carcount-2];
		CarPriceTxt.gameObject.SetActive (true);
		}
		
		CarNameTxt.text = carnames[carcount-2];
		CarNameTxt.gameObject.SetActive (true);
		ugcardetails.gameObject.guiTexture.texture = carDetails[carcount-2];
	}
	
			/// <summary>
			/// Hides the car that nextcar turned away, then raises carcount; CancelInvoke drops any
			/// duplicate pending call.
			/// </summary>
			void forcarinactive ()
			{
			ugallcars[carcount-1].SetActive(false);
			nextcarbtnactive = true;
			carcount++;
			CancelInvoke("forcarinactive");
			}
			
			/// <summary>
			/// Runs 0.5 s before forcarcountdec, so carcount still holds the higher value and
			/// carcount-2 is the previous car. That car is enabled again where forcarinactive hid
			/// it and turned to the angle nextcar gave it.
			/// </summary>
			void forcaractive ()
			{
			ugallcars[carcount-2].SetActive(true);
			iTween.RotateTo(ugallcars[carcount-2].gameObject, iTween.Hash("y", allcarrightrotation.y, "time", 0.7,  "delay",  0,"easetype", "easeInOutQuad"));
						CancelInvoke("forcaractive");
			}
			
			/// <summary>
			/// After the decrement, carcount-1 is the car now shown, and the buy button texture
			/// follows its unlock flag.
			/// </summary>
			void forcarcountdec()
			{
			nextcarbtnactive = true;
			carcount--;
			if(PlayerPrefs.GetString(GameEnums.unlokallcars[carcount-1])=="true")
		{
			ugbuybtn.guiTexture.texture = Resources.Load("play") as Texture2D;
		}
		else
		{
			ugbuybtn.guiTexture.texture = Resources.Load("BUY BTTN") as Texture2D;
		}
						CancelInvoke("forcarcountdec");
			}


	/// <summary>
	/// Fires one burst from each emitter found in Start; it runs at once on a left swap and at 0.63
	/// s on a right swap.
	/// </summary>
	void carugeffect()
	{
	
					bikeupgeffect.Emit();
					  bikeupgeffect1.Emit();
					  bikeupgeffect2.Emit();
					  bikeupgeffect3.Emit();//smoke				  
					  bikeupgeffect4.Emit();
					  bikeupgeffect5.Emit();
					  bikeupgeffect6.Emit();
	}
	
	/// <summary>
	/// Background traffic cycle of 17 s. The truck snaps to truckmainposs and the taxi to
	/// truckleftposs through 0.001 s tweens; after 0.5 s the truck drives to the left point over 15
	/// s and the taxi to the main point over 5 s. taxi1go follows at 2 s and schedules the next
	/// truck1go at 2 + 15 = 17 s.
	/// </summary>
	void truck1go()
	{
	Invoke("taxi1go",2);
	iTween.MoveTo(truck1.gameObject,	iTween.Hash("x",truckmainposs.transform.position.x,"z", truckmainposs.transform.position.z, "time", 0.001f, "delay",0,"easetype", "linear"));
	iTween.MoveTo(taxi1.gameObject,	iTween.Hash("x",truckleftposs.transform.position.x,"z",truckleftposs.transform.position.z , "time", 0.001f, "delay",0,"easetype", "linear"));
	
	iTween.MoveTo(truck1.gameObject,	iTween.Hash("x",truckleftposs.transform.position.x,"z",truckleftposs.transform.position.z , "time", 15f, "delay",0.5,"easetype", "linear"));
	iTween.MoveTo(taxi1.gameObject,	iTween.Hash("x",truckmainposs.transform.position.x,"z", truckmainposs.transform.position.z, "time", 5f, "delay",0.5,"easetype", "linear"));
	}
	
	/// <summary>
	/// Measured from its own start, the taxi snaps back to the left point at 6 s and drives to the
	/// main point from 9 s to 14 s, which is 11 to 16 s into the cycle.
	/// </summary>
	void taxi1go()
	{
	Invoke("truck1go",15);
	iTween.MoveTo(taxi1.gameObject,	iTween.Hash("x",truckleftposs.transform.position.x,"z",truckleftposs.transform.position.z , "time", 0.001f, "delay",6,"easetype", "linear"));
	iTween.MoveTo(taxi1.gameObject,	iTween.Hash("x",truckmainposs.transform.position.x,"z", truckmainposs.transform.position.z, "time", 5f, "delay",9,"easetype", "linear"));
	
	}
	
	
	
	 /// <summary>
	 /// Opens the store on its buy tab. ugactive is cleared at once, the packs and buttons arrive
	 /// over about 2.4 s, and forbuyactive enables the tab's buttons at 2 s. The shown tab's button
	 /// ends at alpha 0.5 and the other tab's at 0.2.
	 /// </summary>
	 void buycoinsin()//start
	{
	ugactive = false;
	iTween.FadeTo(scoredisplay.gameObject,	iTween.Hash("alpha", 1f, "time", .5f, "delay",  1.2f,"easetype", "easeInOutBounce"));
	iTween.ScaleFrom(storbg.gameObject,	iTween.Hash("x",-10 , "time", .8f, "delay", .7f,"easetype", "easeOutExpo"));
	
		
	iTween.MoveFrom(ugscorebox.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(stortitle.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  1,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(storbuycoinsbtn.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(storfreecoinsbtn.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(boosterpak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1.2f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(superpak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1.2f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(noadsbg.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(megapak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(storbakbtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.5f,"easetype", "easeOutExpo"));
	
	
	
	iTween.FadeTo(storbakbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  1.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(storbg.gameObject,	iTween.Hash("alpha", 0.5, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(ugblkstriptop.gameObject,	iTween.Hash("alpha", 0.4f, "time", .5f, "delay",  0.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(ugscorebox.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.6f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(stortitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(storbuycoinsbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.FadeTo(storfreecoinsbtn.gameObject,	iTween.Hash("alpha", 0.2f, "time", .5f, "delay",  0.9f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(propak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(boosterpak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.2f,"easetype", "easeOutExpo"));
	iTween.FadeTo(superpak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.2f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(noadsbg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(megapak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(probtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.5f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(boosterbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(superbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(noadsbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.9f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(megabtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.9f,"easetype", "easeInOutBounce"));
	
	Invoke("forbuyactive", 2);
	}
	
	/// <summary>
	/// Shared by buycoinsin and freecoinsout; both schedule it 2 s after the buy tab starts to
	/// appear.
	/// </summary>
	void forbuyactive()
	{
	storebuycoinsactive = true;
				CancelInvoke("forbuyactive");
	}
		
	/// <summary>
	/// Clears the buy-tab flag and fades only the pack widgets; the store frame and the tab buttons
	/// stay for the free tab.
	/// </summary>
	void buycoinsout()
	{
	storebuycoinsactive = false;
	iTween.FadeTo(propak.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(boosterpak.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(superpak.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(noadsbg.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(megapak.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(probtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(boosterbtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(superbtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(noadsbtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(megabtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	}
	
	
	 /// <summary>
	 /// Brings in the free-coin widgets and swaps the tab alphas (free 0.5, buy 0.2);
	 /// storefreecoinsactive follows at 0.8 s. Buttons disabled in Start stay hidden, because the
	 /// fade changes only their colour.
	 /// </summary>
	 void freecoinsin()//start
	{
	iTween.MoveFrom(likebg.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(downloadbg.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	
	
	
	iTween.FadeTo(sharebg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.6f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(likebg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.FadeTo(downloadbg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(sharebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.6f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(likebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(downloadbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeInOutBounce"));
	
	
	iTween.FadeTo(storbuycoinsbtn.gameObject,	iTween.Hash("alpha", 0.2f, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(storfreecoinsbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	
	Invoke("forfreecoinactive", 0.8f);
	}
	
	void forfreecoinactive()
	{
	storefreecoinsactive = true;
	CancelInvoke("forfreecoinactive");
	}
		
	/// <summary>
	/// Returns to the buy tab: fades out the free widgets, swaps the tab alphas back, replays the
	/// pack entry from buycoinsin, and enables the buy tab again through forbuyactive at 2 s.
	/// </summary>
	void freecoinsout()
	{
	storefreecoinsactive = false;
	
	iTween.FadeTo(sharebg.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(likebg.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(downloadbg.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	
	iTween.FadeTo(sharebtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(likebtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(downloadbtn.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(storbuycoinsbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(storfreecoinsbtn.gameObject,	iTween.Hash("alpha", 0.2f, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	
	iTween.MoveFrom(boosterpak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1.2f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(superpak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1.2f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(noadsbg.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(megapak.gameObject,	iTween.Hash("x", 0.5044431f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	
	
	iTween.FadeTo(propak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeInOutBounce"));
	
	iTween.FadeTo(boosterpak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.2f,"easetype", "easeOutExpo"));
	iTween.FadeTo(superpak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.2f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(noadsbg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(megapak.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(probtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.5f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(boosterbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(superbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(noadsbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.9f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(megabtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.9f,"easetype", "easeInOutBounce"));
	
	Invoke("forbuyactive", 2);
	}

	
	/// <summary>
	/// Clears both tab flags at once and fades the store root and the score display to 0.
	/// </summary>
	void storeout()
	{
	storefreecoinsactive = false;
	storebuycoinsactive = false;
	
	iTween.FadeTo(scoredisplay.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(store.gameObject,	iTween.Hash("alpha", 0, "time", .5f, "delay",  0f,"easetype", "easeInOutBounce"));
	}
		
		/// <summary>
		/// Moves BG to z -1.3 after 0.2 s. GUITexture draw order follows z, and settingsin and
		/// settingsout move BG between this depth and 0.9.
		/// </summary>
		void lvlselectionin()
		{
		iTween.MoveTo(GameObject.Find("BG").gameObject,	iTween.Hash("z", -1.3f, "time", 0.02f, "delay",  0.2f,"easetype", "linear"));
		iTween.ScaleFrom(lvlselectbg.gameObject,	iTween.Hash("y", -650 , "time", .8f, "delay", .7f,"easetype", "easeOutExpo"));
	
		
		// Three fades on the background, at 0.7, 1.01 and 1.52 s, make it flicker: 0.5, down to
		// 0.1, then settling at 0.41.
		iTween.FadeTo(lvlselectbg.gameObject,	iTween.Hash("alpha", 0.1, "time", .5f, "delay",  1.01f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(lvlselectbg.gameObject,	iTween.Hash("alpha", 0.41f, "time", .5f, "delay",  1.52f,"easetype", "easeInOutBounce"));
		
		iTween.MoveFrom(lvllinetop.gameObject,	iTween.Hash("y", 0.51f, "time", .8f, "delay",  0.7f,"easetype", "easeOutExpo"));
		iTween.MoveFrom(lvllinedown.gameObject,	iTween.Hash("y", 0.5f, "time", .8f, "delay",  0.7f,"easetype", "easeOutExpo"));
	
		iTween.MoveFrom(lvltitle.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  1.3f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlblkstrip.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.3f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(lvlbackbtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.5f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlmorebtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvloptionbtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.9f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlAchivment.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlLeaderboard.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.7f,"easetype", "easeOutExpo"));
	
	
		iTween.FadeTo(lvlselectbg.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.7f,"easetype", "easeOutExpo"));
		iTween.FadeTo(lvllinetop.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.7f,"easetype", "easeOutExpo"));
		iTween.FadeTo(lvllinedown.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.7f,"easetype", "easeOutExpo"));
		
		
	
	iTween.FadeTo(lvltitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.3f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlblkstrip.gameObject,	iTween.Hash("alpha", 0.4f, "time", .5f, "delay",  1.3f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(lvlbackbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlmorebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvloptionbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.9f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlAchivment.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlLeaderboard.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
		
						// The level buttons start answering at 2 s. ManageLevelButtons uses the
						// UnlockedLevelNum that clickcontrol read in this same click.
						Invoke("forlvlbtnactive",2);
			ManageLevelButtons();	
		}
	
		/// <summary>
		/// Activates buttons 0 to UnlockedLevelNum-1 and fades their labels in after 2 s; the rest
		/// are deactivated and their labels faded out at once. For example, an UnlockedLevelNum of
		/// 3 shows levels 1 to 3. LevelNames must be at least as long as lvlunlocks.
		/// </summary>
		void ManageLevelButtons()
		{
					Debug.Log("UnlockedLevelNum:=" + UnlockedLevelNum);
				    for (int i = 0; i < lvlunlocks.Length; i++)
        			{
        				if (UnlockedLevelNum - 1 >= i)
            			{
			                lvlunlocks[i].gameObject.SetActive(true);
							
			                iTween.FadeTo(LevelNames[i].gameObject,	iTween.Hash("alpha", 1, "time", .8f, "delay",  2f,"easetype", "easeInOutBounce"));
		            	}
				        else
				        {
			            	lvlunlocks[i].gameObject.SetActive (false);
							iTween.FadeTo(LevelNames[i].gameObject,	iTween.Hash("alpha", 0, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
			    		}
					}
		}
		
		void forlvlbtnactive()
		{
		lvlselectactive = true;
		CancelInvoke("forlvlbtnactive");
		}
	
		/// <summary>
		/// Clears the flag at once and fades the whole level-page root. Its buttons are not
		/// deactivated, so clicks on them are ignored only because of the flag.
		/// </summary>
		void lvlselectionout()
		{
		lvlselectactive = false;
		iTween.FadeTo(lvlselection.gameObject,	iTween.Hash("alpha", 0, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
		}
		
		/// <summary>
		/// Shows car carcount: enables the backdrop, slides in the controls, moves that car to
		/// ugcarmainposs and sets the arrow alphas for its place in the range. Car 1 arrives with a
		/// slower 0.8 s easeOutExpo tween and a dimmed left arrow, while other cars reuse nextcar's
		/// timing. ugactive follows at 1.5 s.
		/// </summary>
		void upgradein()
		{
				CarNameTxt.text = carnames[carcount-1];
		CarNameTxt.gameObject.SetActive (true);
		
		lvlselectactive = false;
		
		ugbg.SetActive(true);
		ugbox.SetActive(true);
		
		iTween.FadeTo(GameObject.Find("BG").gameObject,	iTween.Hash("alpha", 0, "time", .8f, "delay",  0f,"easetype", "easeInOutBounce"));
	iTween.ScaleFrom(ugbox.gameObject,	iTween.Hash("y", 0.1f , "time", .8f, "delay", 0.3f,"easetype", "easeOutExpo"));
	
	
	iTween.MoveFrom(ugtitle.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.6f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(ugscorebox.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.6f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(ugstorebtn.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.8f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(ugbuybtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(ugbakbtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(ugmorebtn.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(ugblkstriptop.gameObject,	iTween.Hash("y", 1.1f, "time", .8f, "delay",  0.4f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlAchivment.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(lvlLeaderboard.gameObject,	iTween.Hash("y", -0.1f, "time", .8f, "delay",  1.7f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(ugcardetails.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.8f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(ugtitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.6f,"easetype", "easeOutExpo"));
		iTween.FadeTo(ugscorebox.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.6f,"easetype", "easeOutExpo"));
		iTween.FadeTo(scoredisplay.gameObject,	iTween.Hash("alpha", 1f, "time", .5f, "delay",  1.2f,"easetype", "easeInOutBounce"));
		
		
	iTween.FadeTo(ugstorebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.8f,"easetype", "easeOutExpo"));
	iTween.FadeTo(ugbuybtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.9f,"easetype", "easeOutExpo"));
	iTween.FadeTo(ugbakbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(ugmorebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlmorebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(ugblkstriptop.gameObject,	iTween.Hash("alpha", 0.4f, "time", .5f, "delay",  0.4f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlAchivment.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
	iTween.FadeTo(lvlLeaderboard.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  1.7f,"easetype", "easeOutExpo"));
	
	if(carcount==1)
	{
	iTween.FadeTo(ugleftarow.gameObject,	iTween.Hash("alpha", 0.2f, "time", .8f, "delay",  0.8f,"easetype", "easeInOutBounce"));
		
		iTween.MoveTo(ugallcars[carcount-1].gameObject,	iTween.Hash("x",ugcarmainposs.transform.position.x ,"y" , ugcarmainposs.transform.position.y ,"z" ,ugcarmainposs.transform.position.z  ,
		"time", 0.8f, "delay",0.6f,"easetype", "easeOutExpo"));
	iTween.RotateTo(ugallcars[carcount-1].gameObject, iTween.Hash("y", allcarmainrotation.y, "time", 0.8,  "delay",  0.6,"easetype", "easeOutExpo"));
	
	}
	else
	{
	iTween.MoveTo(ugallcars[carcount-1].gameObject,	iTween.Hash("x",ugcarmainposs.transform.position.x ,"y" , ugcarmainposs.transform.position.y ,"z" ,ugcarmainposs.transform.position.z  ,
		"time", 0.7f, "delay",0.1f,"easetype", "easeInOutQuad"));
	iTween.RotateTo(ugallcars[carcount-1].gameObject, iTween.Hash("y", allcarmainrotation.y, "time", 0.7,  "delay",  0.2,"easetype", "easeInOutQuad"));
		iTween.FadeTo(ugleftarow.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.8f,"easetype", "easeInOutBounce"));
	}
	
	// Car 8 has no car to its right, so the right arrow is dimmed, as nextcar leaves it on
	// reaching car 8.
	if(carcount == 8)
					{
					iTween.FadeTo(ugrightbtn.gameObject,	iTween.Hash("alpha", 0.2f, "time", .8f, "delay",  0.8f,"easetype", "easeInOutBounce"));
					}
					else
					{
							iTween.FadeTo(ugrightbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .8f, "delay",  0.8f,"easetype", "easeInOutBounce"));
					}
		
	Invoke("forugbtnactive",1.5f);
		}
		
		void forugbtnactive()
		{
		
					ugactive = true;
							CancelInvoke("forugbtnactive");
		}
		
		/// <summary>
		/// Turns the page off at once (flag, backdrop, name text), brings BG back to 0.4 and parks
		/// the current car at ugcarleftposs, the spot from which upgradein later moves it.
		/// </summary>
		void upgradeout()
		{
		CarNameTxt.gameObject.SetActive (false);
			ugactive = false;
			ugbg.SetActive(false);
		ugbox.SetActive(false);
		iTween.FadeTo(GameObject.Find("BG").gameObject,	iTween.Hash("alpha", 0.4f, "time", .3f, "delay",  0f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(upgrade.gameObject,	iTween.Hash("alpha", 0, "time", .8f, "delay",  0f,"easetype", "easeOutExpo"));
		iTween.FadeTo(scoredisplay.gameObject,	iTween.Hash("alpha", 0f, "time", .5f, "delay",  0f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(ugallcars[carcount-1].gameObject,	iTween.Hash("x",ugcarleftposs.transform.position.x,"y" , ugcarleftposs.transform.position.y,"z" , ugcarleftposs.transform.position.z ,"time", 0.7f, "delay",0f,"easetype", "easeInQuad"));
		}
		
		void ugcarsin()
		{
		}
	
  
		/// <summary>
		/// Raises BG to z 0.9 so it draws above GUITextures with lower z, and fades the level
		/// page's own buttons to 0, which also switches off achievements and the leaderboard in
		/// clickcontrol. The settings buttons start answering at 0.8 s.
		/// </summary>
		void settingsin()
		{
		
		lvlselectactive=false;
		
	iTween.MoveTo(GameObject.Find("BG").gameObject,	iTween.Hash("z", .9f, "time", .02f, "delay",  0.2f,"easetype", "easeOutExpo"));
	iTween.ScaleFrom(setboard.gameObject,	iTween.Hash("y",-1 , "time", .8f, "delay", .1f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(settitle.gameObject,	iTween.Hash("y", 1.3f, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	iTween.ScaleFrom(setsoundbtn.gameObject,	iTween.Hash("y", -0.1, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	iTween.ScaleFrom(setmorebtn.gameObject,	iTween.Hash("y", -0.1, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	iTween.ScaleFrom(setaboutbtn.gameObject,	iTween.Hash("y", -0.1, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(settitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(setboard.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.1f,"easetype", "easeOutExpo"));
	iTween.FadeTo(setsoundbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(setmorebtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeOutExpo"));
	iTween.FadeTo(setaboutbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(setbakbtn.gameObject,	iTween.Hash("alpha", 0.5f, "time", .7f, "delay",  0.4f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvlbackbtn.gameObject,	iTween.Hash("alpha", 0, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvlmorebtn.gameObject,	iTween.Hash("alpha", 0, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvloptionbtn.gameObject,	iTween.Hash("alpha", 0, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvlAchivment.gameObject,	iTween.Hash("alpha", 0, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvlLeaderboard.gameObject,	iTween.Hash("alpha", 0, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
		
	Invoke("forsetactive", 0.8f);
			}
		
			void forsetactive()
			{
				settingsactive=true;
				CancelInvoke("forsetactive");
			}

		/// <summary>
		/// Restores level-page input at once, since those buttons were only faded, and brings their
		/// alpha back to 0.5; BG returns to z -1.3 after 0.3 s.
		/// </summary>
		void settingsout()
		{
		lvlselectactive=true;
		settingsactive=false;
		
	
		iTween.MoveTo(GameObject.Find("BG").gameObject,	iTween.Hash("z", -1.3f, "time", .02f, "delay",  0.3f,"easetype", "linear"));
		iTween.FadeTo(settings.gameObject,	iTween.Hash("alpha", 0, "time", .6f, "delay",  0f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(lvlbackbtn.gameObject,	iTween.Hash("alpha", 0.5, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(lvlmorebtn.gameObject,	iTween.Hash("alpha", 0.5, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(lvlAchivment.gameObject,	iTween.Hash("alpha", 0.5, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(lvlLeaderboard.gameObject,	iTween.Hash("alpha", 0.5, "time", .7f, "delay",  0.1f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(lvloptionbtn.gameObject,	iTween.Hash("alpha", 0.5, "time", .6f, "delay",  0.2f,"easetype", "easeInOutBounce"));
			}
		
		/// <summary>
		/// Hands input from settings to about immediately and dims the settings panel to 0.1 behind
		/// the about panel.
		/// </summary>
		void aboutin()
		{
		settingsactive=false;
		aboutactive = true;
		iTween.FadeTo(settings.gameObject,	iTween.Hash("alpha", 0.1, "time", .6f, "delay",  0f,"easetype", "easeInOutBounce"));
		
		iTween.ScaleFrom(abouttimuz.gameObject,	iTween.Hash("y", -0.5 , "time", .8f, "delay", .2f,"easetype", "easeOutExpo"));
	
	iTween.MoveFrom(abouttitle.gameObject,	iTween.Hash("y", 1.3f, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(aboutwww.gameObject,	iTween.Hash("y", -0.08f, "time", .8f, "delay",  .5f,"easetype", "easeOutExpo"));
	iTween.MoveFrom(aboutclose.gameObject,	iTween.Hash("y", 1.3f, "time", .8f, "delay",  .7f,"easetype", "easeOutExpo"));
	
	iTween.FadeTo(abouttimuz.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.2f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(abouttitle.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(aboutwww.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.5f,"easetype", "easeInOutBounce"));
	iTween.FadeTo(aboutclose.gameObject,	iTween.Hash("alpha", 0.5f, "time", .5f, "delay",  0.7f,"easetype", "easeInOutBounce"));
					}
		
		/// <summary>
		/// Returns input to settings at once, fades the about root to 0, and brings the settings
		/// panel back to 0.5 after 0.5 s.
		/// </summary>
		void aboutout()
		{
		settingsactive=true;
		aboutactive = false;
		iTween.FadeTo(settings.gameObject,	iTween.Hash("alpha", 0.5, "time", .6f, "delay",  0.5f,"easetype", "easeInOutBounce"));
		iTween.FadeTo(about.gameObject,	iTween.Hash("alpha", 0, "time", .6f, "delay",  0f,"easetype", "easeInOutBounce"));
		}
		
		
		
		
		/// <summary>
		/// Each GUITexture tagged "bg" gets a centred full-screen inset. Every other one keeps its
		/// authored aspect and is scaled by Screen.width/1280 around its anchor. For example, a
		/// 256x128 inset on a 1920-wide screen gives ydashval 5 and zval 10, and so a 384x192 inset
		/// at (-192, -96).
		/// </summary>
		void resolutionIndependent()
		{
		
		foreach (GUITexture ob in allscreens)
					{
						if(ob.gameObject.tag != "bg")
						{
						// The 480 passed as minscreen cancels out: ydashval works out to
						// 1280/width and zval to 1280/height. An authored width of 0 gives NaN for
						// the height, and an authored height of 0 gives a height of 0.
						buttoncalculations(ob.pixelInset.width ,ob.pixelInset.height ,1280,480);
			 			ob.pixelInset =new Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,(Screen.width/ydashval),(Screen.width/zval));
			 			}
			 			
			 			
			 		 	else  
			 			{
			 				ob.pixelInset =new Rect(-(Screen.width)/2,-(Screen.height)/2,(Screen.width),(Screen.height));
			 			}
					}
		}
		
		

void xfun(float buttonwidth, float buttonheight)
{
xval = buttonwidth/buttonheight;
}

void xdashfun(float buttonwidth, float pageres, float minscreen)
{
xdashval = buttonwidth * minscreen/pageres ;
}

/// <summary>
/// The xdashval parameter hides the field of the same name; buttoncalculations passes the field
/// itself.
/// </summary>
void ydashfun(float minscreen, float xdashval)
{
ydashval = minscreen/xdashval;
}

void zfun()
{
zval = xval *ydashval;
}

 /// <summary>
 /// Calls the four helpers in an order they depend on: ydashfun needs xdashval from xdashfun, and
 /// zfun needs both xval and ydashval.
 /// </summary>
 void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
{			
xfun(buttonwidth, buttonheight);
xdashfun(buttonwidth, pageres, minscreen);
ydashfun(minscreen, xdashval);
zfun();
} 
}
