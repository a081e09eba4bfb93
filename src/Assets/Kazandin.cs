/*
 * Counts collected items toward a win threshold of three. Trigger enter and exit track one tagged
 * collider in range and toggle the E prompt. Pressing E in Update consumes that object, clears the
 * reference and hides the prompt. Reaching the threshold calls Kazan, which shows the panel and
 * pauses time. CicekEkle raises the count without any trigger.
 */
using UnityEngine;

public class Kazandin : MonoBehaviour
{
    private int gerekenCicekSayisi = 3;
    public GameObject kazanmaPanel;
    public GameObject eTusYazisi;

    /// <summary>
    /// Holds only the latest tagged collider entered. Entering a second one replaces the first, and
    /// leaving the first afterwards leaves this field unchanged.
    /// </summary>
    private Collider2D aktifEtiketliNesne;
    private int toplananCicekSayisi = 0;

    private void Update()
    {
        if (aktifEtiketliNesne != null && Input.GetKeyDown(KeyCode.E))
        {
            if (aktifEtiketliNesne.CompareTag("Cicek"))
            {
                CicekTopla(aktifEtiketliNesne.gameObject);
            }
            else if (aktifEtiketliNesne.CompareTag("Kapulubi"))
            {
                Debug.Log("Kapulubi'den bir çiçek alındı!");
                toplananCicekSayisi++;
                Destroy(aktifEtiketliNesne.gameObject);
                aktifEtiketliNesne = null;

                if (eTusYazisi != null) eTusYazisi.SetActive(false);

                if (toplananCicekSayisi >= gerekenCicekSayisi)
                {
                    Kazan();
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Cicek") || other.CompareTag("Kapulubi"))
        {
            aktifEtiketliNesne = other;
            if (eTusYazisi != null) eTusYazisi.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other == aktifEtiketliNesne)
        {
            aktifEtiketliNesne = null;
            if (eTusYazisi != null) eTusYazisi.SetActive(false);
        }
    }

    private void CicekTopla(GameObject cicek)
    {
        toplananCicekSayisi++;
        Debug.Log("Toplanan çiçek sayısı: " + toplananCicekSayisi);
        Destroy(cicek);
        aktifEtiketliNesne = null;

        if (eTusYazisi != null) eTusYazisi.SetActive(false);

        if (toplananCicekSayisi >= gerekenCicekSayisi)
        {
            Kazan();
        }
    }

    private void Kazan()
    {
        Debug.Log("Oyunu kazandın!");
        if (kazanmaPanel != null)
        {
            kazanmaPanel.SetActive(true);
            // Time is frozen only when a panel is assigned; without one, the win is logged but
            // play continues.
            Time.timeScale = 0f;
        }
    }

    public void CicekEkle()
    {
        toplananCicekSayisi++;
        if (toplananCicekSayisi >= gerekenCicekSayisi)
        {
            Kazan();
        }
    }
}
