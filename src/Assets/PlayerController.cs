/*
 * Drives a 2D character. FixedUpdate sets horizontal velocity from the raw axis and flips the
 * sprite by negating its x scale. Update applies impulse jumps while the jump count stays below
 * maxJump. Collisions reset the count on Platform or reload the scene on Water. The Animator's
 * Speed and Jump parameters mirror this state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public float speed = 5.0f;
    public float jumpForce = 10.0f;
    public int maxJump = 2;

    private Rigidbody2D rb;
    private float horizontal;
    private int jumpCount;
    private bool facingRight = true;
    private Vector3 scale;
    private Animator playerAnimator;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        playerAnimator = GetComponent<Animator>();
    }

    private void Update()
    {
        // With maxJump 2, one jump from the ground and one in the air are allowed; the count
        // resets only on touching a Platform.
        if ((Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W)) && jumpCount < maxJump)
        {
            // Zeroing vertical speed first makes every jump the same height, whether the character
            // is falling or still rising.
            rb.linearVelocity = new Vector2(rb.linearVelocity.x, 0f);
            rb.AddForce(new Vector2(0f, jumpForce), ForceMode2D.Impulse);
            jumpCount++;
            playerAnimator.SetBool("Jump", true);
        }
    }

    private void FixedUpdate()
    {
        horizontal = Input.GetAxisRaw("Horizontal");
        rb.linearVelocity = new Vector2(horizontal * speed, rb.linearVelocity.y);
        playerAnimator.SetFloat("Speed", Mathf.Abs(horizontal));

        if (horizontal > 0 && !facingRight)
        {
            Flip();
        }
        else if (horizontal < 0 && facingRight)
        {
            Flip();
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Platform"))
        {
            jumpCount = 0;
            playerAnimator.SetBool("Jump", false);
        }

        if (collision.gameObject.CompareTag("Water"))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    private void Flip()
    {
        facingRight = !facingRight;
        scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }
}
