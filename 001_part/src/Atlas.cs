/*
 * Maps this object's four-vertex mesh onto one rectangle of a square texture grid with Tiles cells
 * per side. The rectangle starts at cell kolona, red and spans duzina by visina cells, and the
 * script then removes itself.
 */
using UnityEngine;

public class Atlas : MonoBehaviour
{
	public int red;
	public int kolona;
	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;

	public int duzina = 1;
	public int visina = 1;
	public float Tiles = 8f;
	// Use this for initialization
	void Start ()
	{
		//pomeranje, da uzme duplice
		
		uvv1.x = (float )kolona/Tiles;
		uvv1.y = (float )red/Tiles;

		
		uvv2.x = (float )(kolona + duzina)/Tiles;
		uvv2.y = (float )red/Tiles;
		
		
		uvv3.x = (float )(kolona + duzina)/Tiles;
		uvv3.y = (float )(red + visina)/Tiles;
		
		
		uvv4.x = (float )kolona/Tiles;
		uvv4.y = (float )(red + visina)/Tiles;
		
		
		Mesh mesh  = new Mesh();
		MeshFilter mfe = new MeshFilter();
		mfe = (MeshFilter)gameObject.GetComponent("MeshFilter");     //assign mesh
		mesh = mfe.mesh;
		
		
		// Corner order follows the mesh's vertex order.
		mesh.uv = new Vector2[]{uvv1,uvv2,uvv4,uvv3};
		
		// skida skriptu
		Destroy(this);
	}
	
}
