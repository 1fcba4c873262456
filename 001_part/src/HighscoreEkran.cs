/*
 * Runs the end-of-level score screen. On enable it hides the gameplay objects, resets the time
 * scale and animates the stored high score into the Score text. Buttons use the same
 * press-and-release raycast check as the other screens. Continue or close leads to the
 * level-passed screen; after a confirmed death it leads instead to a tweet, like or rate prompt,
 * or to NijeProsaoEkran, with a persisted counter choosing which. Flags set in Start from
 * PlayerPrefs key presence skip prompts whose keys already exist, and the Facebook button sends
 * the score to the Komunikacija object.
 */
using UnityEngine;
using System.Collections;

public class HighscoreEkran : MonoBehaviour {

	public GameObject ZvukGame;
	public GameObject Brus;
	public GameObject MonsteriSvi;
	public GameObject KomunikacijaGame;
	public GameObject TweetEkran;
	public GameObject LikeEkran;
	public GameObject RateEkran;
	public GameObject ProsaoLevelEkran;
	public GameObject NijeProsaoEkran;
	
	string rez;
	int NoviHighScore;
	public TextMesh Score;
	private bool  Rejtovano;
	
	private bool  Lajkovano;
	private bool  Tvitovano;
	/// <summary>
	/// Counts how many times the prompt chooser has run, starting at 1; it is saved under
	/// brojPrikazivanja, so the count carries across sessions.
	/// </summary>
	private int brojPrikazivanja = 1;
	string[] slova = new string[]{
		"!", // 0
		"@", 
		"#", 
		"$", 
		"%",
		"^", 
		"&", 
		"(", 
		")",
		"-", // 9
		"?", // 10
		"<",
		">",
		"~",
		"`",
		"??",
		":",
		";",};
	void Start ()
	{
		// Same camera-x alignment as the other screens, keeping this object's own y and z.
		this.gameObject.transform.position = new Vector3(Camera.main.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
		KomunikacijaGame = GameObject.Find("Komunikacija");
		// On first run the key is seeded with 1, matching the field's initial value.
		if(PlayerPrefs.HasKey("brojPrikazivanja"))
		{
			this.brojPrikazivanja = PlayerPrefs.GetInt("brojPrikazivanja");
		}
		else
		{
			PlayerPrefs.SetInt("brojPrikazivanja",1);
		}
		// Only key presence is tested, so any stored value marks that prompt as done.
		if(PlayerPrefs.HasKey("rejtovano"))
		{
			Rejtovano = true;
		}
		if(PlayerPrefs.HasKey("lajkovano"))
		{
			Lajkovano = true;
		}
		if(PlayerPrefs.HasKey("tvitovano"))
		{
			Tvitovano = true;
		}
		
	}
	/// <summary>
	/// Builds a comma-grouped string by walking the digits right to left and adding a comma before
	/// every third digit already placed. For 1234567 the counter is 3 before the digit 4 and 6
	/// before the digit 1, which gives 1,234,567.
	/// </summary>
	void PrevediScore(int p){
		int brojac = 0;
				string a = string.Empty;
				string stringIn = p.ToString();
				for(int i = stringIn.Length-1;i>-1;i--)
				{
					if(brojac % 3 ==0 && brojac != 0)
					{
						a = "," + a;
					}
					brojac++;
					a = stringIn[i] + a ;			
				}
				Score.text = a;
				Debug.Log(a);
	}
	void OnEnable()
	{
		MogaGlavnaScena.MogaAktivanEkran = 9;
		Brus.SetActive(false);
		MonsteriSvi.SetActive(false);
		// Time scale is forced to 1 because the WaitForSeconds delays in Punjenje2 use scaled time
		// and would stall if the game were left at 0.
		Time.timeScale = 1;
		// GetInt returns 0 when the highscore key is missing, and 0 takes the one-digit path in
		// Punjenje2.
		NoviHighScore = PlayerPrefs.GetInt("highscore");
		print("script was enabled ");
		StartCoroutine(Punjenje2());
	}
	/// <summary>
	/// Counts the text up from 0 to the score, waiting 1/score seconds between values; for 200 each
	/// step waits 0.005 s.
	/// </summary>
	IEnumerator  Punjenje()
	{
		Debug.Log("timescale " + Time.timeScale);
		float a = 1f/NoviHighScore;
		Debug.LogError("ceka " + a);
		for(int i=0 ; i<=NoviHighScore;i++)
		{
			Score.text = i.ToString();
			yield return new WaitForSeconds(a);
		}
	}
	/// <summary>
	/// Slot-machine reveal. The digit count comes from successive division: 472/10 is 47, 472/100
	/// is 4 and 472/1000 is 0, so 3 digits. Random digits are shown first, then digits lock in from
	/// the right. Each step waits 0.01 s before the exact score is finally set.
	/// </summary>
	IEnumerator  Punjenje2()
	{
		int broj_cifara = 0;
		if(NoviHighScore / 10<1)
			broj_cifara = 1;
		else if(NoviHighScore / 100<1)
				broj_cifara = 2;
			else if(NoviHighScore / 1000<1)
					broj_cifara = 3;
				else if(NoviHighScore / 10000<1)
						broj_cifara = 4;
					else
						broj_cifara = 5;
		Debug.Log("Broj cifara: "+broj_cifara);				
		if(broj_cifara == 1)
		{
			for(int i=0 ; i<100;i++)
			{
			Score.text = Random.Range(0,10).ToString();
			yield return new WaitForSeconds(0.01f);
			}
			
			Score.text = NoviHighScore.ToString();
			
		}	
		else if(broj_cifara == 2)
		{
			int ostatak1 = NoviHighScore % 10;
			
			for(int i=0 ; i<50;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString(); 
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<50;i++)
			{
			Score.text =  Random.Range(0,10).ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			
			Score.text = NoviHighScore.ToString();
			
		}
		else if(broj_cifara == 3)
		{
			// For 472, ostatak1 is 2 and ostatak2 is 7, so the phases show random digits, then
			// ??2, then ?72, and finally 472.
			int ostatak1 = NoviHighScore % 10;
			int ostatak2 = NoviHighScore / 10 % 10;
				
			for(int i=0 ; i<30;i++)
			{
			Score.text =  Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString();
			yield return new WaitForSeconds(0.01f);
			}		
			for(int i=0 ; i<40;i++)
			{
			Score.text =  Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text =  Random.Range(0,10).ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			
			
			Score.text = NoviHighScore.ToString();
		}
		else if(broj_cifara == 4)
		{
			int ostatak1 = NoviHighScore % 10;
			int ostatak2 = NoviHighScore / 10 % 10;
			int ostatak3 = NoviHighScore / 100 % 10;

			for(int i=0 ; i<30;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString() +Random.Range(0,10).ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + ostatak3.ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			
			
			
			Score.text = NoviHighScore.ToString();
		}
		else if(broj_cifara == 5)
		{
			int ostatak1 = NoviHighScore % 10;
			int ostatak2 = NoviHighScore / 10 % 10;
			int ostatak3 = NoviHighScore / 100 % 10;
			int ostatak4 = NoviHighScore / 1000 % 10;
			
			for(int i=0 ; i<30;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString() +Random.Range(0,10).ToString() + Random.Range(0,10).ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString()+ ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + Random.Range(0,10).ToString() + ostatak3.ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			for(int i=0 ; i<40;i++)
			{
			Score.text = Random.Range(0,10).ToString() + ostatak4.ToString() + ostatak3.ToString() + ostatak2.ToString() + ostatak1.ToString();
			yield return new WaitForSeconds(0.01f);
			}
			
			
			
			Score.text = NoviHighScore.ToString();
			
		}

	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			// Only these three buttons animate or react; other hits still overwrite rez but are
			// ignored on release.
			if((rez == "ContinueDugme") || (rez == "xDugme") || (rez == "FacebookDugme"))
			{
				AnimateButton(GameObject.Find(rez),1);
			
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			if((rez == "ContinueDugme") || (rez == "xDugme") || (rez == "FacebookDugme"))
			{
				AnimateButton(GameObject.Find(rez),2);
				string  now = RaycastFunct(Input.mousePosition);
				if(rez == now)
				{
					if((now=="ContinueDugme")  || (now=="xDugme") )
					{						
						// After a confirmed death, levels above 5 go through the prompt chooser
						// and lower levels go straight to Reklame.
						if(UmreoSkripta.PotvrdjenaSmrt)
						{
							
							
							if(PlayerPrefs.GetInt("nivo") > 5){
								PrikaziTwFbRateReklame();
							}
							else
							{
								// Reklame runs synchronously up to its first yield, so
								// NijeProsaoEkran is already active when this screen deactivates
								// itself and stops the coroutine.
								StartCoroutine(Reklame());
							}
							this.gameObject.SetActive(false);
						}
						else
						{
						
							ProsaoLevelEkran.SetActive(true);
							this.gameObject.SetActive(false);
							
						}
					}
					if(	now == "FacebookDugme")
					{
							StartCoroutine(Facebook());
						
					}	
				
				}
			}			
		}
	}
	/// <summary>
	/// Picks at most one follow-up screen per call from the counter and the done flags, then
	/// advances and saves the counter. For example, a player who has liked but not tweeted gets the
	/// tweet prompt on call 1, and gets the rate prompt on call 2 if not yet rated.
	/// </summary>
	public void PrikaziTwFbRateReklame()
	{
		// On the third showing the tweet prompt comes first, on the first showing the like prompt,
		// on the second the rate prompt; any other count falls through to Reklame.
		if(brojPrikazivanja == 3)
		{
			if(!Tvitovano)
			{
				this.TweetEkran.SetActive(true);
			}
			else
				if(!Lajkovano)
			{
				LikeEkran.SetActive(true);
			}
			else
			{
				StartCoroutine(Reklame());
			}
		}
	    else if(brojPrikazivanja == 1)
		{
			Debug.Log("LAJKUJ");
				if(!Lajkovano)
			{
				LikeEkran.SetActive(true);
			}
			else
				if(!Tvitovano)
			{
				this.TweetEkran.SetActive(true);
			}
			else
			{
				StartCoroutine(Reklame());
			}
		}
		else if(brojPrikazivanja == 2 && !Rejtovano)
		{
			RateEkran.SetActive(true);
		}
		else
		{
			StartCoroutine(Reklame());
		}
		
		// Incremented on every path, including the Reklame fallbacks, so each call uses up one
		// count.
		brojPrikazivanja++;
		PlayerPrefs.SetInt("brojPrikazivanja",brojPrikazivanja);
	}
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0.0f,0.0f,4.71f));
		if(Physics.Raycast(ray,out hit,70))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	private void AnimateButton(GameObject btn,int Onoff)
	{
		if (btn.name != "Zatamni")
		{
			if (Onoff == 1)
			{
				// Unlike FacebookLike, the click sound here plays only when the Sounds preference
				// is 1.
				if(PlayerPrefs.GetInt("Sounds")==1)
				{
					ZvukGame.SendMessage ("PustiZvuk", 1);
				}
					btn.animation["DugmeScaleUp"].speed = 1;
					btn.animation.Play ("DugmeScaleUp");
			}
			else
			{
					btn.animation["DugmeScaleUp"].speed = -1;
					btn.animation["DugmeScaleUp"].normalizedTime = 1;
					btn.animation.Play ("DugmeScaleUp");
		}
		}
	}
	/// <summary>
	/// A score of 0 or less is sent as 1, so FacebookScore receives a positive value.
	/// </summary>
	IEnumerator Facebook()
	{
		if(NoviHighScore>0)
		{
			KomunikacijaGame.SendMessage("FacebookScore", NoviHighScore);
		}
		else
		{
			KomunikacijaGame.SendMessage("FacebookScore", 1);
		}
		yield return null;	
	}
	/// <summary>
	/// Shows NijeProsaoEkran at once; the single yield after that does nothing further.
	/// </summary>
	IEnumerator Reklame()
	{
		Debug.Log("Reklame " + brojPrikazivanja);
		
		
		this.NijeProsaoEkran.SetActive(true);
		yield return null;
	}
	
	/// <summary>
	/// Same branching as the Continue and close buttons, without a raycast; MogaContinue repeats it
	/// exactly.
	/// </summary>
	void MogaBack()
	{
		if(UmreoSkripta.PotvrdjenaSmrt)
						{
							
							
							if(PlayerPrefs.GetInt("nivo") > 5){
								PrikaziTwFbRateReklame();
							}
							else
							{
								StartCoroutine(Reklame());
							}
							this.gameObject.SetActive(false);
						}
						else
						{
						
							ProsaoLevelEkran.SetActive(true);
							this.gameObject.SetActive(false);
							
						}
	}
	void MogaContinue()
	{
		if(UmreoSkripta.PotvrdjenaSmrt)
						{
							
							
							if(PlayerPrefs.GetInt("nivo") > 5){
								PrikaziTwFbRateReklame();
							}
							else
							{
								StartCoroutine(Reklame());
							}
							this.gameObject.SetActive(false);
						}
						else
						{
						
							ProsaoLevelEkran.SetActive(true);
							this.gameObject.SetActive(false);
							
						}
	}
	/// <summary>
	/// Shares the same score message as the Facebook button.
	/// </summary>
	void MogaShareFB()
	{
		StartCoroutine(Facebook());
	}
}
