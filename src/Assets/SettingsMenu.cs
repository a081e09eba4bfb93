/*
 * Escape toggles the settings panel and pauses time while it is open; CloseSettings performs the
 * same close from a button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsMenu : MonoBehaviour
{
    public GameObject settingsPanel;

    private bool isOpen = false;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isOpen = !isOpen;
            settingsPanel.SetActive(isOpen);
            Time.timeScale = isOpen ? 0 : 1;
        }
    }

    public void ReturnToMainMenu()
    {
        SceneManager.LoadScene("GirisScene"); 
    }

    public void CloseSettings()
    {
        settingsPanel.SetActive(false);
        // Resetting isOpen makes the next Escape press open the panel rather than try to close it
        // again.
        isOpen = false;
        Time.timeScale = 1f;
    }
}
