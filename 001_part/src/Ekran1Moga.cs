/*
 * Moves a gamepad highlight over nine menu buttons. A single index picks which entry of
 * MogaDugmici is shown, and the four direction handlers move that index through a fixed grid map.
 * The A handler sends the chosen action to the parent object by message name. Every handler ends
 * in UkljuciMoga, which hides all highlights and then shows the current one. Two buttons that are
 * only sometimes active change the map: when both are active, index 8 sits to the right of 0 and
 * above 3; otherwise it sits to the right of 3.
 */
using UnityEngine;

public class Ekran1Moga : MonoBehaviour {

    /// <summary>
    /// Highlight objects in index order. Entry i must match the action sent for i in
    /// ADugmePritisnuto (0 play through 8 help), and the array needs at least nine entries because
    /// every index up to 8 can be reached.
    /// </summary>
    public GameObject[] MogaDugmici;
    /// <summary>
    /// Currently highlighted entry. OnEnable does not reset it, so reopening the screen shows the
    /// last highlight.
    /// </summary>
    private int indeksaktivnogmoga = 0;
    /// <summary>
    /// Their activeInHierarchy state decides the routes to and from indices 6, 7 and 8.
    /// </summary>
    public GameObject PonekadAktivnoDugme1,PonekadAktivnoDugme2;
    /// <summary>
    /// Shows the highlight only when the controller flag is set; otherwise every highlight is
    /// hidden.
    /// </summary>
    void OnEnable()
    {
        if(MogaPrvaScena.moga)
        {
            UkljuciMoga();
        }
        else
        {
            IskljuciMoga();
        }
    }
    /// <summary>
    /// Up: 0 rises to 1, and the bottom row 4 to 8 climbs to 0. Index 3 goes to 8 only when both
    /// optional buttons are active. Indices 1 and 2 have nothing above them and stay where they
    /// are.
    /// </summary>
    private void naGore()
    {
       switch (indeksaktivnogmoga)
        {
            case 0: //play
                indeksaktivnogmoga = 1;
                break;
            case 1:
                indeksaktivnogmoga = 1;
                break;
            case 2:
                indeksaktivnogmoga = 2;
                break;
            case 3:
			if(PonekadAktivnoDugme1.activeInHierarchy && PonekadAktivnoDugme2.activeInHierarchy)
			{
				indeksaktivnogmoga = 8;
			}
			else
			{
				indeksaktivnogmoga = 0;
			}
                break;
            case 4:
                indeksaktivnogmoga = 0;
                break;
            case 5:
                indeksaktivnogmoga = 0;
                break;
            case 6:
                indeksaktivnogmoga = 0;
                break;
            case 7:
                indeksaktivnogmoga = 0;
                break;
            case 8:
                indeksaktivnogmoga = 0;
                break;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Down: 0 drops to 5, 1 and 2 return to 0, and the bottom row stays put. Index 8 drops to 3
    /// only when both optional buttons are active, because otherwise 8 is on the bottom row itself.
    /// </summary>
    private void naDole()
    {
         switch (indeksaktivnogmoga)
        {
            case 0:
                indeksaktivnogmoga = 5;
                break;
            case 1:
                indeksaktivnogmoga = 0;
                break;
            case 2:
                indeksaktivnogmoga = 0;
                break;
            case 3:
                indeksaktivnogmoga = 3;
                break;
            case 4:
                indeksaktivnogmoga = 4;
                break;
            case 5:
                indeksaktivnogmoga = 5;
                break;
            case 6:
                indeksaktivnogmoga = 6;
                break;
            case 7:
                indeksaktivnogmoga = 7;
                break;
            case 8:
                if (PonekadAktivnoDugme1.activeInHierarchy && PonekadAktivnoDugme2.activeInHierarchy)
				{
					indeksaktivnogmoga = 3;
				}
				else
				{
					indeksaktivnogmoga = 8;
				}
                break;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Left along the bottom row runs 3, 4, 5, then 6 and 7, skipping whichever optional button is
    /// inactive. For example, with only PonekadAktivnoDugme2 active, 5 goes straight to 7; with
    /// neither active, 5 stays because no branch assigns a new index.
    /// </summary>
    private void naLevo()
    {
        switch (indeksaktivnogmoga)
        {
            case 0:
                indeksaktivnogmoga = 0;
                break;
            case 1:
                indeksaktivnogmoga = 2;
                break;
            case 2:
                indeksaktivnogmoga = 2;
                break;
            case 3:
                indeksaktivnogmoga = 4;
                break;
            case 4:
                indeksaktivnogmoga = 5;
                break;
            case 5:
                if (PonekadAktivnoDugme1.activeInHierarchy)
                {
                    indeksaktivnogmoga = 6;
                }
                else if(PonekadAktivnoDugme2.activeInHierarchy)
                {
                    indeksaktivnogmoga = 7;
                }
                break;
            case 6:
                if (PonekadAktivnoDugme2.activeInHierarchy)
                {
                    indeksaktivnogmoga = 7;
                }
                break;
            case 7:
                indeksaktivnogmoga = 7;
                break;
            // Index 8 returns to whichever neighbour it has in the current layout: 0 when both
            // optional buttons show, 3 otherwise.
            case 8:
			if(PonekadAktivnoDugme1.activeInHierarchy && PonekadAktivnoDugme2.activeInHierarchy)
			{
				indeksaktivnogmoga = 0;
			}
			else
			{
				indeksaktivnogmoga = 3;
			}
                break;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Right mirrors left: 5 goes to 4 and then 3, and 7 goes back to 6, or to 5 when 6 is
    /// inactive. Whether 0 or 3 reaches 8 depends on the layout.
    /// </summary>
    private void naDesno()
    {
        switch (indeksaktivnogmoga)
        {
            case 0:
			if(PonekadAktivnoDugme1.activeInHierarchy && PonekadAktivnoDugme2.activeInHierarchy)
			{
				indeksaktivnogmoga = 8;
			}
			else
			{
				indeksaktivnogmoga = 0;
			}
                break;
            case 1:
                indeksaktivnogmoga = 1;
                break;
            case 2:
                indeksaktivnogmoga = 1;
                break;
            case 3:
			// When both optional buttons are active, 3 has no right neighbour because 8 has moved
			// above it.
			if(PonekadAktivnoDugme1.activeInHierarchy && PonekadAktivnoDugme2.activeInHierarchy)
			{
				indeksaktivnogmoga = 3;
			}
			else
			{
				indeksaktivnogmoga = 8;
			}
                break;
            case 4:
                indeksaktivnogmoga = 3;
                break;
            case 5:
                indeksaktivnogmoga = 4;
                break;
            case 6:
                indeksaktivnogmoga = 5;
                break;
            case 7:
                if (PonekadAktivnoDugme1.activeInHierarchy)
                {
                    indeksaktivnogmoga = 6;
                }
                else
                {
                    indeksaktivnogmoga = 5;
                }
                break;
            case 8:
                indeksaktivnogmoga = 8;
                break;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Sends the highlighted action by method name to the parent GameObject. The parent needs a
    /// receiver for each name, since SendMessage with default options logs an error when none
    /// exists.
    /// </summary>
    private void ADugmePritisnuto()
    {
        switch (indeksaktivnogmoga)
        {
            case 0:
                transform.parent.gameObject.SendMessage("MogaPlay");
                break;
            case 1:
                transform.parent.gameObject.SendMessage("MogaSrce");
                break;
            case 2:
                transform.parent.gameObject.SendMessage("MogaCredits");
                break;
            case 3:
                transform.parent.gameObject.SendMessage("MogaSettings");
                break;
            case 4:
                transform.parent.gameObject.SendMessage("MogaMoreGames");
                break;
            case 5:
                transform.parent.gameObject.SendMessage("MogaLeaderboard");
                break;
            case 6:
                transform.parent.gameObject.SendMessage("MogaGooglePlay");
                // After Google Play or Facebook, the highlight returns to leaderboard (5) instead
                // of staying on the optional button.
                indeksaktivnogmoga = 5;
                break;
            case 7:
                transform.parent.gameObject.SendMessage("MogaFacebook");
                indeksaktivnogmoga = 5;
                break;
            case 8:
                transform.parent.gameObject.SendMessage("MogaHelp");
                break;
        }
        UkljuciMoga();
    }
    private void BDugmePritisnuto()
    {
        
    }
    /// <summary>
    /// Hides every highlight first so that only the current index stays visible; an index outside
    /// the array throws.
    /// </summary>
    private void UkljuciMoga()
    {
        IskljuciMoga();
        MogaDugmici[indeksaktivnogmoga].SetActive(true);
    }
    private void IskljuciMoga()
    {
        for (int i = 0; i < MogaDugmici.Length; i++)
        {
            MogaDugmici[i].SetActive(false);
        }
    }
    /// <summary>
    /// Moves the highlight to a given index, with 100 mapped to 0. While the controller flag is
    /// off, nothing is stored, so the index stays unchanged for later.
    /// </summary>
    private void Aktiviraj(int indeks)
    {
        if (indeks == 100)
        {
            indeks = 0;
        }
        if (MogaPrvaScena.moga)
        {
            indeksaktivnogmoga = indeks;
            UkljuciMoga();
        }
    }
}
