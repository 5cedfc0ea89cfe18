/*
 * Button handlers that reset timeScale to 1, undoing any pause, then load menu scene 0, game scene
 * 1, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIMenu : MonoBehaviour
{
   public void LoadDauGame()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(1);

    }

    public void loadMenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }
    public void QuitGame()
    {
        Time.timeScale = 1;
        Application.Quit();
    }
}
