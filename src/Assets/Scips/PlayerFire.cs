/*
 * While the fire key is held, keeps a spawned fire object under the fire point and the Fire
 * animator flag on, and removes both on release. Enemies entering this trigger take damePlayer
 * damage and are destroyed once their health drops to zero.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour
{
    public KeyCode fireKey = KeyCode.Space;
    // positionFire
    public Transform positionPlayer;
    public GameObject firePlayer;

    private GameObject firePlayerSave;

    private Animator animatorFire;
    public float damePlayer;
    // Start is called before the first frame update
    void Start()
    {
        animatorFire = GetComponent<Animator>();       
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(fireKey))
        {
            firePlayerSave = Instantiate(firePlayer,positionPlayer);
            animatorFire.SetBool("Fire", true);
        }
        if (Input.GetKeyUp(fireKey))
        {   
            // Destroy and reset only if a fire object was actually spawned.
            if(firePlayerSave != null)
            { 
            Destroy(firePlayerSave);
            animatorFire.SetBool("Fire",false);        
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        var enemy = collision.gameObject.GetComponent<Enemy>(); 
        if (collision.gameObject.CompareTag("Enemy"))
        {
            // Damage must come before DieEnemy, which only checks the already-reduced health.
            enemy.TakeDameFromPlayer(damePlayer);
            enemy.DieEnemy();
        }
    }
}
