using UnityEngine;
using UnityEngine.UI;

public class TimeCount : MonoBehaviour
{
    public Text timerText;
    private float currentTime;
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        currentTime = 0;
    }
    // Update is called once per frame
    void Update()
    {
        currentTime += Time.deltaTime;
        // Time keeps accumulating, but the display freezes once player health reaches zero.
        if(player.GetComponent<PlayerLife>().playerHeath > 0)
        { 
            UpdateTimerText();
        }
    }
    void UpdateTimerText()
    {
        
        int minutes = Mathf.FloorToInt(currentTime / 60);
        // For example, 125.7 seconds shows as 02:05.
        int seconds = Mathf.FloorToInt(currentTime % 60);
        timerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }
}
