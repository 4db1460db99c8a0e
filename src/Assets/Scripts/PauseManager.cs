/*
 * Toggles pause on Escape by switching Time.timeScale between 0 and 1 and enabling the pause
 * canvas while paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseManager : MonoBehaviour
{
    public Canvas menuPause;

    void Start()
    {
        
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Any timeScale other than 1, including 0 after a win, counts as paused, so Escape
            // resumes.
            if (Time.timeScale == 1)
            {
                MenuPause(true);
            }
            else
            {
                MenuPause(false);
            }
        }
    }

    public void MenuPause(bool pause)
    {
        if (pause)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;

        menuPause.enabled = pause;
    }

    public void GameExit()
    {
        // timeScale persists across scene loads, so it is restored before leaving.
        Time.timeScale = 1;
        SceneManager.LoadScene("MenuGame");
    }
}
