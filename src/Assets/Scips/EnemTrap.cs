/*
 * Damages the player by dameEnemyTrap each time a Player-tagged object starts colliding with this
 * trap's 2D collider.
 */
using UnityEngine;

public class EnemTrap : MonoBehaviour
{
    public float dameEnemyTrap;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        var playerLife = collision.gameObject.GetComponent<PlayerLife>();
        if (collision.gameObject.CompareTag("Player"))
        {
            playerLife.TakeDame(dameEnemyTrap);
        }
    }
}
