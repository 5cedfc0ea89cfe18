/*
 * Loads build scene index 2 when the watched clock text exactly matches the configured end time.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
public class EnemySpawn : MonoBehaviour
{
    public Text textChon;
    public string timeEnd;
   
    void Update()
    {
        
        if(textChon.text == timeEnd)
        { 
         SceneManager.LoadScene(2);        
        }
    }
}
