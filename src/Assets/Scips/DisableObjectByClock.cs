/*
 * Hides the target object on the first frame the clock text exactly equals the configured time
 * string.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableObjectByClock : MonoBehaviour
{
    public Text clock;
    public GameObject objectDisable;
    public string timeDisable;
    void Update()
    {
        if(clock.text == timeDisable)
        { 
            objectDisable.SetActive(false);
        }
    }
}
