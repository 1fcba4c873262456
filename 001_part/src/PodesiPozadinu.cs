/*
 * Builds the background for the level chosen in the main menu. It reads nivo from PlayerPrefs and
 * instantiates the matching prefab from Resources/Leveli, and for some levels it also switches on
 * extra scene objects. It then unloads assets nothing references anymore. Devices with more than
 * 800 MB of system memory get the _2 variant of each prefab, others the plain one.
 */
using UnityEngine;

public class PodesiPozadinu : MonoBehaviour
{
	public GameObject MaskaZaRonjenje;
	public GameObject Nivo2;
	public GameObject Nivo3;
	public GameObject Nivo4;
	public GameObject Nivo9;
	public GameObject Nivo12;
	
	/// <summary>
	/// Overwritten in Start before use, so its initial value never matters.
	/// </summary>
	private bool telefoniislabijiuredjaji = true;
	// Use this for initialization
	void Start ()
	{
		//preuzimh level je loaduje je u main menu
		
		int nivo = PlayerPrefs.GetInt("nivo");
		
		// systemMemorySize is in megabytes, so a 1024 MB device loads Leveli/3_level_2 for level 3
		// while a 768 MB one loads Leveli/3_level.
		if(SystemInfo.systemMemorySize > 800)
		{
			telefoniislabijiuredjaji = false;
		}
		else
		{
			telefoniislabijiuredjaji = true;
		}
		
		// A missing nivo key reads as 0, and any value outside 1 to 12 matches no case, so no
		// background is created.
		switch(nivo)
		{
			case 1:
			//nivo1
			{
				if(!telefoniislabijiuredjaji)
				{
					Debug.Log(" vece pozadine :) ");
					Instantiate(Resources.Load("Leveli/1_level_2"));
				}
				else
				{
					Debug.Log(" manje pozadine :) ");
					Instantiate(Resources.Load("Leveli/1_level"));
				}
				break;
			}
			
			case 2:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/2_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/2_level"));
				}
				
				Nivo2.SetActive(true);
				break;
			}
			
			case 3:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/3_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/3_level"));
				}
				Nivo3.SetActive(true);
				break;
			}
			
			case 4:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/4_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/4_level"));
				}
				
				Nivo4.SetActive(true);
				// Level 4 is the only case that turns on two objects, its level object and
				// MaskaZaRonjenje.
				MaskaZaRonjenje.SetActive(true);
				break;
			}
			
			case 6:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/6_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/6_level"));
				}
				break;
			}
			
			case 5:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/5_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/5_level"));
				}
				break;
			}
			
			case 7:
			{
			if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/7_level_2"));
				}
					else
				{
					Instantiate(Resources.Load("Leveli/7_level"));
				}
				break;
			}
			
			case 8:
			{
			if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/8_level_2"));
				}
					else
				{
					Instantiate(Resources.Load("Leveli/8_level"));
				}
				break;
			}
			
			case 9:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/9_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/9_level"));
				}
				
				Nivo9.SetActive(true);
				break;
			}
			
			case 10 :
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/10_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/10_level"));
				}
				break;
			}
			
			case 11 :
			{if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/11_level_2"));
				}
					else
				{
					Instantiate(Resources.Load("Leveli/11_level"));
				}
				break;
			}
			
			case 12:
			{
				if(!telefoniislabijiuredjaji)
				{
					Instantiate(Resources.Load("Leveli/12_level_2"));
				}
				else
				{
					Instantiate(Resources.Load("Leveli/12_level"));
				}
								
				Nivo12.SetActive(true);
				break;
			}
			
		}
		
		// Called after the instantiation, so assets used by the new background are still
		// referenced and stay loaded; only unreferenced ones are released.
		Resources.UnloadUnusedAssets();
	}
}
