using UnityEngine;

/// <summary>
/// The rate prompt, index 12 in MogaGlavnaScena.MogaEkrani (its child RateMoga sends the
/// gamepad's choice here). Built as TweetEkran: rating calls Komunikacija's Rate and writes
/// "rejtovano", so HighscoreEkran does not ask again.
/// </summary>
public class RateEkran : TweetEkran {

	protected override string Ime { get { return "Rate"; } }
	protected override string Kljuc { get { return "rejtovano"; } }
	protected override int Indeks { get { return 12; } }

	void MogaRate()
	{
		MogaTweet();
	}
}
