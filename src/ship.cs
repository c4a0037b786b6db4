using UnityEngine;

public class ship : MonoBehaviour
{
    /// <summary>
    /// Speed of ship by X,Y
    /// </summary>
    public float speed = 4;

    /// <summary>
    /// Speed of ship rotation
    /// </summary>
    public float RotationSpeed = 800;

    /// <summary>
    /// Central part of the ship
    /// </summary>
    private Transform center;

    /// <summary>
    /// Rigidbody2D of ship
    /// </summary>
    private Rigidbody2D body;

    /// <summary>
    /// Current movement of the ship
    /// </summary>
    private Vector3 move;

    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        // Looks up a direct child named "Square"; center is null if no such child exists.
        center = transform.Find("Square");
    }

    // Update is called once per frame
    void Update()
    {
        moving();
        Rotate();
    }

    /// <summary>
    /// Make the ship move 
    /// </summary>
    void moving() {
        // Move the character
        move = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
        // The axes stay within -1..1, so the vector is at most about 1.41 long and this clamp
        // never cuts it.
        move = Vector3.ClampMagnitude(move, 3);
        // Apply any speed
        move *= speed;

        // Apply the new velocity 
        body.velocity = move;
    }

    /// <summary>
    /// Make the ship turn in the direction of the mouse
    /// </summary>
    void Rotate() {
        // Find mouse position in screen cords
        Vector3 Omouse = Input.mousePosition;

        // Turn mouse position to world cords and ajust for char
        Vector3 mouse = Camera.main.ScreenToWorldPoint(new Vector3(Omouse.x, Omouse.y, transform.position.z - Camera.main.transform.position.z)) - transform.position;

        // Find whats the angle 
        float angle = Mathf.Atan2(mouse.y, mouse.x) * Mathf.Rad2Deg;

        // Finaly turn in that angle gradualy for smooth look
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, angle), RotationSpeed * Time.deltaTime);
    }
}
