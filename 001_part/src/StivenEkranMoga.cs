/*
 * Handles a screen with a single back action for the gamepad. The directions do nothing, and both
 * A on index 0 and B send MogaBack to the parent GameObject. The highlight in MogaDugmici is shown
 * only while MogaGlavnaScena.moga is true.
 */
using UnityEngine;

public class StivenEkranMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    private int indeksaktivnogmoga = 0;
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
    /// Any index other than 100 is stored unchecked, so it must exist in MogaDugmici or UkljuciMoga
    /// throws.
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
        
    }
    private void naDesno()
    {
        
    }
    private void ADugmePritisnuto()
    {
        // Only index 0 has an action; if Aktiviraj sets any other index, A sends nothing.
        if (indeksaktivnogmoga == 0)
        {
            transform.parent.gameObject.SendMessage("MogaBack");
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
