/*
 * Moves a gamepad highlight over a three-button prompt stacked vertically. Up and down move
 * between 0 and 2, left and right do nothing, and A sends back, tweet or no-thanks to the parent
 * GameObject. B always sends back, and the highlight is shown only while MogaGlavnaScena.moga is
 * true.
 */
using UnityEngine;

public class TweetMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    /// <summary>
    /// Starts on the tweet button (1), and OnEnable does not reset it.
    /// </summary>
    private int indeksaktivnogmoga = 1;
    void OnEnable()
    {
        if(MogaGlavnaScena.moga)
        {
            UkljuciMoga();
        }
        else
        {
            IskljuciMoga();
        }
    }
    /// <summary>
    /// 100 keeps the current index and only redraws; other values are used without a range check.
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
    private void naGore()
    {
        if (indeksaktivnogmoga > 0)
        {
            indeksaktivnogmoga--;
        }
        UkljuciMoga();
    }
    private void naDole()
    {
        // Clamped at 2, the last button.
        if (indeksaktivnogmoga < 2)
        {
            indeksaktivnogmoga++;
        }
        UkljuciMoga();
    }
    private void naLevo()
    {
        
    }
    private void naDesno()
    {
        
    }
    private void ADugmePritisnuto()
    {
        if (indeksaktivnogmoga == 0)
        {
            transform.parent.gameObject.SendMessage("MogaBack");
        }
        else if (indeksaktivnogmoga == 1)
        {
            transform.parent.gameObject.SendMessage("MogaTweet");
        }
        else if (indeksaktivnogmoga == 2)
        {
            transform.parent.gameObject.SendMessage("MogaNoTnx");
        }
    }
    private void BDugmePritisnuto()
    {
        transform.parent.gameObject.SendMessage("MogaBack");
    }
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
