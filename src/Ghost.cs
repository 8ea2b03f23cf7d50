/*
 * Makes this object active when another script calls Show.
 */
using UnityEngine;

public class Ghost : MonoBehaviour {
	public void Show() {
		gameObject.SetActive(true);
	}
}
