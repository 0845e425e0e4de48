using UnityEngine;
using UnityEngine.SceneManagement;

public class go_to_newground1 : MonoBehaviour
{

     
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PlayGame()
    {
        // Loads the next scene in build order. Quit has no effect inside the editor.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void QuitGame()
    {
        Application.Quit();
    }
}
