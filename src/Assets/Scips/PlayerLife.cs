/*
 * Tracks player health and removes one health icon from the end of listHeath per hit, whatever the
 * damage amount. Shows the death UI once health is zero or below.
 */
using UnityEngine;

public class PlayerLife : MonoBehaviour
{
    public float playerHeath = 100f;
    private float currentHeathPlayer;
    public GameObject UIDie;
    public GameObject Player;
    public GameObject[] listHeath;
    private int countlist;
    // Start is called before the first frame update
    void Start()
    {
        countlist = listHeath.Length;
        currentHeathPlayer = playerHeath;
    }
    public void TakeDame(float dameForPlayer)
    {
       
        currentHeathPlayer -= dameForPlayer;
        // DiePlayer reads playerHeath, so it is synced here.
        playerHeath = currentHeathPlayer;
        if (countlist > 0)
        {
            Destroy(listHeath[countlist - 1]);
            countlist--;
        }
        DiePlayer() ;
    }
   public void DiePlayer()
   {
        if (playerHeath <=0)
        {
            openUIDie();
        }
   }

   private void openUIDie()
   {
        UIDie.SetActive(true);  
   }
}
