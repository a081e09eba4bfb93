/*
 * Loads the scene whose name is set in sahneAdi when OyunuBaslat is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public string sahneAdi = "OyunSahnesi"; // Geçmek istediğin sahnenin adı

    public void OyunuBaslat()
    {
        SceneManager.LoadScene(sahneAdi);
    }
}
