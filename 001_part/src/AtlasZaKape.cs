/*
 * Chooses a texture grid cell from the device's local date and maps this object's four-vertex mesh
 * onto it with the same UV math as Atlas, then removes itself. Branches are tested top to bottom,
 * and the first one that matches sets red and kolona. When none matches, both keep their default
 * 0, which is the same cell as the first branch.
 */
using UnityEngine;

public class AtlasZaKape : MonoBehaviour {
	private int red;
	private int kolona;
	
	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;

	public int duzina = 1;
	public int visina = 1;
	public float Tiles = 8f;
	
	void Start ()
	{

		// The date comes from the local clock, so the choice follows the device's time zone and
		// clock setting.
		int godina = System.DateTime.Now.Year;
		int mesec = System.DateTime.Now.Month;
		int dan = System.DateTime.Now.Day;
		//black fridays
		if
		(
			(godina == 2020 && mesec == 11 && dan == 26)||
			(godina == 2019 && mesec == 11 && dan == 28)||
			(godina == 2018 && mesec == 11 && dan == 22)||
			(godina == 2017 && mesec == 11 && dan == 23)||
			(godina == 2016 && mesec == 11 && dan == 24)||
			(godina == 2015 && mesec == 11 && dan == 26)||
			(godina == 2014 && mesec == 11 && dan == 27)
		)
		{
			// Some branches list exact days for each year, so those branches never match in years
			// that are not listed.
			red = 0;
			kolona = 0;
		}
		//st patricks day
		else if( (mesec == 3 && dan == 15)||
			(mesec == 3 && dan == 16)||
			(mesec == 3 && dan == 17)||
			(mesec == 3 && dan == 18)||
			(mesec == 3 && dan == 19))
		{
			red = 2;
			kolona = 3;
		}
		//seventh birthday
		else if((mesec == 2 && dan == 13)||
			(mesec == 2 && dan == 14)||
			(mesec == 2 && dan == 15))
		{
			// This is the only branch that widens the block to two by two cells, so with Tiles 8
			// the UVs span 0.75 to 1 in u and 0.5 to 0.75 in v.
			red = 4;
			kolona = 6;
			duzina = 2;
			visina = 2;
		}
		// novembar messages
		else if(
			(mesec == 10 && dan > 27)||
			(mesec == 11 && dan == 1))
		{
			red = 4;
			kolona = 3;
		}
		// birthday
		else if
		( 
			(mesec == 7 && dan == 4)
		)
		{
			red = 2;
			kolona = 0;
		}
		//christmas
		else if(
			(mesec == 12 && dan > 23)||
			(mesec == 1 && dan < 3))
		{
			red = 4;
			kolona = 0;
		}
		
		//happy easter
		else if
		(
			(godina == 2020 && mesec == 4 && dan > 8 && dan < 15)||
			(godina == 2019 && mesec == 4 && dan > 17 && dan < 24)||
			(godina == 2018 && ((mesec == 3 && dan > 28 )||(mesec == 4 && dan < 4)))||
			(godina == 2017 && mesec == 4 && dan > 12 && dan < 19)||
			(godina == 2016 && mesec == 3 && dan > 23 && dan < 30)||
			(godina == 2015 && mesec == 4 && dan < 8)||
			(godina == 2014 && mesec == 4 && dan > 16 && dan < 23)
		)
		{
			red = 0;
			kolona = 3;
		}
		
		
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
		
		
		mesh.uv = new Vector2[]{uvv1,uvv2,uvv4,uvv3};
		
		// skida skriptu
		Destroy(this);
		
	}
}
