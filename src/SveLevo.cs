/*
 * At start, moves the object to the world x of the screen's left edge and keeps its y.
 */
using UnityEngine;

public class SveLevo : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		transform.position = new Vector3(Camera.mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x,transform.position.y, transform.position.y);
	}
}
