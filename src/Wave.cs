/*
 * Grows and spins an expanding ring that fades in and out over Duration, calls Ghost.Show once
 * when the ring reaches the ghost, and then deactivates itself.
 */
using UnityEngine;

public class Wave : FakeSprite {
	public float Duration = 2f;
	public float RotationSpeed = 20f;
	public float ScaleSpeed = 5f;

	public Ghost Ghost;

	private float _startTime;
	private Renderer _renderer;

	private bool _ghostHit;

	void Start () {
		_renderer = GetComponentInChildren<Renderer> ();
	}

	void OnEnable () {
		_startTime = Time.time;
		_ghostHit = false;
	}

	void OnDisable()
	{
		_renderer.material.SetFloat ("_Alpha", 0);
		transform.localScale = Vector3.zero;
	}

	void Update () {
		// Sine over half a period: with Duration 2 it is 0 at start, about 1 at 1 s, and negative
		// after 2 s.
		float p = Mathf.Sin ((Time.time - _startTime) * 3.1415f / Duration);

		transform.Rotate (Vector3.forward * RotationSpeed * Time.deltaTime);
		transform.localScale = Vector3.one * (Time.time - _startTime) * ScaleSpeed;

		_renderer.material.SetFloat ("_Alpha", p);

		if (!_ghostHit) {
			// Half the scale is used as the ring's radius.
			if (Vector3.Distance (transform.position, Ghost.transform.position) <= transform.localScale.x / 2) {
				_ghostHit = true;

				Ghost.Show ();
			}
		}

		if (p < 0)
			gameObject.SetActive (false);

		FaceCamera ();
	}
}
