/*
 * Drives a 2D player character from local input and keeps its animator in step, for a
 * Photon-networked game. Awake caches the components the other methods use. FixedUpdate applies
 * horizontal speed and jumps only on the copy whose PhotonView is owned locally, while Update runs
 * on every copy to refresh grounding, running and facing from the body's velocity. The grounded
 * flag is set by Update's raycast and read and cleared by the jump step.
 */
using UnityEngine;

public class JumpAndRunMovement : MonoBehaviour
{
    public float Speed;
    public float JumpForce;

    private Animator animator;
    private Rigidbody2D rigidbody2d;    
    private PhotonView photonView;



    private bool grounded;
    private void UpdateIsRunning()
    {
        animator.SetBool("IsRunning", (Mathf.Abs(rigidbody2d.velocity.x) > 0.1f));
    }
    private void UpdateIsGrounded()
    {
        var position = new Vector2(transform.position.x, transform.position.y);
        // Any collider within 0.1 units below the pivot counts as ground.
        var hit = Physics2D.Raycast(position, -Vector2.up, 0.1f);
        grounded = hit.collider != null;
        animator.SetBool("IsGrounded", grounded);
    }
    private void UpdateMovement()
    {
        var velocity = rigidbody2d.velocity;
        // Raw axis beyond ±0.5 gives full Speed and anything between stops horizontal motion, so
        // there is no acceleration; vertical velocity is kept.
        if (Input.GetAxisRaw("Horizontal") > 0.5f)
        {
            velocity.x = Speed;
        }
        else if (Input.GetAxisRaw("Horizontal") < -0.5f)
        {
            velocity.x = -Speed;
        }
        else
        {
            velocity.x = 0f;
        }
        rigidbody2d.velocity = velocity;
    }
    private void FixedUpdate()
    {
        if (!photonView.isMine)
        {
            return;
        }
        UpdateMovement();
        UpdateJumping();
    }
    private void Awake()
    {
        animator = GetComponent<Animator>();
        rigidbody2d = GetComponent<Rigidbody2D>();
        photonView = GetComponent<PhotonView>();
    }
    private void UpdateFacingDirection()
    {
        // The ±0.2 dead band keeps the last facing when nearly still; it is wider than the 0.1
        // running threshold, so speeds between 0.1 and 0.2 animate running without turning.
        if (rigidbody2d.velocity.x > 0.2f)
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (rigidbody2d.velocity.x < -0.2f)
        {
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
    private void UpdateJumping()
    {
        if (Input.GetButton("Jump") && grounded)
        {
            animator.SetTrigger("IsJumping");
            rigidbody2d.AddForce(Vector2.up * JumpForce);
            // Clearing the flag blocks a second impulse on the next FixedUpdate before Update's
            // raycast runs again.
            grounded = false;
            photonView.RPC("DoJump", PhotonTargets.Others);
        }
    }

    [PunRPC]
    private void DoJump()
    {
        // Other clients only replay the jump animation here; no force is applied.
        animator.SetTrigger("IsJumping");
    }
    private void Update()
    {
        UpdateIsGrounded();
        UpdateIsRunning();
        UpdateFacingDirection();
    }
}
