/*
 * Weapon data holding its sprite, its audio clips and a shared tag, and facing the camera whenever
 * it is enabled.
 */
using UnityEngine;

public class Weapon : FakeSprite {
	public Sprite Image;

	public AudioClip UseClip;
	public AudioClip ClueClip;
	public AudioClip PickClip;

	public static string TAG = "Weapon";

	void Start() {
		Sprite = transform;
	}

	void OnEnable() {
		FaceCamera();
	}
}
