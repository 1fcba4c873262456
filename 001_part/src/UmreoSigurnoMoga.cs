/*
 * Moves a gamepad highlight over a two-button screen. Left and right choose between levels (0) and
 * restart (1), while up, down and B do nothing. A sends the matching name to the parent
 * GameObject, and the highlight is shown only while MogaGlavnaScena.moga is true.
 */
using UnityEngine;

public class UmreoSigurnoMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    /// <summary>
    /// Starts on restart (1) and keeps its value when the object is enabled again.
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
    /// 100 keeps the current index and only redraws; other values are stored unchecked.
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
        // Clamped at 1, so right never leaves the restart button.
        if (indeksaktivnogmoga < 1)
        {
            indeksaktivnogmoga++;
        }
        UkljuciMoga();
    }
    private void ADugmePritisnuto()
    {
        if (indeksaktivnogmoga == 0)
        {
            transform.parent.gameObject.SendMessage("MogaLevelsUmreoSigurno");
        }
        else if (indeksaktivnogmoga == 1)
        {
            transform.parent.gameObject.SendMessage("MogaRestartUmreoSigurno");
        }
    }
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
