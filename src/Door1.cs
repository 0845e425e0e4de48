/*
 * Teleports the player to backDoor as soon as they enter this trigger, with no touch needed, and
 * shows heiping for 0.7 seconds. The trigger callbacks set and clear isDoor. Update polls it
 * through Send each frame, and Send schedules Re to hide heiping again.
 */
using UnityEngine;

public class Door1 : MonoBehaviour
{
    public Transform backDoor;
    private bool isDoor;
    public GameObject heiping;
    private Transform playerTransform;
   
    // Start is called before the first frame update
    void Start()
    {
        playerTransform = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        Send();
        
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
        if (isDoor)
        {
            heiping.SetActive(true);
            playerTransform.position = backDoor.position;
            // Cleared at once so later frames don't teleport the player again before Re runs.
            isDoor = false;
            Invoke("Re", 0.7f);
        }
    }
    private void Re()
    {
        heiping.SetActive(false);
    }
}
