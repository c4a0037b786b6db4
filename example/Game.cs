// The start (Main, as top-level statements): plays the Unity engine's part for src/, a frame a line of standard input.
using UnityEngine;
using UnityEngine.SceneManagement;

// Builders in build-index order: scene 0 holds only the menu, and scene 1 holds the camera, the
// ship with its fire point, and the bullet prefab given to weapon.
SceneManager.scenes = [() => new GameObject("Menu", typeof(menu)), () =>
{
    Camera.main = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
    var gun = new GameObject("Ship", typeof(Rigidbody2D), typeof(ship), typeof(weapon)).GetComponent<weapon>();
    var point = gun.firepoint = new GameObject("FirePoint").transform;
    point.parent = gun.transform;
    point.localPosition = new Vector3(0.6f, 0);
    // Its up is the ship's right, which ship turns to the mouse.
    point.localRotation = Quaternion.Euler(0, 0, -90);
    gun.bulletPrefab = new GameObject("Bullet", typeof(Rigidbody2D), typeof(bullet));
    // The object still holds its components, so Instantiate can copy them.
    Component.Destroy(gun.bulletPrefab); // a prefab is not in the scene
}];
SceneManager.LoadScene(0);
// Each object gets Start once, on the first frame it is seen, just before its first Update.
var started = new HashSet<GameObject>();
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words is ["play"])
        GameObject.scene.Select(o => o.GetComponent<menu>()).FirstOrDefault(m => m != null)?.playGame();
    else
    {
        // Words other than Fire1 and hit must be numbers in the order horizontal, vertical, mouse
        // x, mouse y; four zeros pad a short line, so "1" gives 1, 0, 0, 0.
        var n = words.Where(w => w != "Fire1" && w != "hit").Select(float.Parse).Concat(new float[4]).ToArray();
        Input.axes = new() { ["Horizontal"] = n[0], ["Vertical"] = n[1], ["Fire1"] = words.Contains("Fire1") ? 1 : 0 };
        Input.mousePosition = new Vector3(n[2], n[3]);
        if (words.Contains("hit"))
            GameObject.scene.Last().SendMessage("OnCollisionEnter2D", new Collision2D());
        // A copy, since Update may add or remove objects; objects added here are first updated
        // next frame.
        foreach (var o in GameObject.scene.ToList())
        {
            if (started.Add(o))
                o.SendMessage("Start");
            o.SendMessage("Update");
        }
        // Moves bodies after every Update by velocity times 0.02, so a velocity of (5, 0) moves
        // 0.1 a frame.
        foreach (var body in Bodies())
            body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
    }
    Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex}" + string.Concat(Bodies().Select(body =>
        $" | {body.gameObject.name} {(Vector2)body.transform.position:0.00} up {(Vector2)body.transform.up:0.00}")));
}

IEnumerable<Rigidbody2D> Bodies() => GameObject.scene.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null);
