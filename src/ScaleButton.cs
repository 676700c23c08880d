/*
 * Sets this object's scale to 1.2 for zoom in and back to 1 for zoom out.
 */
using UnityEngine;

public class ScaleButton : MonoBehaviour {
	
	public void ScaleZoomIn()
	{
		gameObject.transform.localScale = new Vector3 (1.2f,1.2f,1.2f);
	}
	public void ScaleZoomOut()
	{
		gameObject.transform.localScale = new Vector3 (1,1,1);
	}
}
