using UnityEngine;

public class Chicken : MonoBehaviour {

	//when the gun hits a chicken it gets killed
	void Hit()
	{
		// Hidden, not destroyed, so later shots at it find it inactive and skip it.
		gameObject.SetActive(false);
		GameManager.Instance.numofchickenkill=GameManager.Instance.numofchickenkill+1;
	}
}
