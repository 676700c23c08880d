// Stand-in for Spine's SkeletonAnimation component (Spine's runtime is not available here). It only
// holds what the game sets: the animation's name, its speed and whether it loops. No playback: that
// is the renderer's part.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
	public string AnimationName = "";
	public float timeScale = 1;
	public bool loop = true;
}
