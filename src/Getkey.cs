using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps truedoor in for jiadoor once the money Text reads exactly "100". Until then it shows
/// duihua when the player stands in this trigger and touches the right half of the screen. The
/// trigger callbacks keep EEE in step with the player's presence, and leaving also hides duihua.
/// </summary>
public class Getkey : MonoBehaviour
{
    private Collider2D coll;
    public bool EEE;
    public Text money;
    public GameObject duihua;
    public GameObject truedoor;
    public GameObject jiadoor;

    // Start is called before the first frame update
    void Start()
    {
        coll = GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (money.text == "100")
        {
            truedoor.SetActive(true);
            jiadoor.SetActive(false);
            // Returning here skips the touch check, so duihua is no longer opened once the amount
            // is reached.
            return;
        }
        if (EEE&&money.text!="100")
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Vector3 t = Input.GetTouch(i).position;
                if (t.x > Screen.width / 2)
                {
                    duihua.SetActive(true);
                }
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
