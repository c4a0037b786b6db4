using UnityEngine;

public class weapon : MonoBehaviour
{
    /// <summary>
    /// Forse magnitude of bullet were applied after shoot
    /// </summary>
    public float bulletForce = 5f;

    /// <summary>
    /// Refference to the bullet prefab
    /// </summary>
    public GameObject bulletPrefab;

    /// <summary>
    /// The point the bullets are shot from
    /// </summary>
    public Transform firepoint;

    // Update is called once per frame
    void Update()
    {
        // Check if shoot button was pressed
        if (Input.GetButtonDown("Fire1")) {
            Shoot();
        }
    }

    /// <summary>
    /// Spawn a bullet and shoot it forward
    /// </summary>
    public void Shoot() {
        // Create bullet at the fire point with its rotation
        GameObject bullet = Instantiate(bulletPrefab, firepoint.position, firepoint.rotation);
        // Get rigidbody of bullet
        Rigidbody2D bulletBody = bullet.GetComponent<Rigidbody2D>();
        // Apply force to the buller 
        bulletBody.AddForce(firepoint.up * bulletForce, ForceMode2D.Impulse);
    }
}
