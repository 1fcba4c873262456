/*
 * Sets this object's mesh UVs to one block of a Tiles-by-Tiles texture grid, then removes itself.
 */
using UnityEngine;

public class Atlas1 : MonoBehaviour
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
		
		
		// Unlike Atlas, the far corner uvv3 comes second here, so the mesh's vertices must be
		// listed in that order; with Tiles 8 and kolona 2, u spans 0.25 to 0.375.
		mesh.uv = new Vector2[]{uvv1,uvv3,uvv2,uvv4};
		
		// skida skriptu
		Destroy(this);
	}
	
}
