// Stand-in for the CameraPath asset-store package: while playing, the animator's percentage rises
// by deltaTime over the path's duration, up to 1.
using System;
using UnityEngine;

public class CameraPath : MonoBehaviour { }

public class CameraPathAnimator : MonoBehaviour {
	public float duration = 10f;
	public float percentage;
	public Transform animationObject;
	public bool isPlaying;

	public void Play () { isPlaying = true; }
	public void Pause () { isPlaying = false; }
	public void Seek (float value) { percentage = value; }

	void Update () {
		if (isPlaying) percentage = Math.Min(1f, percentage + Time.deltaTime / duration);
	}
}
