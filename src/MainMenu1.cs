/*
 * Drives a game's front end as a single immediate-mode GUI component. The static State picks what
 * OnGUI draws: 1 is the main menu with its exit dialog, store overlay and audio toggles, 2 is a
 * character and ring preview carousel, 3 is three help pages, and 4 is six pages of level tiles.
 * Start loads saved progress and diamond counters and asks the ad SDK to cache its content. Update
 * runs each frame before OnGUI, turning those values into unlock flags, a diamond balance and a
 * label size, and it handles Escape. OnGUI reads the derived values and reacts to clicks, and an
 * unlocked level tile sets LoadLevel.Level and loads a scene.
 */
using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Expects an AudioSource on the same GameObject, reached through the audio shortcut property.
/// Update writes its volume every frame, and most button handlers call Play on it, so one source
/// gives both the click sound and its volume control. Displayz, DisplayName and DisplayInfo must be
/// assigned to objects with renderers, because State 2 swaps their materials on every pass and the
/// other states switch Displayz on and off.
/// </summary>
public class MainMenu1 : MonoBehaviour
{
    /// <summary>
    /// Text colour for LabelStyle. It is copied into the style once in Start, so changing Col later
    /// in the Inspector has no effect until the object starts again.
    /// </summary>
    public Color Col = Color.grey;
    /// <summary>
    /// Created in Start and then given its font and size again in every Update, so Update relies on
    /// Start having run first. It styles only the diamond counters drawn in State 2 and on the
    /// level pages.
    /// </summary>
    private GUIStyle LabelStyle;
    /// <summary>
    /// Percent of screen width used as the label font size. Update overwrites it with 5 on every
    /// frame, so a value typed into the Inspector is replaced before OnGUI ever uses it.
    /// </summary>
    public int FS;
    /// <summary>
    /// Ring carousel index in State 2: 2 shows the ice ring materials, 3 the rubber ring, and 1 or
    /// any other value the normal ring. Because it is static, the last ring viewed is shown again
    /// when this menu is created anew.
    /// </summary>
    public static int RingTypes = 1;
    /// <summary>
    /// Current screen: 1 main menu, 2 character and ring preview, 3 help, 4 level select. It is
    /// static, so the value left by the last visit carries into the next instance of this menu. A
    /// value outside 1–4 draws nothing at all, and the only way back is Escape, which sets it to 1.
    /// </summary>
    public static int State = 1;
    /// <summary>
    /// Character carousel index from 1 to 7, wrapping from 7 to 1 and from 1 to 7. Entries 2–6
    /// unlock when unlocklevel passes 10, 20, 30, 40 and 50. Entry 7 depends only on DiscoBought,
    /// and entry 1 is never locked.
    /// </summary>
    public static int NinSelect = 1;
    /// <summary>
    /// Level-select page from 1 to 6, where page p holds levels 10p−9 to 10p; for example, page 3
    /// holds 21–30. Unlike State it is an instance field, so it starts again from its serialized
    /// value whenever this component is created.
    /// </summary>
    public int Screenn = 1;
    /// <summary>
    /// Saved progress, read from the "Levels" key once in Start; a missing key reads as 0. Level n
    /// (for n of 2 or more) is playable once unlocklevel is at least n. The same value also adds
    /// one diamond per unit to RemainingDiamonds.
    /// </summary>
    public static int unlocklevel;
    /// <summary>
    /// Help page from 1 to 3, cycled with wrap-around by the State 3 arrows. It is not reset when
    /// the player leaves help, so coming back during the same component lifetime resumes on the
    /// last page viewed.
    /// </summary>
    private int HelpMenuSC = 1;
    /// <summary>
    /// Diamonds spent. Start loads it from "UsedDiamonds", and a ring purchase in OnGUI raises it
    /// by 30 or 40. The new total reaches RemainingDiamonds only when the next Update recomputes
    /// the balance.
    /// </summary>
    public static int UsedDiamonds;
    /// <summary>
    /// Loaded from "BoughtDiamonds" in Start and only read here, as one of the additive terms of
    /// RemainingDiamonds.
    /// </summary>
    public static int BoughtDiamonds;
    /// <summary>
    /// Ownership flags for the rubber ring and, on the next line, the ice ring. Update sets them
    /// from the saved ring keys and OnGUI sets them on purchase. Nothing in this class sets them
    /// back to false, so once true they stay true for the rest of the process.
    /// </summary>
    public static bool BoughtDiamondsRubber;
    public static bool BoughtDiamondsIce;
    /// <summary>
    /// Raw copies of the "RingIce" and "RingRubber" keys, re-read on every frame. Only the value 1
    /// marks a ring as owned; any other value, including the 0 that a missing key returns, leaves
    /// the matching flag as it was.
    /// </summary>
    private int IceRingTaken;
    private int RubberRingTaken;
    /// <summary>
    /// Derived diamond balance, shown in the counters and compared against ring prices. Update
    /// rebuilds it from scratch on every frame, so a value written anywhere else lasts at most
    /// until the next Update.
    /// </summary>
    public int RemainingDiamonds;
    public int RingSelection;
    public int RingBought;
    public int RB;
    /// <summary>
    /// Whether the sound and music buttons are expanded on the main menu. The settings button in
    /// the bottom-left corner flips it.
    /// </summary>
    public bool Aawaz;
    /// <summary>
    /// True while the exit dialog is open. While it is set, the main-menu buttons are not drawn,
    /// the yes and no buttons are, and the next Escape release closes the dialog.
    /// </summary>
    public bool Exiting;
    /// <summary>
    /// True while the store overlay is open. Like Exiting, it hides the main-menu buttons. Escape
    /// on the main menu sets Exiting without clearing Store, so both overlays can then draw
    /// together.
    /// </summary>
    public bool Store;
    /// <summary>
    /// Gates the seventh character. This class only reads it, so it keeps the static default of
    /// false unless it is assigned from outside.
    /// </summary>
    public static bool DiscoBought;
    /// <summary>
    /// Scene objects whose renderer materials are swapped to preview the current character or ring.
    /// Only Displayz is shown and hidden with SetActive: it is switched on on every State 2 pass
    /// and off in States 1, 3 and 4. DisplayName and DisplayInfo only ever have their materials
    /// changed.
    /// </summary>
    public GameObject Displayz;
    public GameObject DisplayName;
    public GameObject DisplayInfo;
    /// <summary>
    /// Preview materials assigned in the Inspector. Each carousel entry uses one material for the
    /// model, one for the name and one for the info panel. The L variants are the locked look of a
    /// character. Every unlocked character and every owned ring shows InfoNinja in the info slot,
    /// and the entry's own info material appears only while it is locked.
    /// </summary>
    public Material IceRingInfo;
    public Material RubberRingInfo;
    public Material NormalRingName;
    public Material RubberRingName;
    public Material IceRingName;
    public Material NormalRing;
    public Material RubberRing;
    public Material IceRing;
    public Material NameNinja;
    public Material NameRobot;
    public Material NameZomie;
    public Material InfoNinja;
    public Material InfoRobot;
    public Material InfoZomie;
    public Material NameDisco;
    public Material InfoDisco;
    public Material NameKanoichi;
    public Material InfoKanoichi;
    public Material NameMonkey;
    public Material InfoMonkey;
    public Material NameMummy;
    public Material InfoMummy;
    public Material DisplayNinja;
    public Material DisplayZombie;
    public Material DisplayRobot;
    public Material DisplayZombieL;
    public Material DisplayRobotL;
    public Material DisplayMummy;
    public Material DisplayMummyL;
    public Material DisplayKanoichi;
    public Material DisplayKanoichiL;
    public Material DisplayMonkey;
    public Material DisplayMonkeyL;
    public Material DisplayDisco;
    public Material DisplayDiscoL;
    /// <summary>
    /// Buy button texture, drawn under a ring the player does not own, and only when the balance
    /// covers that ring's price.
    /// </summary>
    public Texture QWE;
    /// <summary>
    /// Which carousel State 2 shows: 1 for characters, 2 for rings. The top-right button swaps
    /// between them. It is an instance field and keeps its value after the player leaves State 2.
    /// </summary>
    public int NinjaSelectWin = 1;
    public Texture MoreGames;
    public Texture HelpBack1;
    public Texture HelpBack2;
    public Texture HelpBack3;
    public Texture NinSelectQ;
    public Texture RingSelectQ;
    public Texture DiamondTex;
    /// <summary>
    /// Screen and button textures assigned in the Inspector. Every button in this class is drawn
    /// with GUIStyle.none, so a button is just its texture with no background, and its clickable
    /// area is the whole Rect it is given.
    /// </summary>
    public Texture MainMenuBack;
    public Texture SelectionMenu1;
    public Texture SelectionMenu2;
    public Texture SelectionMenu3;
    public Texture SelectionMenu4;
    public Texture SelectionMenu5;
    public Texture SelectionMenu6;
    public Texture Back1;
    public Texture BackMain;
    public Texture yes;
    public Texture AawazSettings;
    public Texture no;
    public Texture Exitt;
    public Texture ButtPlay;
    public Texture ButtOptions;
    public Texture ButtHelp;
    public Texture StoreButt;
    public Texture ExitButt;
    public Texture Back;
    public Texture StoreBack;
    public Texture RemoveAdds;
    public Texture BuyDimonds1;
    public Texture BuyDimonds2;
    public Texture BuyDimonds3;
    public Texture Price1;
    public Texture Price2;
    public Texture Price3;
    public Texture StoreBann;
    public Texture FB;
    public Texture Google;
    public Texture Twitter;
    public Texture MusicOn;
    public Texture MusicOff;
    public Texture SoundOn;
    public Texture SoundOff;
    /// <summary>
    /// Volume levels kept as statics. Update copies hSliderValueS into this object's AudioSource on
    /// every frame. hSliderValueM is only written here (0 while music is off, 1 when it is switched
    /// back on) and is not applied to any source in this class. The 0.4 default for sound becomes 1
    /// once sound has been turned off and on again.
    /// </summary>
    public static float hSliderValueM = 1f;
    public static float hSliderValueS = 0.4f;
    /// <summary>
    /// States of the two audio toggles. Both start true and, being static, keep their values across
    /// scene loads.
    /// </summary>
    public static bool Sound = true;
    public static bool Musc = true;
    public Texture BackButt;
    /// <summary>
    /// Arrow textures. The B variants serve the carousels and help pages, and the plain ones serve
    /// the level pages. The o variants appear on the first and last level pages, where that arrow
    /// does not change the page.
    /// </summary>
    public Texture NextScreen;
    public Texture NextScreenB;
    public Texture NextScreeno;
    public Texture PreviousScreen;
    public Texture PreviousScreenB;
    public Texture PreviousScreeno;
    /// <summary>
    /// Locked-tile textures, one per level page rather than per level: page p draws LevelPf for
    /// every level on it that is still locked.
    /// </summary>
    public Texture Level1f;
    public Texture Level2f;
    public Texture Level3f;
    public Texture Level4f;
    public Texture Level5f;
    public Texture Level6f;
    /// <summary>
    /// Unlocked-tile textures, one per level. Level1t is always drawn, because level 1 has no lock
    /// flag.
    /// </summary>
    public Texture Level1t;
    public Texture Level2t;
    public Texture Level3t;
    public Texture Level4t;
    public Texture Level5t;
    public Texture Level6t;
    public Texture Level7t;
    public Texture Level8t;
    public Texture Level9t;
    public Texture Level10t;
    public Texture Level11t;
    public Texture Level12t;
    public Texture Level13t;
    public Texture Level14t;
    public Texture Level15t;
    public Texture Level16t;
    public Texture Level17t;
    public Texture Level18t;
    public Texture Level19t;
    public Texture Level20t;
    public Texture Level21t;
    public Texture Level22t;
    public Texture Level23t;
    public Texture Level24t;
    public Texture Level25t;
    public Texture Level26t;
    public Texture Level27t;
    public Texture Level28t;
    public Texture Level29t;
    public Texture Level30t;
    public Texture Level31t;
    public Texture Level32t;
    public Texture Level33t;
    public Texture Level34t;
    public Texture Level35t;
    public Texture Level36t;
    public Texture Level37t;
    public Texture Level38t;
    public Texture Level39t;
    public Texture Level40t;
    public Texture Level41t;
    public Texture Level42t;
    public Texture Level43t;
    public Texture Level44t;
    public Texture Level45t;
    public Texture Level46t;
    public Texture Level47t;
    public Texture Level48t;
    public Texture Level49t;
    public Texture Level50t;
    public Texture Level51t;
    public Texture Level52t;
    public Texture Level53t;
    public Texture Level54t;
    public Texture Level55t;
    public Texture Level56t;
    public Texture Level57t;
    public Texture Level58t;
    public Texture Level59t;
    public Texture Level60t;
    /// <summary>
    /// Unlock flags for levels 2–60, set in Update from unlocklevel. They are only ever set to
    /// true, so if unlocklevel becomes lower during the same component lifetime, no level is locked
    /// again.
    /// </summary>
    public bool Level2;
    public bool Level3;
    public bool Level4;
    public bool Level5;
    public bool Level6;
    public bool Level7;
    public bool Level8;
    public bool Level9;
    public bool Level10;
    public bool Level11;
    public bool Level12;
    public bool Level13;
    public bool Level14;
    public bool Level15;
    public bool Level16;
    public bool Level17;
    public bool Level18;
    public bool Level19;
    public bool Level20;
    public bool Level21;
    public bool Level22;
    public bool Level23;
    public bool Level24;
    public bool Level25;
    public bool Level26;
    public bool Level27;
    public bool Level28;
    public bool Level29;
    public bool Level30;
    public bool Level31;
    public bool Level32;
    public bool Level33;
    public bool Level34;
    public bool Level35;
    public bool Level36;
    public bool Level37;
    public bool Level38;
    public bool Level39;
    public bool Level40;
    public bool Level41;
    public bool Level42;
    public bool Level43;
    public bool Level44;
    public bool Level45;
    public bool Level46;
    public bool Level47;
    public bool Level48;
    public bool Level49;
    public bool Level50;
    public bool Level51;
    public bool Level52;
    public bool Level53;
    public bool Level54;
    public bool Level55;
    public bool Level56;
    public bool Level57;
    public bool Level58;
    public bool Level59;
    public bool Level60;
    /// <summary>
    /// Font loaded once in Start and assigned to LabelStyle in every Update. If Resources.Load
    /// finds no such font it returns null, and the style then uses the default font of the current
    /// skin.
    /// </summary>
    private Font LabelFont;

    /// <summary>
    /// Runs once, before the first Update. It reads the three saved counters only here, so values
    /// saved later by other scenes are seen only when this component starts again. It initialises
    /// the ad SDK before asking it to cache an interstitial and a more-apps page for the default
    /// location; the Escape and Exit paths later try to show that cached page.
    /// </summary>
    private void Start()
    {
        // LabelStyle has to exist before Update runs, because Update writes its font and size on
        // every frame.
        LabelStyle = new GUIStyle();
        LabelStyle.normal.textColor = Col;
        // Missing keys read as 0. A new player therefore starts with unlocklevel 0, which leaves
        // only level 1 open, and with a balance of 0 + 0 − 0 + 10 = 10 diamonds from the formula
        // in Update.
        unlocklevel = PlayerPrefs.GetInt("Levels");
        UsedDiamonds = PlayerPrefs.GetInt("UsedDiamonds");
        BoughtDiamonds = PlayerPrefs.GetInt("BoughtDiamonds");
        LabelFont = Resources.Load<Font>("CFSamuraiBob");
        // init comes before the cache calls. The two requests preload content so that a later
        // hasMoreApps check can succeed; until the SDK has finished caching, that check returns
        // false and the callers simply request the cache again.
        CBExternal.init();
        CBExternal.cacheInterstitial(CBLocation.Default);
        CBExternal.cacheMoreApps(CBLocation.Default);
    }

    /// <summary>
    /// Runs every frame before OnGUI and rebuilds everything OnGUI reads: the ring ownership flags,
    /// the diamond balance, the label size, the click volume and the level unlock flags. It also
    /// keeps the device awake and handles Escape. The two ring keys are read from PlayerPrefs on
    /// every frame, not just once.
    /// </summary>
    private void Update()
    {
        // Forcing FS to 5 here keeps the label at 5% of the screen width, whatever the Inspector
        // holds.
        FS = 5;
        IceRingTaken = PlayerPrefs.GetInt("RingIce");
        RubberRingTaken = PlayerPrefs.GetInt("RingRubber");
        LabelStyle.font = LabelFont;
        // These checks only ever turn the flags on. A ring bought earlier and saved under its key
        // shows as owned as soon as this menu runs.
        if (IceRingTaken == 1)
        {
            BoughtDiamondsIce = true;
        }
        if (RubberRingTaken == 1)
        {
            BoughtDiamondsRubber = true;
        }
        // Balance = progress + bought − spent + a starting 10. Example: unlocklevel 25,
        // BoughtDiamonds 5 and UsedDiamonds 0 give 40. Buying the ice ring adds 30 to
        // UsedDiamonds, and the next frame shows 10. The value is not clamped, so saved counters
        // that outweigh the other terms can make it negative.
        RemainingDiamonds = unlocklevel + BoughtDiamonds - UsedDiamonds + 10;
        // The size scales with screen width, not height. Example: a 1280-pixel-wide screen gives
        // 1280 × 5 × 0.01 = 64, and a 720-pixel-wide one gives 36.
        LabelStyle.fontSize = Mathf.RoundToInt(Screen.width * FS * 0.01f);
        // Clicks play at the current sound level. When the player turns sound off, OnGUI holds
        // hSliderValueS at 0, which mutes clicks from the next frame on.
        audio.volume = hSliderValueS;
        // Each flag n turns on once unlocklevel reaches n, and all the checks run on every frame.
        // Example: unlocklevel 12 turns on Level2–Level12 and leaves Level13–Level60 false. With
        // unlocklevel 0 or 1 every flag stays false and only level 1 can be started.
        if (unlocklevel >= 2)
        {
            Level2 = true;
        }
        if (unlocklevel >= 3)
        {
            Level3 = true;
        }
        if (unlocklevel >= 4)
        {
            Level4 = true;
        }
        if (unlocklevel >= 5)
        {
            Level5 = true;
        }
        if (unlocklevel >= 6)
        {
            Level6 = true;
        }
        if (unlocklevel >= 7)
        {
            Level7 = true;
        }
        if (unlocklevel >= 8)
        {
            Level8 = true;
        }
        if (unlocklevel >= 9)
        {
            Level9 = true;
        }
        if (unlocklevel >= 10)
        {
            Level10 = true;
        }
        if (unlocklevel >= 11)
        {
            Level11 = true;
        }
        if (unlocklevel >= 12)
        {
            Level12 = true;
        }
        if (unlocklevel >= 13)
        {
            Level13 = true;
        }
        if (unlocklevel >= 14)
        {
            Level14 = true;
        }
        if (unlocklevel >= 15)
        {
            Level15 = true;
        }
        if (unlocklevel >= 16)
        {
            Level16 = true;
        }
        if (unlocklevel >= 17)
        {
            Level17 = true;
        }
        if (unlocklevel >= 18)
        {
            Level18 = true;
        }
        if (unlocklevel >= 19)
        {
            Level19 = true;
        }
        // Level20 is the last tile of page 2. A page shows any playable tile only once the flag
        // for its first level (10p−9) is on.
        if (unlocklevel >= 20)
        {
            Level20 = true;
        }
        if (unlocklevel >= 21)
        {
            Level21 = true;
        }
        if (unlocklevel >= 22)
        {
            Level22 = true;
        }
        if (unlocklevel >= 23)
        {
            Level23 = true;
        }
        if (unlocklevel >= 24)
        {
            Level24 = true;
        }
        if (unlocklevel >= 25)
        {
            Level25 = true;
        }
        if (unlocklevel >= 26)
        {
            Level26 = true;
        }
        if (unlocklevel >= 27)
        {
            Level27 = true;
        }
        if (unlocklevel >= 28)
        {
            Level28 = true;
        }
        if (unlocklevel >= 29)
        {
            Level29 = true;
        }
        if (unlocklevel >= 30)
        {
            Level30 = true;
        }
        if (unlocklevel >= 31)
        {
            // The grid uses at-least checks, while the character carousel uses strictly-greater
            // checks against 10, 20, 30, 40 and 50. The two line up: at unlocklevel 31, Level31
            // opens here and the fourth character unlocks in OnGUI in the same frame.
            Level31 = true;
        }
        if (unlocklevel >= 32)
        {
            Level32 = true;
        }
        if (unlocklevel >= 33)
        {
            Level33 = true;
        }
        if (unlocklevel >= 34)
        {
            Level34 = true;
        }
        if (unlocklevel >= 35)
        {
            Level35 = true;
        }
        if (unlocklevel >= 36)
        {
            Level36 = true;
        }
        if (unlocklevel >= 37)
        {
            Level37 = true;
        }
        if (unlocklevel >= 38)
        {
            Level38 = true;
        }
        if (unlocklevel >= 39)
        {
            Level39 = true;
        }
        if (unlocklevel >= 40)
        {
            Level40 = true;
        }
        if (unlocklevel >= 41)
        {
            Level41 = true;
        }
        if (unlocklevel >= 42)
        {
            Level42 = true;
        }
        if (unlocklevel >= 43)
        {
            Level43 = true;
        }
        if (unlocklevel >= 44)
        {
            Level44 = true;
        }
        if (unlocklevel >= 45)
        {
            Level45 = true;
        }
        if (unlocklevel >= 46)
        {
            Level46 = true;
        }
        if (unlocklevel >= 47)
        {
            Level47 = true;
        }
        if (unlocklevel >= 48)
        {
            Level48 = true;
        }
        if (unlocklevel >= 49)
        {
            Level49 = true;
        }
        if (unlocklevel >= 50)
        {
            Level50 = true;
        }
        if (unlocklevel >= 51)
        {
            Level51 = true;
        }
        if (unlocklevel >= 52)
        {
            Level52 = true;
        }
        if (unlocklevel >= 53)
        {
            Level53 = true;
        }
        if (unlocklevel >= 54)
        {
            Level54 = true;
        }
        if (unlocklevel >= 55)
        {
            Level55 = true;
        }
        if (unlocklevel >= 56)
        {
            Level56 = true;
        }
        if (unlocklevel >= 57)
        {
            Level57 = true;
        }
        if (unlocklevel >= 58)
        {
            Level58 = true;
        }
        if (unlocklevel >= 59)
        {
            Level59 = true;
        }
        // Values above 60 change nothing further: at 60 all sixty tiles are open.
        if (unlocklevel >= 60)
        {
            Level60 = true;
        }
        // The device screen stays on while this menu is running.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The exit dialog is opened and closed on key-up. The two are if and else, so the release
        // that opens the dialog can't also close it in the same frame, and the next release
        // closes it.
        if (Exiting)
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                Exiting = false;
            }
        }
        else if (!Exiting && Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape on the main menu opens the exit dialog and also tries the more-apps page. If
            // that page is already cached it is shown; otherwise a new cache request is made and
            // nothing appears this time. Escape on any other screen goes straight back to the main
            // menu without the click sound.
            if (State == 1)
            {
                if (CBExternal.hasMoreApps(CBLocation.Default))
                {
                    CBExternal.showMoreApps(CBLocation.Default);
                }
                else
                {
                    CBExternal.cacheMoreApps(CBLocation.Default);
                }
                Exiting = true;
            }
            else
            {
                if (State != 1)
                {
                    State = 1;
                }
            }
        }
    }

    /// <summary>
    /// Draws the screen chosen by State. Unity calls OnGUI several times per frame, once per GUI
    /// event, so every texture and button is issued again on each call. GUI.Button returns true
    /// only in the call that handles the mouse release, and it consumes that event. The state
    /// blocks are separate ifs, so after a click changes State the new screen's block also runs in
    /// that call, but its buttons cannot fire because the event is already used.
    /// </summary>
    private void OnGUI()
    {
        if (State == 1)
        {
            // Hides the 3D preview so it does not show through the 2D menu; State 2 switches it
            // back on.
            Displayz.gameObject.SetActive(false);
            // The background is drawn first because IMGUI draws in call order, so everything drawn
            // after it lands on top.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), MainMenuBack);


            if (Exiting)
            {
                // The dialog's origin uses integer division. Example at 1280×720: x = 1280/7 = 182
                // and y = 720/7 = 102, with a size of 960×540. The yes and no buttons take their
                // size from the screen height (a fifth wide, a ninth tall), so they keep their
                // shape across aspect ratios.
                GUI.DrawTexture(new Rect(Screen.width / 7, Screen.height / 7, Screen.width * 3 / 4, Screen.height * 3 / 4), Exitt);
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.height / 5, Screen.height / 9), yes, GUIStyle.none))
                {
                    // Quits the player on a device; Application.Quit has no effect in the editor.
                    Application.Quit();
                }
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.6f, Screen.height / 5, Screen.height / 9), no, GUIStyle.none))
                {
                    Exiting = false;
                }
            }
            if (Store)
            {
                // The store panel covers the right part of the screen. Its y of −3.8% and height
                // of 107.8% make it run past both the top and bottom edges, so no gap shows at
                // either end.
                GUI.DrawTexture(new Rect(Screen.width * 0.565f, Screen.height * -0.038f, Screen.width * 0.468f, Screen.height * 1.078f), StoreBack);
                GUI.DrawTexture(new Rect(Screen.width * 0.63f, Screen.height * 0.01f, Screen.width * 0.35f, Screen.height * 0.25f), StoreBann);
                // Back plays the click first and then clears Store, which brings the main-menu
                // buttons back on the next pass.
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    Store = false;
                }
                // Each product row pairs a price badge at 90% of the width with a wide button
                // whose top sits 1% of the height above the badge. The rows step down by 16% of
                // the height: 0.28, 0.44, 0.60 and 0.76.
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.29f, Screen.height * 0.1f, Screen.height * 0.1f), Price1);
                if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.28f, Screen.width * 0.28f, Screen.height * 0.16f), RemoveAdds, GUIStyle.none))
                {
                }
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.45f, Screen.height * 0.1f, Screen.height * 0.1f), Price1);
                if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.44f, Screen.width * 0.28f, Screen.height * 0.16f), BuyDimonds1, GUIStyle.none))
                {
                }
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.61f, Screen.height * 0.1f, Screen.height * 0.1f), Price2);
                if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.16f), BuyDimonds2, GUIStyle.none))
                {
                }
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.77f, Screen.height * 0.1f, Screen.height * 0.1f), Price3);
                if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.76f, Screen.width * 0.28f, Screen.height * 0.16f), BuyDimonds3, GUIStyle.none))
                {
                }
            }
            // The main buttons are drawn only when neither overlay is open, so a click aimed at
            // the dialog or the store cannot reach a button underneath.
            if (!Exiting && !Store)
            {
                // Uses the same show-or-cache step as Escape. The more-apps page appears only if
                // the SDK already holds it; otherwise this click only requests it, and a later
                // click can show it.
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.05f, Screen.width * 0.18f, Screen.height * 0.18f), MoreGames, GUIStyle.none))
                {
                    if (CBExternal.hasMoreApps(CBLocation.Default))
                    {
                        CBExternal.showMoreApps(CBLocation.Default);
                    }
                    else
                    {
                        CBExternal.cacheMoreApps(CBLocation.Default);
                    }
                }
                // Play opens the level grid (State 4) and Options opens the character and ring
                // screen (State 2). Both blocks come after this one in OnGUI, so the new screen
                // starts drawing in this same call.
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.54f, Screen.width * 0.35f, Screen.height * 0.35f), ButtPlay, GUIStyle.none))
                {
                    audio.Play();
                    State = 4;
                }
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.35f, Screen.width * 0.35f, Screen.height * 0.18f), ButtOptions, GUIStyle.none))
                {
                    audio.Play();
                    State = 2;
                }
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.53f, Screen.width * 0.35f, Screen.height * 0.18f), ButtHelp, GUIStyle.none))
                {
                    audio.Play();
                    State = 3;
                }
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.35f, Screen.height * 0.18f), StoreButt, GUIStyle.none))
                {
                    audio.Play();
                    Store = true;
                }
                // Opens the same dialog as Escape and tries the more-apps page in the same way.
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.18f), ExitButt, GUIStyle.none))
                {
                    audio.Play();
                    Exiting = true;

                    if (CBExternal.hasMoreApps(CBLocation.Default))
                    {
                        CBExternal.showMoreApps(CBLocation.Default);
                    }
                    else
                    {
                        CBExternal.cacheMoreApps(CBLocation.Default);
                    }
                }
                // The three social buttons open fixed external pages with Application.OpenURL.
                // Each is a square 10% of the screen height on a side, and they are stacked 12% of
                // the height apart.
                if (GUI.Button(new Rect(Screen.width * 0.046f, Screen.height * 0.31f, Screen.height * 0.1f, Screen.height * 0.1f), FB, GUIStyle.none))
                {
                    Application.OpenURL("https://www.facebook.com/samplegamestudio");
                }
                if (GUI.Button(new Rect(Screen.width * 0.046f, Screen.height * 0.43f, Screen.height * 0.1f, Screen.height * 0.1f), Twitter, GUIStyle.none))
                {
                    Application.OpenURL("https://twitter.com/samplegamestudio");
                }
                if (GUI.Button(new Rect(Screen.width * 0.046f, Screen.height * 0.55f, Screen.height * 0.1f, Screen.height * 0.1f), Google, GUIStyle.none))
                {
                    Application.OpenURL("https://plus.google.com/000000000000000000000/about");
                }
                // The settings button is handled by two separate ifs. When the first sets Aawaz to
                // true, the second block runs in the same call, but the click has been consumed,
                // so Aawaz does not flip straight back. The sound and music buttons then appear.
                if (!Aawaz)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.83f, Screen.height * 0.15f, Screen.height * 0.15f), AawazSettings, GUIStyle.none))
                    {
                        Aawaz = true;
                    }
                }
                if (Aawaz)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.83f, Screen.height * 0.15f, Screen.height * 0.15f), AawazSettings, GUIStyle.none))
                    {
                        Aawaz = false;
                    }

                    // Sound uses the same two-if pattern. Turning sound off lets the !Sound block
                    // run at once, which sets hSliderValueS to 0 in this same call.
                    if (Sound)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.7f, Screen.height * 0.08f, Screen.height * 0.08f), SoundOn, GUIStyle.none))
                        {
                            Sound = false;
                        }
                    }
                    // While sound is off and this panel is drawn, the level is forced to 0 on
                    // every OnGUI call, so any other write to hSliderValueS is undone. Turning
                    // sound back on sets the level to 1, not to the 0.4 default.
                    if (!Sound)
                    {
                        hSliderValueS = 0;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.7f, Screen.height * 0.08f, Screen.height * 0.08f), SoundOff, GUIStyle.none))
                        {
                            Sound = true;
                            hSliderValueS = 1;
                        }
                    }
                    if (Musc)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.86f, Screen.height * 0.08f, Screen.height * 0.08f), MusicOn, GUIStyle.none))
                        {
                            Musc = false;
                        }
                    }
                    // Music follows the same pattern with hSliderValueM, which this class stores
                    // but does not apply to any AudioSource.
                    if (!Musc)
                    {
                        hSliderValueM = 0;
                        if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.86f, Screen.height * 0.08f, Screen.height * 0.08f), MusicOff, GUIStyle.none))
                        {
                            Musc = true;
                            hSliderValueM = 1;
                        }
                    }
                }
            }
        }
        // Character and ring preview. The diamond counter is drawn at the top right, Displayz is
        // switched on, and NinjaSelectWin then picks the carousel. Each entry sets the preview
        // materials on every pass, so the preview always matches the current index even after
        // another scene has changed it.
        if (State == 2)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
            GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.03f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
            Displayz.gameObject.SetActive(true);
            if (NinjaSelectWin == 1)
            {
                // This button swaps to the ring carousel. It sits before the character blocks, and
                // NinjaSelectWin == 2 is tested further down, so the ring view starts drawing in
                // this same call.
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.1f), RingSelectQ, GUIStyle.none))
                {
                    NinjaSelectWin = 2;
                }
                // Character 1 is never locked, so it always gets a Back button. The character
                // blocks are separate ifs: after an arrow changes NinSelect, the block for the new
                // index also runs in this call, but the consumed click cannot press its arrows.
                if (NinSelect == 1)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                    {
                        audio.Play();
                        State = 1;
                    }
                    Displayz.renderer.material = DisplayNinja;
                    DisplayInfo.renderer.material = InfoNinja;
                    DisplayName.renderer.material = NameNinja;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 2;
                    }
                    // Previous on the first entry wraps to 7, and Next on entry 7 wraps to 1, so
                    // the seven entries form a loop.
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 7;
                    }
                }
                if (NinSelect == 2)
                {
                    // Unlocks when unlocklevel is above 10: at 10 this entry stays locked, and at
                    // 11 it opens, together with Level11. While it is locked, the locked model and
                    // this entry's own info material are shown and no Back button is drawn, so the
                    // player leaves only by Escape or after moving to an unlocked entry.
                    if (unlocklevel > 10)
                    {
                        Displayz.renderer.material = DisplayRobot;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayRobotL;
                        DisplayInfo.renderer.material = InfoRobot;
                    }
                    // The name material is set whether or not the entry is locked, so the name is
                    // always visible.
                    DisplayName.renderer.material = NameRobot;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 3;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 1;
                    }
                }
                if (NinSelect == 3)
                {
                    // Threshold 20. At unlocklevel 21 this entry opens at the same moment as
                    // Level21, the first tile of page 3.
                    if (unlocklevel > 20)
                    {
                        Displayz.renderer.material = DisplayZombie;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayZombieL;
                        DisplayInfo.renderer.material = InfoZomie;
                    }
                    DisplayName.renderer.material = NameZomie;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 4;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 2;
                    }
                }
                if (NinSelect == 4)
                {
                    // Threshold 30. At unlocklevel 31 this entry opens together with Level31, the
                    // first tile of page 4.
                    if (unlocklevel > 30)
                    {
                        Displayz.renderer.material = DisplayMummy;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayMummyL;
                        DisplayInfo.renderer.material = InfoMummy;
                    }
                    DisplayName.renderer.material = NameMummy;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 5;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 3;
                    }
                }
                if (NinSelect == 5)
                {
                    // Threshold 40. At unlocklevel 41 this entry opens together with Level41, the
                    // first tile of page 5.
                    if (unlocklevel > 40)
                    {
                        Displayz.renderer.material = DisplayKanoichi;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayKanoichiL;
                        DisplayInfo.renderer.material = InfoKanoichi;
                    }
                    DisplayName.renderer.material = NameKanoichi;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 6;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 4;
                    }
                }
                if (NinSelect == 6)
                {
                    // Threshold 50. At unlocklevel 51 every progress-gated character is open.
                    if (unlocklevel > 50)
                    {
                        Displayz.renderer.material = DisplayMonkey;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayMonkeyL;
                        DisplayInfo.renderer.material = InfoMonkey;
                    }
                    DisplayName.renderer.material = NameMonkey;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 7;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 5;
                    }
                }
                if (NinSelect == 7)
                {
                    // The seventh entry depends on DiscoBought, not on progress, so no value of
                    // unlocklevel opens it.
                    if (DiscoBought)
                    {
                        Displayz.renderer.material = DisplayDisco;
                        DisplayInfo.renderer.material = InfoNinja;
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                    }
                    else
                    {
                        Displayz.renderer.material = DisplayDiscoL;
                        DisplayInfo.renderer.material = InfoDisco;
                    }
                    DisplayName.renderer.material = NameDisco;
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 1;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        NinSelect = 6;
                    }
                }
            }
            // Ring carousel. Unlike the character blocks, this is an if / else-if chain on
            // RingTypes, so exactly one ring is handled per call. Any value other than 2 or 3
            // falls through to the last branch and shows the normal ring.
            if (NinjaSelectWin == 2)
            {
                // Swaps back to characters. NinjaSelectWin == 1 was already tested earlier in this
                // call, so the character view appears from the next call on.
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.1f), NinSelectQ, GUIStyle.none))
                {
                    NinjaSelectWin = 1;
                }
                if (RingTypes == 2)
                {
                    if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        RingTypes = 3;
                    }
                    if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                    {
                        audio.Play();
                        RingTypes = 1;
                    }
                    // The model and name materials are set before the ownership checks, so they
                    // show whether or not the ring is owned.
                    Displayz.renderer.material = IceRing;
                    DisplayName.renderer.material = IceRingName;
                    if (BoughtDiamondsIce)
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                        DisplayInfo.renderer.material = InfoNinja;
                    }
                    // Not owned: the info slot shows the ring's description, and the buy button
                    // appears only when the balance is at least 30. Example: a balance of 29 hides
                    // the button, while 45 shows it, and after buying, the next Update shows 15.
                    if (!BoughtDiamondsIce)
                    {
                        DisplayInfo.renderer.material = IceRingInfo;
                        if (RemainingDiamonds >= 30)
                        {
                            if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * 0.1f), QWE, GUIStyle.none))
                            {
                                // The purchase takes effect in memory. The ownership flag flips at
                                // once, so the Back button appears from the next call, and the
                                // price goes into UsedDiamonds. The balance on screen drops only
                                // when Update recomputes it.
                                BoughtDiamondsIce = true;
                                UsedDiamonds = UsedDiamonds + 30;
                                Redicule.IR = 1;
                            }
                        }
                    }
                }
                else
                {
                    // The rubber ring costs 40 and otherwise mirrors the ice branch; its arrows
                    // lead to the normal ring (1) and the ice ring (2). Example: a balance of 45
                    // shows the buy button, and after buying, the next Update shows 5.
                    if (RingTypes == 3)
                    {
                        if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                        {
                            audio.Play();
                            RingTypes = 1;
                        }
                        if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                        {
                            audio.Play();
                            RingTypes = 2;
                        }
                        DisplayName.renderer.material = RubberRingName;
                        Displayz.renderer.material = RubberRing;
                        if (BoughtDiamondsRubber)
                        {
                            if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                            {
                                audio.Play();
                                State = 1;
                            }
                            DisplayInfo.renderer.material = InfoNinja;
                        }
                        if (!BoughtDiamondsRubber)
                        {
                            DisplayInfo.renderer.material = RubberRingInfo;
                            if (RemainingDiamonds >= 40)
                            {
                                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * 0.1f), QWE, GUIStyle.none))
                                {
                                    BoughtDiamondsRubber = true;
                                    UsedDiamonds = UsedDiamonds + 40;
                                    Redicule.RR = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The normal ring needs no purchase, so its Back button is always drawn.
                        // Next goes to ice and Previous goes to rubber.
                        if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                        {
                            audio.Play();
                            RingTypes = 2;
                        }
                        if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                        {
                            audio.Play();
                            RingTypes = 3;
                        }
                        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                        {
                            audio.Play();
                            State = 1;
                        }
                        DisplayName.renderer.material = NormalRingName;
                        Displayz.renderer.material = NormalRing;
                        DisplayInfo.renderer.material = InfoNinja;
                    }
                }
            }
        }
        if (State == 3)
        {
            // The help screen is a flat 2D page, so the 3D preview is hidden here too.
            Displayz.gameObject.SetActive(false);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Back1);
            // Three page images over the middle 65% of the width, with wrap-around arrows:
            // Previous on page 1 jumps to page 3 and Next on page 3 jumps to page 1. The page
            // blocks are separate ifs, so a page change draws the new page in the same call
            // without firing its arrows. These arrows play no click sound.
            if (HelpMenuSC == 1)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.15f, 0, Screen.width * 0.65f, Screen.height), HelpBack1);
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 3;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 2;
                }
            }
            if (HelpMenuSC == 2)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.15f, 0, Screen.width * 0.65f, Screen.height), HelpBack2);
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 3;
                }
            }
            if (HelpMenuSC == 3)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.15f, 0, Screen.width * 0.65f, Screen.height), HelpBack3);
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 2;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreenB, GUIStyle.none))
                {
                    HelpMenuSC = 1;
                }
            }
            // Back is drawn after the page, on every help page, so it stays on top and always
            // leads to the main menu.
            if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
            {
                audio.Play();
                State = 1;
            }
        }
        // Level grid. Screenn picks one of six pages, and each page draws its own background, the
        // diamond counter, Back, the page arrows and ten tiles in two rows of five. A locked tile
        // shows its page's locked texture and does nothing when pressed. An unlocked tile stores
        // its number in LoadLevel.Level and loads the scene named "Scene" followed by that number.
        if (State == 4)
        {
            Displayz.gameObject.SetActive(false);
            if (Screenn == 1)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu1);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                // Next on page 1 moves to page 2. Because the page blocks are separate ifs, page 2
                // is also laid out in this call, and its buttons stay inert because the click has
                // been consumed.
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn++;
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreeno, GUIStyle.none))
                {

                }

                // Every page uses the same column positions, computed with integer division.
                // Example at a width of 1280: 160−106 = 54, 320−23 = 297, 426+142 = 568, 853−25 =
                // 828, and 1097 pixels. Rows sit at a sixth and at three fifths of the height.
                // Level 1 has no lock flag and is always playable.
                if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level1t, GUIStyle.none))
                {
                    LoadLevel.Level = 1;
                    Application.LoadLevel("Scene1");
                }
                // From here on, each tile checks its flag. False draws Level1f, the locked image
                // for page 1; true draws the level's own image and makes the tile start that
                // level.
                if (!Level2)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level2)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level2t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene2");
                        LoadLevel.Level = 2;
                    }
                }
                if (!Level3)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level3)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level3t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene3");
                        LoadLevel.Level = 3;
                    }
                }
                if (!Level4)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level4)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level4t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene4");
                        LoadLevel.Level = 4;
                    }
                }
                if (!Level5)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level5)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 6, Screen.height / 5), Level5t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene5");
                        LoadLevel.Level = 5;
                    }
                }
                if (!Level6)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level6)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level6t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene6");
                        LoadLevel.Level = 6;
                    }
                }
                if (!Level7)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level7)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level7t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene7");
                        LoadLevel.Level = 7;
                    }
                }
                if (!Level8)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level8)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level8t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene8");
                        LoadLevel.Level = 8;
                    }
                }
                if (!Level9)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level9)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level9t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene9");
                        LoadLevel.Level = 9;
                    }
                }
                if (!Level10)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level1f, GUIStyle.none))
                    {

                    }
                }
                else if (Level10)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level10t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene10");
                        LoadLevel.Level = 10;
                    }
                }
            }
            // Page 2 holds levels 11–20. Its tiles are a fifth of the height wide and a quarter
            // tall, larger than page 1's sixth by fifth, and its Previous arrow returns to page 1.
            if (Screenn == 2)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu2);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn++;
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn--;
                }
                // With unlocklevel 14, Level11–Level14 are true, so the first four tiles here open
                // and the other six show Level2f.
                if (!Level11)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level11)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.125f - (Screen.width / 12), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level11t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene11");
                        LoadLevel.Level = 11;
                    }
                }
                if (!Level12)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level12)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level12t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene12");
                        LoadLevel.Level = 12;
                    }
                }
                if (!Level13)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level13)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level13t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene13");
                        LoadLevel.Level = 13;
                    }
                }
                if (!Level14)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level14)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level14t, GUIStyle.none))
                    {

                        Application.LoadLevel("Scene14");
                        LoadLevel.Level = 14;
                    }
                }
                if (!Level15)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level15)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height / 6, Screen.height / 5, Screen.height / 4), Level15t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene15");
                        LoadLevel.Level = 15;
                    }
                }
                if (!Level16)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level16)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level16t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene16");
                        LoadLevel.Level = 16;
                    }
                }
                if (!Level17)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level17)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level17t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene17");
                        LoadLevel.Level = 17;
                    }
                }
                if (!Level18)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level18)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level18t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene18");
                        LoadLevel.Level = 18;
                    }
                }
                if (!Level19)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level19)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level19t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene19");
                        LoadLevel.Level = 19;
                    }
                }
                if (!Level20)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level2f, GUIStyle.none))
                    {
                    }
                }
                else if (Level20)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level20t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene20");
                        LoadLevel.Level = 20;
                    }
                }
            }
            // Page 3 holds levels 21–30 and goes back to the smaller tiles used on page 1.
            if (Screenn == 3)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu3);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn++;
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn--;
                }

                // Locked tiles on this page draw Level3f. Example: unlocklevel 22 opens only the
                // first two tiles.
                if (!Level21)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level21)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level21t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene21");
                        LoadLevel.Level = 21;
                    }
                }
                if (!Level22)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level22)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level22t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene22");
                        LoadLevel.Level = 22;
                    }
                }
                if (!Level23)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level23)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level23t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene23");
                        LoadLevel.Level = 23;
                    }
                }
                if (!Level24)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level24)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level24t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene24");
                        LoadLevel.Level = 24;
                    }
                }
                if (!Level25)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level25)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height / 6, Screen.height / 6, Screen.height / 5), Level25t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene25");
                        LoadLevel.Level = 25;
                    }
                }
                if (!Level26)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level26)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level26t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene26");
                        LoadLevel.Level = 26;
                    }
                }
                if (!Level27)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level27)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level27t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene27");
                        LoadLevel.Level = 27;
                    }
                }
                if (!Level28)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level28)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level28t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene28");
                        LoadLevel.Level = 28;
                    }
                }
                if (!Level29)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level29)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level29t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene29");
                        LoadLevel.Level = 29;
                    }
                }
                if (!Level30)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level3f, GUIStyle.none))
                    {
                    }
                }
                else if (Level30)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 6, Screen.height / 5), Level30t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene30");
                        LoadLevel.Level = 30;
                    }
                }

            }
            // Page 4 holds levels 31–40 and uses the larger tile size of page 2.
            if (Screenn == 4)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu4);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn++;
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn--;
                }

                // The first tile opens at unlocklevel 31, the same threshold that unlocks the
                // fourth character.
                if (!Level31)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level31)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.125f - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level31t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene31");
                        LoadLevel.Level = 31;
                    }
                }
                if (!Level32)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level32)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level32t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene32");
                        LoadLevel.Level = 32;
                    }
                }
                if (!Level33)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level33)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level33t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene33");
                        LoadLevel.Level = 33;
                    }
                }
                if (!Level34)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level34)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level34t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene34");
                        LoadLevel.Level = 34;
                    }
                }
                if (!Level35)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level35)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level35t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene35");
                        LoadLevel.Level = 35;
                    }
                }
                if (!Level36)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level36)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level36t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene36");
                        LoadLevel.Level = 36;
                    }
                }
                if (!Level37)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level37)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level37t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene37");
                        LoadLevel.Level = 37;
                    }
                }
                if (!Level38)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level38)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level38t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene38");
                        LoadLevel.Level = 38;
                    }
                }
                if (!Level39)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level39)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level39t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene39");
                        LoadLevel.Level = 39;
                    }
                }
                if (!Level40)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level4f, GUIStyle.none))
                    {
                    }
                }
                else if (Level40)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level40t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene40");
                        LoadLevel.Level = 40;
                    }
                }
            }
            // Page 5 holds levels 41–50 and uses the larger tile size.
            if (Screenn == 5)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu5);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn++;
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn--;
                }

                // Example: with unlocklevel 43, Level41–Level43 are true, so the first three tiles
                // open and the other seven show Level5f.
                if (!Level41)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level41)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.125f - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level41t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene41");
                        LoadLevel.Level = 41;
                    }
                }
                if (!Level42)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level42)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level42t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene42");
                        LoadLevel.Level = 42;
                    }
                }
                if (!Level43)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level43)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level43t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene43");
                        LoadLevel.Level = 43;
                    }
                }
                if (!Level44)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level44)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level44t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene44");
                        LoadLevel.Level = 44;
                    }
                }
                if (!Level45)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level45)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level45t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene45");
                        LoadLevel.Level = 45;
                    }
                }
                if (!Level46)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level46)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level46t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene46");
                        LoadLevel.Level = 46;
                    }
                }
                if (!Level47)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level47)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level47t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene47");
                        LoadLevel.Level = 47;
                    }
                }
                if (!Level48)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level48)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level48t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene48");
                        LoadLevel.Level = 48;
                    }
                }
                if (!Level49)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level49)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level49t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene49");
                        LoadLevel.Level = 49;
                    }
                }
                if (!Level50)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level5f, GUIStyle.none))
                    {
                    }
                }
                else if (Level50)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level50t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene50");
                        LoadLevel.Level = 50;
                    }
                }
            }
            // Last page, holding levels 51–60. Its Next arrow uses the NextScreeno texture and
            // leaves the page unchanged, so these arrows never take Screenn above 6, just as page
            // 1's Previous never takes it below 1.
            if (Screenn == 6)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), SelectionMenu6);
                GUI.DrawTexture(new Rect(Screen.width * 0.82f, Screen.height * 0.05f, Screen.height * 0.08f, Screen.height * 0.05f), DiamondTex);
                GUI.Label(new Rect(Screen.width * 0.86f, Screen.height * 0.025f, Screen.height * 0.08f, Screen.height * 0.05f), " X " + RemainingDiamonds, LabelStyle);
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width / 8, Screen.height / 8), Back, GUIStyle.none))
                {
                    audio.Play();
                    State = 1;
                }
                if (GUI.Button(new Rect(Screen.width * 10 / 12, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), NextScreeno, GUIStyle.none))
                {
                }
                if (GUI.Button(new Rect(Screen.width / 21, Screen.height / 2 - Screen.height / 20, Screen.width / 8, Screen.height / 8), PreviousScreen, GUIStyle.none))
                {
                    audio.Play();
                    Screenn--;
                }

                // The first tile here opens at unlocklevel 51, the same frame in which the sixth
                // character unlocks.
                if (!Level51)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level51)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.125f - (Screen.width / 12), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level51t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene51");
                        LoadLevel.Level = 51;
                    }
                }
                if (!Level52)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level52)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level52t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene52");
                        LoadLevel.Level = 52;
                    }
                }
                if (!Level53)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level53)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level53t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene53");
                        LoadLevel.Level = 53;
                    }
                }
                if (!Level54)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level54)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level54t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene54");
                        LoadLevel.Level = 54;
                    }
                }
                if (!Level55)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level55)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 1 / 6, Screen.height / 5, Screen.height / 4), Level55t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene55");
                        LoadLevel.Level = 55;
                    }
                }
                if (!Level56)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level56)
                {
                    if (GUI.Button(new Rect((Screen.width / 8) - (Screen.width / 12), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level56t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene56");
                        LoadLevel.Level = 56;
                    }
                }
                if (!Level57)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level57)
                {
                    if (GUI.Button(new Rect((Screen.width / 4) - (Screen.width / 55), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level57t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene57");
                        LoadLevel.Level = 57;
                    }
                }
                if (!Level58)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level58)
                {
                    if (GUI.Button(new Rect((Screen.width / 3) + (Screen.width / 9), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level58t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene58");
                        LoadLevel.Level = 58;
                    }
                }
                if (!Level59)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level59)
                {
                    if (GUI.Button(new Rect((Screen.width * 2 / 3) - (Screen.width / 50), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level59t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene59");
                        LoadLevel.Level = 59;
                    }
                }
                // Level 60 is the final tile and opens once unlocklevel reaches 60, at which point
                // every tile in the grid is playable.
                if (!Level60)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level6f, GUIStyle.none))
                    {
                    }
                }
                else if (Level60)
                {
                    if (GUI.Button(new Rect((Screen.width * 6 / 7), Screen.height * 3 / 5, Screen.height / 5, Screen.height / 4), Level60t, GUIStyle.none))
                    {
                        Application.LoadLevel("Scene60");
                        LoadLevel.Level = 60;
                    }
                }
            }
        }
    }
}
