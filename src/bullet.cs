using UnityEngine;

public class bullet : MonoBehaviour
{
    /// <summary>
    /// The position where the bullet shot from
    /// </summary>
    private Vector2 initialPosition;

    /// <summary>
    /// How far from the initial shoot will the bullet go
    /// </summary>
    public float maxDistance = 10f;

    private void Start() {
        // Captured in Start, not at spawn time, so the range is measured from where the bullet
        // stands on its first frame.
        initialPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // If the bullet is too far away - destroy it
        if (Vector2.Distance(initialPosition, transform.position) > maxDistance) {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Any collision ends the bullet, including one with the ship that fired it if their colliders
    /// touch.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision) {
        // If the bullet hits anything - destroy it
        Destroy(this.gameObject);
    }
}
