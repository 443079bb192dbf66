using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float speed = 100;
    public float rotationSpeed = 1;

    Rigidbody rb;

    public GameManager gameManager;

    public bool isGrounded;
    public Transform groundChecker;
    public float groundDistance = 2;
    public LayerMask ground;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Input is ignored while paused, because Update keeps running when the time scale is 0.
        if (gameManager.isGamePaused == false)
        {
            Jump();
        }
    }

    private void FixedUpdate()
    {
        if (gameManager.isGamePaused == false)
        {
            Movement();
        }
    }

    void Movement()
    {
        Vector3 tempRight = gameObject.transform.right.normalized;
        Vector3 tempForward = gameObject.transform.forward.normalized;

        float tempHorizontal = Input.GetAxis("Horizontal");
        float tempVertical = Input.GetAxis("Vertical");

        Vector3 tempMove = (tempRight * tempHorizontal) + (tempForward * tempVertical);
        // Normalizing stops diagonal input from being faster, since 1 and 1 would otherwise give a
        // length of about 1.41.
        tempMove.Normalize();

        // Force builds up over time because nothing limits speed apart from drag.
        rb.AddForce(tempMove * speed);
    }

    void Jump()
    {
        // The radius of 2 must reach the ground layer from the checker's position.
        isGrounded = Physics.CheckSphere(groundChecker.position, groundDistance, ground, QueryTriggerInteraction.Ignore); // Position, radius, layer to see if the player is grounded, if hits nothing in that area (Ignore)

        if (Input.GetKeyDown("space") && isGrounded)
        {
            Debug.Log("Jumping!!!");

            // A one-off upward force of 400, scaled by the body's mass.
            rb.AddForce(Vector3.up * 400);
        }
    }

}
