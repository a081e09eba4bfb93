using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void StartGame()
    {
        // Time scale carries over between scenes and the pause and win screens leave it at 0.
        Time.timeScale = 1f; 
        SceneManager.LoadScene("StoryScene"); // Hikaye sahnesine geçiş yap
    }

    public void QuitGame()
    {
        Application.Quit(); // Oyunu kapat
    }
}
