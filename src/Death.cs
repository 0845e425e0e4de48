/*
 * Restarts the current level by reloading the active scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Death : MonoBehaviour
{
    public void Re()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
