using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    /// <summary>
    /// Runs the game by requesting a next scene in the scene hierarhy
    /// </summary>
    public void playGame() {
        // Needs a scene at the next build index, or loading fails.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
