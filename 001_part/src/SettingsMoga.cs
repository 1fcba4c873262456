/*
 * Moves a gamepad highlight over a seven-item settings screen. Index 0 is back, 1 to 3 are music,
 * sounds and vibration, 4 is the slider, and 5 and 6 are two social buttons; A sends the matching
 * name to the parent GameObject. Left and right walk through all seven in order, while up and down
 * follow a small grid. B always sends back.
 */
using UnityEngine;

public class SettingsMoga : MonoBehaviour {

    public GameObject[] MogaDugmici;
    /// <summary>
    /// Starts on music (1) and keeps its value when the object is enabled again.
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
    /// Up: the social row (5, 6) goes to the slider, the slider goes to vibration, and 0 to 3 all
    /// go to back. Example: from 2, up reaches 0.
    /// </summary>
    private void naGore()
    {
        if (indeksaktivnogmoga > 4)
        {
            indeksaktivnogmoga = 4;
        }
        else if (indeksaktivnogmoga == 4)
        {
            indeksaktivnogmoga = 3;
        }
        else
        {
            indeksaktivnogmoga = 0;
        }
        UkljuciMoga();
    }
    /// <summary>
    /// Down: the social row stays, the slider goes to 5, items 1 to 3 go to the slider, and back
    /// (0) goes to music. Example: 0, down, 1, down, 4, down, 5.
    /// </summary>
    private void naDole()
    {
         if (indeksaktivnogmoga > 4)
        {
            
        }
        else if (indeksaktivnogmoga == 4)
        {
            indeksaktivnogmoga = 5;
        }
         else if (indeksaktivnogmoga > 0)
        {
            indeksaktivnogmoga = 4;
        }
         else
         {
             indeksaktivnogmoga = 1;
         }
        UkljuciMoga();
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
        // Clamped at 6, so right can reach every item in sequence starting from back.
        if (indeksaktivnogmoga < 6)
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
            transform.parent.gameObject.SendMessage("MogaMusic");
        }
        else if (indeksaktivnogmoga == 2)
        {
            transform.parent.gameObject.SendMessage("MogaSounds");
        }
        else if (indeksaktivnogmoga == 3)
        {
            transform.parent.gameObject.SendMessage("MogaVibration");
        }
        else if (indeksaktivnogmoga == 4)
        {
            transform.parent.gameObject.SendMessage("MogaSlider");
        }
        else if (indeksaktivnogmoga == 5)
        {
            transform.parent.gameObject.SendMessage("MogaFace");
        }
        else if (indeksaktivnogmoga == 6)
        {
            transform.parent.gameObject.SendMessage("MogaGooglePlus");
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
