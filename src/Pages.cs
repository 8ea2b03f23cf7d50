/*
 * Shows one child of this object at a time as a page, stepping through them with the horizontal
 * input axis and showing the previous or next label only where that page exists.
 */
using UnityEngine;

public class Pages : MonoBehaviour
{
	int active = 0;

	private float lastChange = 0;

	public GameObject nextPageLabel;
	public GameObject prevPageLabel;

	void Start()
	{
		foreach (Transform child in transform)
			child.gameObject.SetActive(false);

		Change(active);
	}

	void Update()
	{
		// Allows at most one page step per half second, so holding the stick doesn't skip pages
		// every frame.
		if (Time.time - lastChange > .5f)
		{
			if (Input.GetAxis("Horizontal") > 0.2f)
			{
				lastChange = Time.time;
				Change(active + 1);
			}

			if (Input.GetAxis("Horizontal") < -0.2f)
			{
				lastChange = Time.time;
				Change(active - 1);
			}
		}
	}

	private void Change(int page)
	{
		// Steps past either end are ignored, so paging stops at the first and last page instead of
		// wrapping.
		if (page < 0 || page >= transform.childCount)
			return;

		transform.GetChild(active).gameObject.SetActive(false);

		active = page;

		transform.GetChild(active).gameObject.SetActive(true);

		prevPageLabel.SetActive(page > 0);
		nextPageLabel.SetActive(page < transform.childCount - 1);
	}
}
