/*
 * Animates a sprite sheet by moving the renderer's texture offset. The x offset comes from a
 * frame-stepping coroutine, and the y offset comes from the facing direction. LateUpdate applies
 * both once per frame.
 */
using UnityEngine;

public class UvAnimator : MonoBehaviour
{
	public float UpOffset;
	public float DownOffset;
	public float LeftOffset;
	public float RightOffset;

	public UvAnimation[] Animations;

	private Renderer _renderer;

	private string _currentAnimationName;
	private Vector2 _offset = Vector2.zero;

	private void Awake ()
	{
		_renderer = GetComponentInChildren<Renderer> ();
		_offset = _renderer.material.mainTextureOffset;
	}

	public void SetDirection (Vector2 direction)
	{
		if (direction == Vector2.zero)
			return;

		// Horizontal wins ties, so a diagonal such as (1, 1) picks RightOffset.
		if (Mathf.Abs (direction.x) >= Mathf.Abs (direction.y)) {
			_offset.y = (direction.x > 0 ? RightOffset : LeftOffset);
		} else {
			_offset.y = (direction.y > 0 ? DownOffset : UpOffset);
		}
	}

	public void SetAnimation (string animation)
	{
		// Requesting the animation already playing does nothing, so calling this every frame
		// doesn't restart it.
		if (_currentAnimationName == animation)
			return;

		foreach (var anim in Animations) {
			if (anim.Name == animation) {
				StopAllCoroutines ();
				StartCoroutine (PlayAnimation (anim));
				return;
			}
		}

		Debug.LogError ("Cannot find animation '" + animation + "'");
	}

	private System.Collections.IEnumerator PlayAnimation (UvAnimation animation)
	{
		int frame = 0;

		_currentAnimationName = animation.Name;

		// This clamps the shared UvAnimation object itself, which also prevents dividing by zero
		// in the wait below.
		if (animation.Fps <= 1)
			animation.Fps = 1;

		do {
			_offset.x = animation.Offsets [frame];
			frame = (frame + 1) % animation.Offsets.Length;

			yield return new WaitForSeconds (1f / animation.Fps);
		} while (animation.Loop || frame > 0);

		// Clearing the name lets the same one-shot animation be requested again.
		_currentAnimationName = null;
	}

	private void LateUpdate ()
	{
		_renderer.material.mainTextureOffset = _offset;
	}

}
