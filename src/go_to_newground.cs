using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Gate to the next scene. While the player is in this trigger, a right-half touch loads the scene
/// at the next build index if the money Text reads exactly "200", and otherwise shows duihua.
/// Entering and leaving the trigger set and clear EEE, and leaving also hides duihua.
/// </summary>
public class go_to_newground : MonoBehaviour
{
    private Collider2D coll;
    public bool EEE;
    public Text money;
    public GameObject duihua;

    // Start is called before the first frame update
    void Start()
    {
        coll = GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector3 t = Input.GetTouch(i).position;
            if (EEE && t.x > Screen.width / 2 && money.text == "200")
            {
                // The check is an exact string match, so any text other than "200" leads to duihua
                // instead.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            }
            else if (EEE && t.x > Screen.width / 2 && money.text != "200")
            {
                duihua.SetActive(true);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            EEE = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")//把触发器和碰撞体看作一个整体 触发器看作孩子
        {
            EEE = false;
            duihua.SetActive(false);
        }
    }
}
