using UnityEngine;

/// <summary>
/// A shared sprite sheet animation: the offsets of its frame columns, played at Fps.
/// </summary>
public class UvAnimation : ScriptableObject {
	public string Name;
	public float Fps;
	public bool Loop;
	public float[] Offsets;
}
