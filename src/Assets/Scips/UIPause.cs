/*
 * The pause key pauses the audio source, freezes time by setting timeScale to 0 and shows the
 * pause panel. Pausegame reverses all three to resume.
 */
using UnityEngine;

public class UIPause : MonoBehaviour
{
    public GameObject uiPause;
    public GameObject audio;
    public KeyCode keyPause = KeyCode.Escape;
  
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(keyPause))
        {
            audio.GetComponent<AudioSource>().Pause();
            Time.timeScale = 0;
            uiPause.SetActive(true);
        }
    }
    public void Pausegame()
    {
        Time.timeScale = 1;
        audio.GetComponent<AudioSource>().UnPause();
        uiPause.SetActive(false);
    }
}
