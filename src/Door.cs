using UnityEngine;
using UnityEngine.UI;

public class Door : MonoBehaviour
{
    public Transform backDoor;
    private bool isDoor;
    public GameObject heiping;
    private Transform playerTransform;
    public AudioSource OpenDoor;
   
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
            // Only touches on the right half of the screen count, and only while the player is
            // inside this trigger.
            if (isDoor && t.x > Screen.width / 2)
            {
                heiping.SetActive(true);
                playerTransform.position = backDoor.position;
                // Cleared so a held or second touch moves the player only once per entry.
                isDoor = false;
            // The overlay stays up for 0.7 seconds, then Re plays the door sound and hides it.
            Invoke("Re", 0.7f);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isDoor = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isDoor = false;
        }
    }

    private void Send()
    {
       
    }
    private void Re()
    {
        OpenDoor.Play();
        heiping.SetActive(false);
    }
}
