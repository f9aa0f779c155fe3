/*
 * Holds shared game state in one lazily created object. Because it is a plain class reached
 * through a static field, it lasts across scene loads. In the scripts here it carries the chosen
 * level, the target and kill counts, and the game-over and timer flags between the level selector
 * and the level controller, plus the main menu's input lock.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager
{
	/// <summary>
	/// Targets required this round, set by Controlls.levelenabler. A win is declared when
	/// numofchickenkill equals it.
	/// </summary>
	public int numofchicken;
	public int numofchickenkill;
	public bool islevelgameover;
	/// <summary>
	/// When true while targets remain, Controlls ends the round and clears it. Controlls.Start also
	/// clears it.
	/// </summary>
	public bool gameover ;
	public bool isbubble = true;
	public int i_SelectedLevel = 1;
	public int i_SelectedBRACELET = 1;
	public int i_SceneNo = 1;
	public int i_Selecteddimoned = 1;
	public int i_Selectedflower = 1;
	public int i_Selectedring = 1;
	public GameObject IndicationHand;
	public int i_SelectedFrame;
	public int i_SelectedBackground;
	public bool b_isFrameSelected;
	public bool b_isBackgroundSelected;
	

	private GameObject gameSound;
	public tk2dSprite _SMixture;
	public tk2dSpriteAnimator _SAMixing;
	public tk2dSpriteAnimator _SABlender;
	public GameObject creamonhand1;
	public bool isshower;
	public bool b_isHairButtonClicked;
	public bool b_isHatSelected;
	public bool b_isDressSelected;
	public bool b_isMufflerSelected;
	public bool b_isBraceletSelected;
	public bool b_isOtherstuffSelected;
	public bool b_isGlassesSelected;
	public bool b_isTextureSelected;
	public bool b_isBorderSelected;
	public int i_Selectednailpolish;
	/// <summary>
	/// Main-menu lock: while true, MainMenu ignores its buttons and Escape. Opening the exit dialog
	/// or the mode panel sets it; nobtn clears it.
	/// </summary>
	public bool ismenuclickable;
	public int i_Selectednailart = 1;
	public int i_Selectedxpression = 1;
	public int i_SelectedBorder = 1;
	public int i_SelectedTexture = 1;
	public float f_MixingAlpha;
	public ParticleSystem BubbleParticalsystem;
	public GameObject pizzaboy;
	public GameObject pizzacam;
	public bool readytodrag;


	
	public GameObject buttonsDressup;
	
	public bool stop;
	public bool firsthand;
	public bool secondhand;
	public bool cambtnpress;

	public int counterAds;
	public int counterAdsselection = 1;
	public bool clickable;
	
	public GameObject AnimMixing;
	public GameObject Mixture;
	public GameObject Blender;
	public GameObject CreamOnShlf;
	public GameObject EggOneOnShlf;
	public GameObject EggTwoOnShlf;
	public GameObject SugarOnShlf;
	public GameObject MilkOnshlf;
	

	//on b
	public GameObject MilkInb;
	public GameObject CreamInb;
	public GameObject EggOneInb;
	public GameObject EggTwoInb;
	public GameObject SugarInb;

	//slider
	public GameObject AnimMilk;
	public GameObject AnimSugar;



	public GameObject MixingSceneButtonNext;
	public GameObject SoundWater;
	public GameObject SoundSalt;











	public GameObject NextButtonFillingScene;
	public GameObject BtnHome;
	public GameObject pizzacam1;
	public GameObject pizzaboy1;
	public GameObject pizzacam2;
	public GameObject pizzaboy2;
	public GameObject pizzacam3;
	public GameObject pizzaboy3;
	public List<GameObject> vegetableList;

	
	
	private static GameManager instance;
	public string s_DialogObjectName = string.Empty;
	public bool b_IsDialogClicked;




	
	public bool condtiongameover = true;
	/// <summary>
	/// Gates the countdown and the HUD updates in Controlls. Win and loss turn it off.
	/// </summary>
	public bool timerStart;


	public float counter = 1;
	public float counterc = 1;
	public GameObject CreamOnScoop;
	public GameObject CreamOnScoopSec;
	public bool levelcomplete;
	
	public GameObject ScoopEmpty;

	public GameObject ScoopEmptySec;
	
	public GameObject Scoop1;
	public GameObject Scoop2;
	
	public GameObject Hand;
	public GameObject MyObject;
	public GameObject BowlFillingNext;
	
	public GameObject TapToEatText;
	/// <summary>
	/// Level being played, set by SelectioScript before loading and raised by Controlls.gamewin.
	/// </summary>
	public int gamelevel = 1;
  
	public bool shoot = true;

	/// <summary>
	/// The constructor is private, so Instance is the only way to get the object.
	/// </summary>
	GameManager() {}
	
	public static GameManager Instance {
		get {
			// Created on first access, and the static field keeps it for later scenes.
			if(instance == null)
			{
				instance = new GameManager();
			}
			
			return instance;
		}
	}
	
}
