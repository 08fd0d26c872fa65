/*
 * Sets up the game window, audio, textures and fonts, and holds the menu, game-mode and
 * level-start logic for the partial Game1 class. The framework runs the constructor and then
 * Initialize, whose base call triggers LoadContent. So every texture, font and scale value exists
 * before Initialize picks the active artwork and scales the player speed. Screen flow is kept on
 * gamemodeStack: SetGamemode pushes a mode, SetPrevGamemode pops back to the last one, and each
 * call copies the new top into gamemode. LoadMenu rebuilds the main menu from the current game and
 * trial state, and StartLevel resets the timers, places players away from zappers and opens level
 * tutorials.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace BugZapper
{ public partial class Game1 : Game
{ // MAIN - Content Manager
GraphicsDeviceManager graphics;
SpriteBatch mSpriteBatch, mSpriteBatch2; // 1 for background and 2 for shared elements
Texture2D menuCorner;
Texture2D pixel;
Texture2D background01, background02, background03, background04, background05, background06, background07, background08, background09, background10;
Texture2D pole01, pole02, pole03, pole04, pole05, nail, activePole;
Vector2 PolePosition, PolePosition2;
int iPoleXOffset;
Texture2D activeBackground, foreground01, foreground02, foreground03, foreground06, foreground07, foreground10, activeForeground;
Texture2D activeZapper, zapper01, zapper02, zapper03, zapper04;
Texture2D bugs;
Texture2D hero;
Texture2D heroAnime, menu, menu_bugs, effects, bugzapper_title, seltelio_logo, controls;
Texture2D xboxController;
SpriteFont HugeFont, LargeFont, MenuFont;
/// <summary>
/// Static so code outside this instance can measure text with it; ResetFonts assigns it together
/// with the other fonts.
/// </summary>
public static SpriteFont SmallMenuFont;
SpriteFont HUDFont, TinyFont, DescriptionFont;

// Win Screen
string[] strWinHeadings;
string[] strWinDetails;

// Rectangles
Rectangle rectScreen;

Keys[] pressedKeys;

/// <summary>
/// Copy of the top of gamemodeStack, refreshed by SetGamemode and SetPrevGamemode.
/// </summary>
GAMEMODES gamemode;
Rectangle rectDefaultWin;
int menuBorderSize, menuThickBorderSize;

LevelMove currentMove;

MSGBOX MessageBox;
Rectangle rectMsgBox, rectTitleMsgBox, rectDialog;
Bug msgBug, menuBug;

AudioEngine audioEngine;
public SoundBank soundBank;
WaveBank waveBank;
AudioCategory musicCategory;
AudioCategory soundCategory;
Cue mSong, mCancel, mFail;

string strAppname = "Bug Zapper";

int TotalBackgrounds = 10;
/// <summary>
/// Cached pixel heights of one text line, filled by ResetFonts so layout code can use them without
/// measuring text again.
/// </summary>
int SmallMenuFontLine = 0, MenuFontLine = 0;
List< UpgradeMenu > UpgradeMenuList = new List< UpgradeMenu>(8);
int iUpgradeMenuNumberDisplayed = 5;
double dTimeElapsed = 0;
List< Keys > key = new List<Keys>();
int iHoldMenuMove = 250;
PlayerIndex PlayerInControlIndex = PlayerIndex.One;
int iHoldMove = 160;
bool bPowerupPurchased = false;

// Main Menu Vars
float fMainBackgroundScale = 0;
bool bStartPressed = false;
Color cStart = Color.White;
string strMenuStart = "Press Start";
int iMenuSelection = 1, iLastMenuSelection = 1;
/// <summary>
/// History of screens. A capacity of 2 is only a starting size, and the stack grows as more modes
/// are pushed.
/// </summary>
Stack<GAMEMODES > gamemodeStack = new Stack<GAMEMODES > (2);
/// <summary>
/// Vertical pixel position around which LoadMenu centres the menu bug's starting row.
/// </summary>
int menuSizeOffset = 396;
int iMenuOffset = 0, iMenuAddition = 1, iMenuOffsetMax = 8;
int iMaxWindowsPlayers = 4;
List<string > menuList = new List<string> (8);
Color menuBoxColor = new Color(20,40,120,230),
	  menuTextButtonColor = Color.BlanchedAlmond,
      menuTextHighlightColor = Color.LightSteelBlue,
      menuColor = new Color(22,40,57,235),      
	  borderColor = new Color(20,20,20,255),      
      menuTextColor = Color.White,
	  menuXboxBtnTextColor = Color.LawnGreen,      
	  menuTitleColor = Color.LightBlue;

// Launch Screen...
int iStoryCount = 0;
bool bStorySkipped = false;

// Options
Options gameOptions = new Options(true);


// Game objects
Stack< LevelMove > levelMoveStack = new Stack< LevelMove >(40);
/// <summary>
/// Per-level object lists that ClearBugsZapperEtc empties; the capacities are starting sizes only.
/// </summary>
List< Bug > bugList = new List< Bug>(20);
List< Bug > shadowedList = new List<Bug> (4);
List< Zapper > zapperList = new List<Zapper> (2);
List< Effect > effectList = new List<Effect> (40);

// Message box / Challenge windows
bool IsMsgBoxOn = false, ShowMsgBoxOverlay = true;
string strMsgBoxTitle = string.Empty;
string[] strMsgBoxText = new string[0];
Color[] cMsgBox = new Color[0];
int iMsgBoxInputDelay = 0;

// Vars for HUD
TimeSpan tsMapTime = new TimeSpan();
TimeSpan tsElapsedTime = new TimeSpan();
int iLevel = 0;
int iBugs = 0;
int iBugsDied = 0;

// Vars for functionality
bool bIsGameOn = false;
bool bIsGameTimeRunning = false;
bool bLevelEnding = false;

// Player(s)
List< Player > playerList = new List< Player>(2);

// Rumbling Stuff!
TimeSpan tsVibrationTimer = new TimeSpan();

/// <summary>
/// Requests a 1280x720 window. LoadContent later reads the real viewport height to choose the
/// scale, so any other back buffer height lands in its other branches.
/// </summary>
public Game1()
{  graphics = new GraphicsDeviceManager(this);
    Content.RootDirectory = "Content";       

    Components.Add(new GamerServicesComponent(this));
    this.IsMouseVisible = true;
	  graphics.PreferredBackBufferWidth = 1280;
	  graphics.PreferredBackBufferHeight = 720;
	  graphics.IsFullScreen = false;
}

protected override void Initialize() {
    // The base Initialize calls LoadContent, so the textures and Yscale used below are already
    // set. Moving these lines above this call would assign null textures and scale by an unset
    // factor.
    base.Initialize();
    this.Window.Title = strAppname + " - Seltelio Software ©";


	// Audio initialization
    audioEngine = new AudioEngine(@"Content/sound/bz_sound.xgs");
    waveBank = new WaveBank(audioEngine, @"Content/sound/Wave Bank.xwb");
    soundBank = new SoundBank(audioEngine, @"Content/sound/Sound Bank.xsb");
    musicCategory = audioEngine.GetCategory("Music");
    soundCategory = audioEngine.GetCategory("Default");
    soundCategory.SetVolume(1f);
	musicCategory.SetVolume(0.8f);
    mSong = soundBank.GetCue("intro");
    mCancel = soundBank.GetCue("menucancel");			
	mFail = soundBank.GetCue("fail");

    SetDefaultMsgBox();
    activeBackground = background01;
    activeForeground = foreground01;
    activePole = null;
    activeZapper = zapper03;
    // Converts the speed to screen pixels. At 720 lines Yscale is 0.667, so a speed of 9 becomes
    // (int)6.003, which is 6.
    fMaxPlayerSpeed = (int)(fMaxPlayerSpeed * Yscale);
}
protected override void LoadContent()
{
    // Full-screen rectangle used for centring the menus and for the random spawn area in
    // StartLevel.
    rectScreen = new Rectangle(0, 0, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height);
    // Load Graphical Assets
    if (GraphicsDevice.Viewport.Height == 1080) {
     scale = 1.0f;
     Yscale = 1.0f;
     modex = 54;modey=54;
     iCrMoveAmt = 9;
    } else if (GraphicsDevice.Viewport.Height == 720) {
     scale = 0.667f;
     Yscale = 0.667f;
     modex = 36; modey=36;
     iCrMoveAmt = 6;
    } else {
     scale = 0.334f;
     Yscale = 0.444f;
     modex = 18;
     modey = 24;
     iCrMoveAmt = 3;
    }

    // Centred window covering 70% by 80% of the screen; at 1280x720 it starts at x 192, y 72 and
    // is 896 wide and 576 high.
    rectDefaultWin =   new Rectangle((int)(rectScreen.Width * 0.15f),
      (int)(rectScreen.Height * 0.1f),
      (int)(rectScreen.Width * 0.70f),
      (int)(rectScreen.Height * 0.8f));

    // Borders use the same scale factor as the art, so menus keep their proportions across
    // resolutions.
    menuBorderSize = (int)(textureX/16 * scale);
    menuThickBorderSize = (int)(textureX/10 * scale);

    mSpriteBatch = new SpriteBatch(GraphicsDevice);
    mSpriteBatch2 = new SpriteBatch(GraphicsDevice);

    menuCorner = Content.Load<Texture2D>("gfx/menucorner");
    pixel = Content.Load<Texture2D>("gfx/1pixel");
    background01 = Content.Load<Texture2D>("gfx/background01");
    background02 = Content.Load<Texture2D>("gfx/background02");
    background03 = Content.Load<Texture2D>("gfx/background03");
    background04 = Content.Load<Texture2D>("gfx/background04");
    background05 = Content.Load<Texture2D>("gfx/background05");
    background06 = Content.Load<Texture2D>("gfx/background06");
    background07 = Content.Load<Texture2D>("gfx/background07");
    background08 = Content.Load<Texture2D>("gfx/background08");
    background09 = Content.Load<Texture2D>("gfx/background09");
    background10 = Content.Load<Texture2D>("gfx/background10");
    pole01 = Content.Load<Texture2D>("gfx/pole01");
    pole02 = Content.Load<Texture2D>("gfx/pole02");
    pole03 = Content.Load<Texture2D>("gfx/pole03");
    pole04 = Content.Load<Texture2D>("gfx/pole04");
    pole05 = Content.Load<Texture2D>("gfx/pole05");
    nail = Content.Load<Texture2D>("gfx/nail");
    foreground01 = Content.Load<Texture2D>("gfx/foreground01");
    foreground02 = Content.Load<Texture2D>("gfx/foreground02");
    foreground03 = Content.Load<Texture2D>("gfx/foreground03");
    foreground06 = Content.Load<Texture2D>("gfx/foreground06");
    foreground07 = Content.Load<Texture2D>("gfx/foreground01");
    foreground10 = Content.Load<Texture2D>("gfx/foreground10");
    bugs = Content.Load<Texture2D>("gfx/Bugs");
    hero = Content.Load<Texture2D>("gfx/Hero");
    heroAnime = Content.Load<Texture2D>("gfx/HeroAnime");
    menu = Content.Load<Texture2D>("gfx/menu");
    menu_bugs = Content.Load<Texture2D>("gfx/menu_bugs");
    effects = Content.Load<Texture2D>("gfx/Effects");
    bugzapper_title = Content.Load<Texture2D>("gfx/bugzapper_title");
    zapper01 = Content.Load<Texture2D>("gfx/zapper01");
    zapper02 = Content.Load<Texture2D>("gfx/zapper02");
    zapper03 = Content.Load<Texture2D>("gfx/zapper03");
    zapper04 = Content.Load<Texture2D>("gfx/zapper04");
    seltelio_logo = Content.Load<Texture2D>("gfx/seltelio_logo");
    controls = Content.Load<Texture2D>("gfx/controls");
    xboxController = Content.Load<Texture2D>("gfx/xboxControllerSpriteFont");

    // Fonts must be loaded before anything measures text, including LoadMenu and the cached line
    // heights.
    ResetFonts();			
    // Decide which screen we're at	
    SetGamemode(GAMEMODES.INTRO);

    SetGameLevels();
}

protected override void UnloadContent()
{
}
#region Methods
	#region Private Methods
	/// <summary>
	/// Takes a 1-based selection index, matching iMenuSelection, which starts at 1. An index past
	/// the end of the list returns an empty string.
	/// </summary>
	public string GetMenuString(int iMenuSelectionIndex)
	{	if(menuList.Count > iMenuSelectionIndex-1)
		{	return menuList[iMenuSelectionIndex-1];}
		else
		return string.Empty;
	}
	/// <summary>
	/// Replaces both win-screen arrays with one of two credit layouts. The end-game layout pairs
	/// short headings with multi-line details, while the other puts blank headings between entries
	/// so details line up row by row.
	/// </summary>
	public void LoadCredits(bool endGameCredits)
	{	if(endGameCredits)
		{	strWinHeadings = new string[]
			{	"Coding:",
				"Graphics:",
				"Music:",
				"Testing:",
				"Very Special Thanks to:",
				"The End."};
			strWinDetails = new string[]
			{	"Alex Marlow",
				"",
				"Sam Porter",
				"",
				"Alex Marlow", "",
				"Lee Carver, Tom Reyes, Nick Reyes,",
				"Ella Reyes and Mark Holloway",
				"Jo Marlow, Pat Porter, Max & Ivy",
				"",
				"",
				""
			};
		}
		else
		{	strWinHeadings = new string[]
			{	"Coding",
				"",
				"Graphics",
				"",
				"Music",
				"",
				"Testing",
				"",
				"",
				"Thanks to",
				"",
				""
			};
			strWinDetails = new string[]
			{	"Alex Marlow",
				"",
				"Sam Porter",
				"",
				"Alex Marlow", "",
				"Lee Carver, Tom Reyes,",
				"Nick Reyes, Ella Reyes",
				"Mark Holloway",
				"Jo Marlow, Pat Porter,",
				"Max & Ivy",
				""
			};
		}
	}
	/// <summary>
	/// Option values are read once here. After the player changes an option, this must be called
	/// again for the detail strings to show the new values.
	/// </summary>
	public void LoadOptions()
	{	strWinHeadings = new string[]
		{	"",
			"Music:",
			"",
			"Difficulty:"};
		strWinDetails = new string[]
		{	"",
			gameOptions.GetMusicValue(),
			"",
			gameOptions.gameDifficulty.ToString()
		};
	}
	/// <summary>
	/// Rebuilds the menu in display order. Resume appears only while a game is running and Unlock
	/// only in trial mode, so the list holds five to seven entries.
	/// </summary>
	public void LoadMenu(bool bResetBugPosition)
	{	int currentMenuSize = menuList.Count;
		menuList.Clear();
		menuList.Add(menuNewGame);
		if(bIsGameOn)
			menuList.Add(menuResumeGame);
		if(Guide.IsTrialMode)
			menuList.Add(menuUnlockGame);
		menuList.Add(menuOptions);
		menuList.Add(menuHelp);
		menuList.Add(menuCredits);
		menuList.Add(menuExitGame);
		// A changed entry count moves the list's vertical centre, so the bug is forced back onto
		// the current selection.
		if(menuList.Count != currentMenuSize)
			bResetBugPosition = true;
		if(menuBug == null){
			// The y term centres the list on menuSizeOffset. With 6 entries and selection 1, the
			// bug starts three line heights above it, and each later selection moves it down one
			// line height. MenuFont must already be loaded.
			menuBug = new Bug(new Vector2(rectScreen.Width/2-(int)(textureX*4.5*scale) + textureX*3/7,
				menuSizeOffset + textureX *1 /10 + (int)(MenuFont.MeasureString("X").Y * (iMenuSelection-1))-(int)(MenuFont.MeasureString("X").Y * (menuList.Count/2.0f))),
				 new Vector2(0, 0), false, DIRECTION.RIGHT, BUGS.FLY,Color.White, new Vector2(0, 0),0,100,0,0.65f);
		}
		else{	if(bResetBugPosition)
			{	menuBug.Position = new Vector2(rectScreen.Width/2-(int)(textureX*4.5*scale) + textureX*3/7,
				menuSizeOffset + textureX *1 /10 + (int)(MenuFont.MeasureString("X").Y * (iMenuSelection-1))-(int)(MenuFont.MeasureString("X").Y * (menuList.Count/2.0f)));
			}
		}
	}
	public void ResetFonts()
	{	HugeFont = Content.Load<SpriteFont>("fonts/Motorwerk64");
		LargeFont = Content.Load<SpriteFont>("fonts/Motorwerk44");
		MenuFont = Content.Load<SpriteFont>("fonts/Motorwerk32");
		SmallMenuFont = Content.Load<SpriteFont>("fonts/Motorwerk28");
		HUDFont = Content.Load<SpriteFont>("fonts/Motorwerk24");
		TinyFont = Content.Load<SpriteFont>("fonts/Motorwerk16");
		DescriptionFont = Content.Load<SpriteFont>("fonts/Kootenay13");
		SmallMenuFontLine = (int)SmallMenuFont.MeasureString("X").Y;
		MenuFontLine = (int)MenuFont.MeasureString("X").Y;
	}
  public void SetGamemode(GAMEMODES newGamemode)
  {	gamemodeStack.Push(newGamemode);
		gamemode = gamemodeStack.Peek();
  }
  public void SetPrevGamemode()
  {	gamemodeStack.Pop();
	gamemode = gamemodeStack.Peek();
  }
  /// <summary>
  /// Clears only per-level objects; players, the level move stack and message box state are left as
  /// they are.
  /// </summary>
  public void ClearBugsZapperEtc()
  {	zapperList.Clear();
	bugList.Clear();
	effectList.Clear();		
  }
  public void StartLevel(int Level)
  {  iLevel = Level;
     // The dead-bug limit and SetGameLevels both depend on iLevel, so the level number is stored
     // first.
     iDeadBugLimit = GetDeadBugLimit(iLevel);
     SetGameLevels();
     foreach (Player p in playerList) 	{
       // Reposition the player(s) and check for intersection with the nearest zapper
       p.Bug.Position = new Vector2(p.Bug.Position.X, rectScreen.Height/2 - (p.Bug.TextureBodySize.Height/2));
       // Tries random spots inside the middle 80% of the screen until no zapper overlaps the
       // player. At 1280 wide, X falls between 128 and 1152.
       while (PlayerInZappercheck(p))
       {  p.Bug.Position = new Vector2(   
                                     (int)(rectScreen.Width*0.1f + randomizer.NextDouble()*rectScreen.Width*0.8f),  
                                     (int)(rectScreen.Height*0.1f + randomizer.NextDouble()*rectScreen.Height*0.8f));
       }
     }
     
     // Set game mode
     if(gamemode != GAMEMODES.GAME)
         SetGamemode(GAMEMODES.GAME);

     // Set the Level time
     CheckMusic(false);
     // The round length in seconds comes from EstimateRoundTimeInSeconds, and the elapsed time
     // restarts at zero.
     tsMapTime = new TimeSpan(0,0,EstimateRoundTimeInSeconds());
     tsElapsedTime = new TimeSpan();
     bIsGameOn = true;
     bIsGameTimeRunning = true;
     bLevelEnding = false;
     
     // Check for a Tutorial
     if(iLevel == 1)
     {  CreateMsgBox(MSGBOX.TUTORIAL,true);
        bPowerupPurchased = false;
     } else if (iLevel == 7)
     {  CreateMsgBox(MSGBOX.TUTORIAL7,true);
     }
     if(iLevel == 13)
     {  CreateMsgBox(MSGBOX.TUTORIAL13,true);
     }

  }
	#endregion
#endregion
	}
}
