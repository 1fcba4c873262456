/*
 * Moves a gamepad highlight over a five-button pause menu. The index chooses which MogaDugmici
 * entry is shown, the direction handlers move it, and A or B sends an action name to the parent
 * GameObject. The index resets to 4 (continue) every time the object is enabled, and nothing is
 * shown while MogaGlavnaScena.moga is false.
 */
using UnityEngine;

public class PauzaMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    private int indeksaktivnogmoga = 4;
	void OnEnable () {
        indeksaktivnogmoga = 4;
        if (MogaGlavnaScena.moga)
        {
            UkljuciMoga();
        }
        else
        {
            IskljuciMoga();
        }
	}
    /// <summary>
    /// An index of 100 only redraws the current highlight; any other value becomes the new index
    /// without a range check.
    /// </summary>
    private void Aktiviraj(int indeks)
    {
        if(MogaGlavnaScena.moga)
        {
            if (indeks == 100)
            {
                indeks = 0;
            }
            else
            {
                indeksaktivnogmoga = indeks;
            }
            UkljuciMoga();
        }
    }
    /// <summary>
    /// Up and down hop between two rows. Up goes from 4 to 2 and from any other index to 0; down
    /// goes from 0 to 3 and from anything else to 4. Example: 4, up, 2, down, 4.
    /// </summary>
    private void naGore()
    {
        if (indeksaktivnogmoga == 4)
        {
            indeksaktivnogmoga = 2;
        }
        else
        {
            indeksaktivnogmoga = 0;
        }
        UkljuciMoga();
    }
    private void naDole()
    {
        if (indeksaktivnogmoga == 0)
        {
            indeksaktivnogmoga = 3;
        }
        else
        {
            indeksaktivnogmoga = 4;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Left and right step through 0 to 4 and stop at the ends.
    /// </summary>
    private void naLevo()
    {
        if (indeksaktivnogmoga > 0)
        {
            indeksaktivnogmoga--;
        }
        UkljuciMoga();
    }
    private void naDesno()
    {
        if (indeksaktivnogmoga < 4)
        {
            indeksaktivnogmoga++;
        }
        UkljuciMoga();
    }
    private void ADugmePritisnuto()
    {
        if (indeksaktivnogmoga == 0)
        {
            transform.parent.gameObject.SendMessage("MogaBack");
        }
        else if (indeksaktivnogmoga == 1)
        {
            transform.parent.gameObject.SendMessage("MogaSettings");
        }
        else if (indeksaktivnogmoga == 2)
        {
            transform.parent.gameObject.SendMessage("MogaMainMenu");
        }
        else if (indeksaktivnogmoga == 3)
        {
            transform.parent.gameObject.SendMessage("MogaRestart");
        }
        else if (indeksaktivnogmoga == 4)
        {
            transform.parent.gameObject.SendMessage("MogaContinue");
        }
    }
    /// <summary>
    /// B always sends MogaBack, whatever is highlighted.
    /// </summary>
    private void BDugmePritisnuto()
    {
        transform.parent.gameObject.SendMessage("MogaBack");
    }
    /// <summary>
    /// Requires MogaDugmici to hold at least five entries in index order.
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
}
