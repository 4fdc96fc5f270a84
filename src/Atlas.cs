/*
 * On start, scales tile corners (x1,y1) and (x2,y2) by 1/Tiles into the attached mesh's four UVs,
 * then destroys this component.
 */
using UnityEngine;

public class Atlas : MonoBehaviour {
	
	public int x1;
	public int y1;
	public int x2;
	public int y2;
	public float Tiles;
	
	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;
	
	void Start () {
		
		// Both y values are doubled first; e.g. Tiles 8 and y1 1 give v 0.25.
		y1 = y1*2;
		y2 = y2*2;
		
		uvv1.x = x1*(1/Tiles);
		uvv1.y = y1*(1/Tiles);
		
		uvv2.x = x2*(1/Tiles);
		uvv2.y = y1*(1/Tiles);
		
		uvv3.x = x2*(1/Tiles);
		uvv3.y = y2*(1/Tiles);
		
		uvv4.x = x1*(1/Tiles);
		uvv4.y = y2*(1/Tiles);
		
		Mesh ms;
		MeshFilter ss;
		ss = (MeshFilter)gameObject.GetComponent("MeshFilter");
		ms = ss.mesh;
		
		ms.uv = new Vector2[]{uvv1,uvv2,uvv4,uvv3};
		
		Destroy(this);	
	}
}
