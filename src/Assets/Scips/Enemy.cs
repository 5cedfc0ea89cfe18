/*
 * Chases and spins toward a target transform every frame and deals contact damage to the player.
 * It loses health from player hits and destroys itself when DieEnemy finds health at zero or
 * below.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float enemyHeath;
    public float enemyDamage;
    public float enemySpeed;
    public float enemyTime ;
    public float enemyRotation;
    public Transform positionPlayer;

    private Vector3 positionCurrentEnemy;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        var playerLife = collision.gameObject.GetComponent<PlayerLife>();
        if (collision.gameObject.CompareTag("Player")) // lamf anh huwong form len player allows
        {
            playerLife.TakeDame(enemyDamage);
        }
    }
    public void TakeDameFromPlayer(float dameFromPlayer)
    {

        enemyHeath -= dameFromPlayer;
    }
 
    public void DieEnemy()
    {
         if(enemyHeath <= 0)
         {
            Destroy(gameObject);
         }
    }

    private void Start()
    {
        positionCurrentEnemy = gameObject.transform.position;           
    }
    void Update()
    {
        enemyTime = Time.deltaTime * enemySpeed;
        // Lerp with t = deltaTime * enemySpeed moves a fixed fraction of the remaining gap each
        // frame, so the approach slows near the target. For example, speed 3 at 60 fps gives t =
        // 0.05, covering 5% per frame.
        gameObject.transform.position = Vector3.Lerp(positionCurrentEnemy, positionPlayer.position, enemyTime);
        positionCurrentEnemy = gameObject.transform.position;

        rotationEnemy();
    }
    void rotationEnemy()
    {
        var rotation = enemyRotation * Time.deltaTime;
        gameObject.transform.Rotate(Vector3.forward, rotation);
    }
}
