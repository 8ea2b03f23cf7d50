using UnityEngine;

public class FakeSprite : MonoBehaviour {
	public Transform Sprite;

	/// <summary>
	/// Turns Sprite toward the camera, keeping its own spin about its forward axis.
	/// </summary>
	protected void FaceCamera() {
		var camera = Camera.main.transform.eulerAngles;
		Sprite.eulerAngles = new Vector3(camera.x, camera.y, Sprite.eulerAngles.z);
	}
}
