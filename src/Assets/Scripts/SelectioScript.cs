/*
 * Drives the level-select screen. On start it shows a lock object for each level above the saved
 * highest unlocked level, then shows an ad. Each loadlevelN button sets GameManager.gamelevel to
 * N+1. If that level is unlocked, load shows the wait panel and loads scene 2, where Controlls
 * reads gamelevel.
 */
using UnityEngine;

public class SelectioScript : MonoBehaviour {
		int i;
	
	public GameObject pleaswait;
	bool AllowtoenterScene;
	string track="lock";

		// Use this for initialization
	void Start () {
		// Checked only in Start, so it acts only if Escape is held on the first frame.
		if(Input.GetKey(KeyCode.Escape))
		{	
			Application.LoadLevel(Application.loadedLevel-1);
				
	}
	pleaswait.SetActive(false);
		Debug.Log(PlayerPrefs.GetInt("gamelevel",1));
		// With saved 3, lock1 to lock3 are hidden and lock4 to lock10 are shown. GameObject.Find
		// sees only active objects, so each lock must start active.
		for(i=1;i<11;i++)
		{
		if(i<=PlayerPrefs.GetInt("gamelevel",1))
		{
					GameObject.Find(track+i).SetActive(false);
		}
			else
			{
				GameObject.Find(track+i).SetActive(true);
			}
		}
		
		showad() ;
        
}
		
	
	// Update is called once per frame
	void Update () {


    }

 void  loadlevel()
	{
		GameManager.Instance.gamelevel = 1 ;
		// For a locked level, gamelevel stays set but nothing loads.
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}

	}
	void  loadlevel1()
	{
		GameManager.Instance.gamelevel = 2 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}

}
	void  loadlevel2()
	{
		GameManager.Instance.gamelevel = 3 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel3()
	{
		GameManager.Instance.gamelevel = 4 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel4()
	{
		GameManager.Instance.gamelevel = 5 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel5()
	{
		GameManager.Instance.gamelevel = 6 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel6()
	{

		GameManager.Instance.gamelevel = 7 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel7()
	{
		GameManager.Instance.gamelevel = 8 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}
	void  loadlevel8()
	{
		
		GameManager.Instance.gamelevel = 9 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}


	void  loadlevel9()
	{
		GameManager.Instance.gamelevel = 10 ;
		if(GameManager.Instance.gamelevel<=PlayerPrefs.GetInt("gamelevel",1))
		{
			load();
		}
	}

	void load(){
		pleaswait.SetActive(true);

		Application.LoadLevel(2);

		Destroy(GameObject.Find("sound"));



		AdsHandler.Instance.InitializeAdmobBanner ();
	}
	void showad()
	{
		AdsHandler.Instance.ShowAdmobInterstitial ();
	}

	void back()
	{
		Application.LoadLevel(0);


		AdsHandler.Instance.InitializeAdmobBanner ();
	}
}
