using UnityEngine;
using UnityEngine.UI;

public class EnemyDrop : MonoBehaviour
{
    public Text textTime;
    public GameObject down;
    public string timeAppear;
    public string timeDisappear;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both checks compare the exact clock text. Disappearing only sets the animator's "off"
        // flag and leaves the object active.
        if(textTime.text == timeAppear)
        { 
           down.SetActive(true);
        }
        if(textTime.text == timeDisappear)
        {           
            down.GetComponent<Animator>().SetBool("off",true);
        }
    }
}
