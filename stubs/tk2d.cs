// Stand-in for 2D Toolkit: the text mesh that the HUD writes to, and the sprite types that GameManager names.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dSprite : MonoBehaviour {}

public class tk2dSpriteAnimator : MonoBehaviour {}
