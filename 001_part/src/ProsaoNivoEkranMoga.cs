/*
 * Moves a gamepad highlight over a three-button screen laid out in one row. Left and right move
 * the index between 0 and 2, up and down do nothing, and A sends levels, restart or continue to
 * the parent GameObject. The highlight appears only while MogaGlavnaScena.moga is true.
 */
using UnityEngine;

public class ProsaoNivoEkranMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    /// <summary>
    /// Starts on restart (1). OnEnable does not reset it, so the last choice persists.
    /// </summary>
    private int indeksaktivnogmoga = 1;
    void OnEnable()
    {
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
    /// 100 leaves the index as it is and only redraws; other values are stored unchecked.
    /// </summary>
    private void Aktiviraj(int indeks)
    {
        if (MogaGlavnaScena.moga)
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
        
    }
    private void naDole()
    {
        
    }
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
        // Clamped at 2, the last button in the row.
        if (indeksaktivnogmoga < 2)
        {
            indeksaktivnogmoga++;
        }
        UkljuciMoga();
    }
    private void ADugmePritisnuto()
    {
        if (indeksaktivnogmoga == 0)
        {
            transform.parent.gameObject.SendMessage("MogaLevelsProsaoNivo");
        }
        else if (indeksaktivnogmoga == 1)
        {
            transform.parent.gameObject.SendMessage("MogaRestartProsaoNivo");
        }
        else if (indeksaktivnogmoga == 2)
        {
            transform.parent.gameObject.SendMessage("MogaContinueProsaoNivo");
        }
    }
    /// <summary>
    /// B has no effect on this screen.
    /// </summary>
    private void BDugmePritisnuto()
    {
       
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
