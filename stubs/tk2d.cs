// Stand-in for the 2D Toolkit plug-in (not rebuilt): sprites keep their colour and sprite name, buttons keep their
// target and message (the host delivers taps), animators play a clip of 1 s of game time.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	internal string spriteName = "";

	public void SetSprite(string name) { spriteName = name; }

	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(transform.localScale.x, transform.localScale.y, 0)); }
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
}

public class tk2dSpriteAnimationClip
{
	internal float length = 1f;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
	internal bool playing;
	float played;

	public void Play() { playing = true; played = 0; Debug.Log("[tk2d] Play " + name); }
	public void Stop() { playing = false; }

	void Update()
	{
		if (!playing) return;
		played += Time.deltaTime;
		if (played < clip.length - 1e-4f) return;
		playing = false;
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}
