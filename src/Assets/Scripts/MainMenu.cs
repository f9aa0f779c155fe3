/*
 * Handles the main-menu buttons and the exit dialog. GameManager.ismenuclickable acts as a lock:
 * once the exit dialog or the mode panel is open, the other buttons and Escape do nothing until
 * nobtn clears it.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	// Escape opens the exit dialog only while the lock is clear, and sets the lock so that holding
	// the key does not retrigger it.
	if(Input.GetKey(KeyCode.Escape)&& !GameManager.Instance.ismenuclickable)
		{
			GameManager.Instance.ismenuclickable=true;
			ExitDialog();
		}
	}
	void morefun()
	{if(!GameManager.Instance.ismenuclickable)
		Application.OpenURL("https://play.google.com/store/search?q=ExampleStudio");}  
	void Play()
	{if(!GameManager.Instance.ismenuclickable)
		Application.LoadLevel(1);
	}
	void modeselect()
	{
		if(!GameManager.Instance.ismenuclickable)
		{
		iTween.MoveTo(GameObject.Find("Mode"),iTween.Hash("y",0f,"time",0.5f,"easeType",iTween.EaseType.easeInOutBounce));
			GameManager.Instance.ismenuclickable=true;
		}
	}
	void Rateus()
	{if(!GameManager.Instance.ismenuclickable)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.wild.boar.hunter");
	} 
	void MoreFun()
	{if(!GameManager.Instance.ismenuclickable)
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		
	} 
	//dilog box logic
	void ExitDialog()
	{
		
		
		iTween.MoveTo(GameObject.Find("ExitDialog"),iTween.Hash("x",0f,"time",0.5f,"easeType",iTween.EaseType.linear));
	}
	void yesbtn()
	{
		
		
		Application.Quit();
	}
	void nobtn()
	{
		GameManager.Instance.ismenuclickable=false;

	// Slides the exit dialog back to x 13.
	iTween.MoveTo(GameObject.Find("ExitDialog"),iTween.Hash("x",13f,"time",0.5f,"easeType",iTween.EaseType.linear));
	}
}
