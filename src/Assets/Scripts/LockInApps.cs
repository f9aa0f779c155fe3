/*
 * On first launch, sets the flag and saves level 1 as the highest unlocked level.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
		
		

	// Use this for initialization
	void Start () {
		if(!PlayerPrefsX.GetBool("firsttime",false))
		{
			PlayerPrefsX.SetBool("firsttime",true);
			PlayerPrefs.SetInt("gamelevel",1);
		}
	}

}
