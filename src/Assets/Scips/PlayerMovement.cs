/*
 * Moves the player's Rigidbody2D from raw axis input during physics steps. Also sets the
 * animator's Move integer to idle, horizontal or vertical.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
 
    public Transform positionPlayer;
    public float moveSpeed;
    public Rigidbody2D rb;
    private float horizontalInput;
    private float verticalInput;

    private Animator animator;

    // playerMove

    private enum animationMovement { idel, rightAndLeft, topAnDown }

    private animationMovement state = animationMovement.idel;
   
    // Start is called before the first frame update

    private void Start()
    {
        animator = GetComponent<Animator>();
        // Replaces any Inspector-assigned rb with this object's own Rigidbody2D.
        rb = GetComponent<Rigidbody2D>();
    }
    

    private void FixedUpdate()
    {
        horizontalInput = Input.GetAxisRaw("Horizontal");
        verticalInput = Input.GetAxisRaw("Vertical");
        // Normalizing keeps diagonal speed equal to straight speed: input (1,1) becomes about
        // (0.707,0.707).
        var moveDirection = new Vector2(horizontalInput, verticalInput).normalized;

        Vector2 movePosition = rb.position + moveDirection * moveSpeed * Time.fixedDeltaTime;
        rb.MovePosition(movePosition);
        animationMove();

    }
    private void animationMove()
    {
        // Horizontal wins when both axes are pressed, so diagonal movement plays the left-right
        // animation; Move receives 0, 1 or 2 by enum order.
        if (horizontalInput == 0 && verticalInput == 0)
        {
            state = animationMovement.idel;
        }
        else if (horizontalInput != 0)
        {
            state = animationMovement.rightAndLeft;
        }
        else if (verticalInput != 0)
        {
            state = animationMovement.topAnDown;
        }

        animator.SetInteger("Move", (int)state);
    }
}
