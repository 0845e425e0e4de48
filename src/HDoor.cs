using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts door passes. A right-half touch while the player is in the trigger plays the Door sound,
/// hides txt, shows Hei1 and adds one to passCount, and Re2 undoes these steps. The count is
/// written to the re Text every frame, so two passes and one Re2 call show "1". Re sets TX2 1.5
/// seconds after each pass.
/// </summary>
public class HDoor : MonoBehaviour
{
    public Text re;
    public AudioSource Door;
    public GameObject txt;
    public GameObject Hei1;
    public bool TX;
    public bool TX2;
    private Transform playerTransform;
    private int passCount;
    // Start is called before the first frame update
    void Start()
    {
        playerTransform = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector3 t = Input.GetTouch(i).position;
            if (TX && t.x > Screen.width / 2)
            {
                Door.Play();
                txt.SetActive(false);
                // Cleared inside the loop so several touches in one frame count as a single pass.
                TX = false;
                passCount += 1;
                Hei1.SetActive(true);
            Invoke("Re", 1.5f);
            }
        }

        re.text = passCount.ToString();
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            TX = true;
        }
        
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            txt.SetActive(true);
            TX = false;
        }
    }

    private void Send()
    {
       
    }
    private void Re()
    {
        TX2 = true;
    }
    public void Re2()
    {
        Door.Play();
        txt.SetActive(true);
        TX2 = false;
        Hei1.SetActive(false);
        passCount -= 1;
    }

}
