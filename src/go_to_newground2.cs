using UnityEngine;
using UnityEngine.SceneManagement;

public class go_to_newground2 : MonoBehaviour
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
        // Returns to the first scene in build order, index 0.
        SceneManager.LoadScene(0);
    }
    public void QuitGame()
    {
        Application.Quit();
    }
}
