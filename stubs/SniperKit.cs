// Stand-in for the sniper kit: the gun that Controlls fires and zooms, and the player's touch controls.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	// what the crosshair is on; the kit finds it with a raycast, the host sets it
	public GameObject target;
	bool zoomed;

	public void Shoot()
	{
		if (target != null && target.activeSelf)
			target.SendMessage("Hit");
	}

	public void ZoomToggle()
	{
		zoomed = !zoomed;
		Debug.Log(zoomed ? "Zoom in" : "Zoom out");
	}
}

public class FPSInputControllerMobile : MonoBehaviour {}
