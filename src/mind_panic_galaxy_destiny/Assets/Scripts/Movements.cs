/*
 * Each physics step turns the input axes into a direction, moves the body at moveSpeed along it,
 * and passes the velocity's components to the animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movements : MonoBehaviour
{
    public Rigidbody2D rb;
    public Animator animator;
    public float moveSpeed;

    private float dirX;
    private float dirY;
    private Vector2 dir;

    // Start is called before the first frame update
    void Start()
    {
      
    }

    void FixedUpdate()
    {
        dirX = Input.GetAxis("Horizontal");
        dirY = Input.GetAxis("Vertical");
        // Normalizing turns (1, 1) into about (0.71, 0.71), so diagonal movement is not faster.
        dir = new Vector2(dirX, dirY).normalized;
        rb.velocity = dir * moveSpeed ;

        animator.SetFloat("XSpeed",rb.velocity.x);

        animator.SetFloat("YSpeed", rb.velocity.y);
    }
}
