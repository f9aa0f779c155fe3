/*
 * Runs one hunting level. On start it reads the chosen level from GameManager, sets the countdown
 * length and the number of targets, activates that many chicken objects and briefly shows a story
 * panel. Each frame it checks the kill count against the target count for a win, counts down from
 * laptime for a loss, and writes the timer and both counts into tk2d text meshes. Win, loss and
 * pause each switch player input, the gun, the cameras and the dialog buttons, then slide the
 * shared dialog box in with iTween. The other methods resume, restart, advance or go back to the
 * menu, and they reset Time.timeScale and audio before any scene load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Controlls : MonoBehaviour {


	/// <summary>
	/// Targets in activation order. enablechicken turns on the first numofchicken entries, so the
	/// array needs at least that many (eleven for level 10).
	/// </summary>
	public GameObject[] chicken ;
	public GameObject Gameovertext;
	public GameObject nextleveltext;
	public GameObject pauseleveltext;
	public GameObject dilogbox;
	public GameObject nextLevel;
	public GameObject Rsume;
	public GameObject Replay;
	public GameObject Player;
	public GameObject gun;
	public GameObject timevalue;
	public GameObject tk2dcam;
	public GameObject tk2dcam1;
	public GameObject player1;
	/// <summary>
	/// Countdown length in seconds. levelenabler overwrites it for levels 1 to 10.
	/// </summary>
	public int laptime;

	public float timer;
	/// <summary>
	/// Static one-shot guards, so gamewin and the timeout gameOver each fire once per scene. Start
	/// resets both because static values outlive scene reloads.
	/// </summary>
	public static bool onetime = true;
	public static bool onetime1 = true;

	GunHanddle gunHanddle;

	public GameObject[] story;
  	void Start () {
		// GameManager persists across loads, so the kill count and the loss flag left over from
		// the last round are cleared here.
		GameManager.Instance.gameover=false;
		GameManager.Instance.numofchickenkill=0;
	    // levelenabler must run before enablechicken, because it sets the numofchicken count that
	    // enablechicken reads.
	    levelenabler();
		GameManager.Instance.timerStart=true;
		onetime=true;
		onetime1=true;
		enablechicken(GameManager.Instance.numofchicken);
		gunHanddle = GetComponent<GunHanddle>();
		Debug.Log("************************************************"+ GameManager.Instance.gamelevel);

	}
	void Update()
	{
			// A win needs every target down and no loss already flagged. onetime stops gamewin
			// from repeating on later frames.
			if(GameManager.Instance.numofchicken==GameManager.Instance.numofchickenkill && onetime && !GameManager.Instance.gameover ) 
		{
			Debug.Log("************************************************");
			gamewin();
			onetime=false;
		}

			if (GameManager.Instance.timerStart) 
			{
				// Time.timeSinceLevelLoad restarts at each load. With laptime 60, after 0.7 s the
				// display shows CeilToInt(59.3) = 60, and the timeout branch runs once timer drops
				// below 0.1.
				timer = laptime - Time.timeSinceLevelLoad; 
				GameObject.Find ("Timer").GetComponent <tk2dTextMesh> ().text = "" + Mathf.CeilToInt (timer);

				if (timer < 0.1f && onetime1) 
				{
					Debug.Log ("insidet he game over************************************");
					GameObject.Find ("Timer").GetComponent <tk2dTextMesh> ().text = "" + 0;
					gameOver ();
					onetime1=false;
		}
		// While targets remain, a raised gameover flag ends the round. The flag is then cleared so
		// that this runs only once.
		if(GameManager.Instance.gameover && GameManager.Instance.numofchicken!=GameManager.Instance.numofchickenkill)
			{
				gameOver ();
				GameManager.Instance.gameover= false;
			}

		}

		// The countdown keeps going below zero, so the display is pinned at 0.
		if (timer < 0.1f && GameManager.Instance.timerStart ) 
		{
			GameObject.Find ("Timer").GetComponent <tk2dTextMesh> ().text = "" + 0;
		}
		if (GameManager.Instance.timerStart) 
		{
			GameObject.Find ("Total").GetComponent <tk2dTextMesh> ().text = "" + GameManager.Instance.numofchicken;
			GameObject.Find ("TotalKill").GetComponent <tk2dTextMesh> ().text = "" + GameManager.Instance.numofchickenkill;
		}
	}
	//enable chickens
	void enablechicken(int numofchicken)
	{
		for(int index=0;index<numofchicken;index++)
		{
			chicken[index].SetActive(true);
		}
	}
	//when all chickens gets killed player Win
	void gamewin()
	{
		Player.GetComponent<FPSInputControllerMobile>().enabled=false;
		

			nextleveltext.SetActive(true);
		GameManager.Instance.timerStart=false;
		Rsume.SetActive(false);
		Replay.SetActive(false);
		Gameovertext.SetActive(false);
		gun.SetActive (false);
		timevalue.SetActive (false);
		pauseleveltext.SetActive(false);



	
		// Level 10 is treated as the last level, so its win dialog has no next-level button.
		if(GameManager.Instance.gamelevel == 10)
		{
			nextLevel.SetActive(false);
		}
		else{

			nextLevel.SetActive(true);
		}


		iTween.MoveTo(dilogbox,iTween.Hash("x",0,"time",1,"islocal",true));
	

		// Progress advances only when the level just won is at or below the saved one. With saved
		// 3, winning level 3 makes gamelevel 4 and saves 4; winning level 1 makes gamelevel 2 and
		// leaves 3 saved. The raised in-memory gamelevel is what nextlevel's reload plays.
		if(GameManager.Instance.gamelevel<= PlayerPrefs.GetInt("gamelevel",1))
		{
		GameManager.Instance.gamelevel=GameManager.Instance.gamelevel+1;
		int gamelevel= GameManager.Instance.gamelevel;
		if(gamelevel > PlayerPrefs.GetInt("gamelevel",1))
			PlayerPrefs.SetInt("gamelevel",gamelevel);

		}
		tk2dcam1.SetActive(false);
		player1.SetActive(false);

		AdsHandler.Instance.ShowChartboost();

	}

	void gameOver()
	{
		Replay.SetActive(true);
		Player.GetComponent<FPSInputControllerMobile>().enabled=false;
		GameManager.Instance.timerStart=false;
		gun.SetActive (false);
		tk2dcam.SetActive (false);
		tk2dcam1.SetActive(false);
		player1.SetActive(false);
		timevalue.SetActive (false);

		nextLevel.SetActive(false);
	
		Rsume.SetActive(false);
	Gameovertext.SetActive(true);
	pauseleveltext.SetActive(false);
	nextleveltext.SetActive( false );

	
	// Waits 0.8 s, slides the dialog in over one second, then calls StopGame on this object to
	// freeze time.
	iTween.MoveTo (dilogbox, iTween.Hash ("x", 0, "oncomplete", "StopGame", "onCompleteTarget", this.gameObject, "time", 1, "islocal", true,"delay",0.8f));



	AdsHandler.Instance.ShowAdmobInterstitial ();

	}
	void gamersume()
	{
		GameManager.Instance.timerStart=true ;
		Player.GetComponent<FPSInputControllerMobile>().enabled=true;
		gun.SetActive (true);
		tk2dcam.SetActive (true);
		tk2dcam1.SetActive(true);
		timevalue.SetActive (true);

	
		// Slides the dialog back to x 15.55 and restores the time scale and audio that gamepause
		// stopped.
		iTween.MoveTo (dilogbox, iTween.Hash ("x", 15.55, "oncomplete", string.Empty, "onCompleteTarget", this.gameObject ));
	 	Time.timeScale = 1.0f;
		AudioListener.pause=false;
	
}
	void gamepause()
	{
		Rsume.SetActive(true);
		Replay.SetActive(false);
		gun.SetActive (false);
		tk2dcam.SetActive (false);
		tk2dcam1.SetActive(false);
		Player.GetComponent<FPSInputControllerMobile>().enabled=false;
		timevalue.SetActive (false);
		
	
		// timeScale is set to 0 just after this call, so ignoretimescale is what lets the tween
		// still move. On completion, StopGame keeps time frozen but unpauses audio.
		iTween.MoveTo (dilogbox, iTween.Hash ("x", 0, "oncomplete", "StopGame", "onCompleteTarget", this.gameObject, "time", 1, "islocal", true, "ignoretimescale", true));

		nextLevel.SetActive(false);
		Gameovertext.SetActive(false);
		nextleveltext.SetActive( false );
		pauseleveltext.SetActive(true);
		Time.timeScale =0.0f;
		AudioListener.pause=true;
		AdsHandler.Instance.ShowChartboost();

	}
	/// <summary>
	/// iTween completion callback: freezes time once the dialog has arrived.
	/// </summary>
	void StopGame()
	{
		Time.timeScale =0.0f;
		AudioListener.pause=false;
	  
	}
	/// <summary>
	/// Reloads the current scene with gamelevel unchanged. Time.timeScale is global and survives
	/// the load, so it must be reset first.
	/// </summary>
	void gamerestart()
	{
		GameManager.Instance.timerStart=true;
       Time.timeScale = 1.0f;
	   AudioListener.pause=false;
		Application.LoadLevel(Application.loadedLevel);
	}
	void Menu()
	{
		Time.timeScale = 1.0f;
		AudioListener.pause=false;
		
	
		Application.LoadLevel(0);
	}
	/// <summary>
	/// Reloads the same scene. The following level comes from gamelevel, which gamewin has already
	/// raised.
	/// </summary>
	void nextlevel()
	{
		GameManager.Instance.timerStart=true;
		Time.timeScale = 1.0f;
		AudioListener.pause=false;
		Player.GetComponent<FPSInputControllerMobile>().enabled=true;
		AudioListener.pause=false;
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Puts the panel at x 0 for two seconds, then at x 10, keeping y and setting z to 6. The wait
	/// uses scaled time, so pausing stretches it.
	/// </summary>
	private IEnumerator shownotification(GameObject notification)
	{
		
		Debug.Log ("inside the button");
		notification.transform.localPosition =new Vector3(0,notification.transform.localPosition.y,6) ;
		yield return new WaitForSeconds (2);
		notification.transform.localPosition =new Vector3(10,notification.transform.localPosition.y,6) ;
		
	}

	/// <summary>
	/// Maps levels 1 to 10 to a countdown, a target count and story panel number level−1. Any other
	/// level keeps the inspector laptime and the previous numofchicken.
	/// </summary>
	void levelenabler()
	{
		if(GameManager.Instance.gamelevel==1)
		{
			laptime=60;
			GameManager.Instance.numofchicken=1;

			StartCoroutine (shownotification (story [0]));
			
		}
		if(GameManager.Instance.gamelevel==2)
		{
			
			laptime=120;
			GameManager.Instance.numofchicken=2;
			StartCoroutine (shownotification (story [1]));
		}
		if(GameManager.Instance.gamelevel==3)
		{
			
			
			laptime=180;
			GameManager.Instance.numofchicken=3;
			StartCoroutine (shownotification (story [2]));

		}
		if(GameManager.Instance.gamelevel==4)
		{

			laptime=220;
			GameManager.Instance.numofchicken=4;
			StartCoroutine (shownotification (story [3]));

		}
		if(GameManager.Instance.gamelevel==5)
		{

			laptime=250;
			GameManager.Instance.numofchicken=5;
			StartCoroutine (shownotification (story [4]));

	}
		if(GameManager.Instance.gamelevel==6)
		{

			laptime=300;
			GameManager.Instance.numofchicken=6;
			StartCoroutine (shownotification (story [5]));

		}
		if(GameManager.Instance.gamelevel==7)
		{

			laptime=320;
			GameManager.Instance.numofchicken=7;
			StartCoroutine (shownotification (story [6]));

		}
		if(GameManager.Instance.gamelevel==8)
		{

			laptime=380;
			GameManager.Instance.numofchicken=8;
			StartCoroutine (shownotification (story [7]));

		}
		if(GameManager.Instance.gamelevel==9)
		{
			
			laptime=420;
			GameManager.Instance.numofchicken=9;
			StartCoroutine (shownotification (story [8]));

		}
		if(GameManager.Instance.gamelevel==10)
		{

			laptime=480;
			GameManager.Instance.numofchicken=11;
			StartCoroutine (shownotification (story [9]));
		}
	}

	/// <summary>
	/// Forwards to the GunHanddle on this object, fetched in Start.
	/// </summary>
	void shoot()
	{
		Debug.Log ("*****************shot");
		gunHanddle.Shoot();
	}

	void Zoom()
	{
		Debug.Log ("*****************zoom");
		gunHanddle.ZoomToggle();
	}
}
