/*
 * Sets the material's texture offset once, and its tiling either from fixed values or from the
 * object's local scale times ScaleFactor.
 */
using UnityEngine;

public class UvSetup : MonoBehaviour
{
	public Vector2 Offset;

	public Vector2 Tiling = Vector2.one;
	public bool AutoTilingOnScale = false;
	public Vector2 ScaleFactor = Vector2.one;

	private void Awake ()
	{
		var r = GetComponent<Renderer> ();
		r.material.mainTextureOffset = Offset;
		if (AutoTilingOnScale)
			r.material.mainTextureScale = new Vector2 (transform.localScale.x * ScaleFactor.x, transform.localScale.y * ScaleFactor.y);
		else
			r.material.mainTextureScale = Tiling;
	}
}
