using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public string sahneAdi = "OyunSahnesi"; // Geçmek istediðin sahnenin adý

    public void OyunuBaslat()
    {
        SceneManager.LoadScene(sahneAdi);
    }
}
