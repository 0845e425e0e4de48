using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles an interaction spot for the player. The trigger callbacks raise isDoor and shaoba
/// together, and on exit they clear both and hide duihua. Each right-half touch shows shaobaxianshi
/// and duihua, and also shows Daoju and money100 once shaobaA is set; any touch while inside hides
/// shaobatishi. shaobaA is set when the re Text reads "1" and is not cleared here.
/// </summary>
public class Lockpanel : MonoBehaviour
{
    public Text re;
    public GameObject Daoju;
    public GameObject shaobaxianshi;
    public GameObject shaobashiti;
    private bool shaobaA;
    private bool isDoor;
    private bool shaoba;
    public GameObject duihua;
    public GameObject shaobatishi;
    public GameObject money100;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector3 t = Input.GetTouch(i).position;
            if (t.x > Screen.width / 2)
            {
                if (shaobaA)
                {
                    if (isDoor)
                    {


                        Daoju.SetActive(true);
                        money100.SetActive(true);
                    }
                }
            }
            if (t.x > Screen.width / 2)
            {
                if (shaoba)
                {
                    shaobaxianshi.SetActive(true);
                    duihua.SetActive(true);
                }
            }

            if (isDoor)
            {
                shaobatishi.SetActive(false);

            }
        }
        // Runs after the touch loop, so once re reads "1" duihua is hidden again in the same frame
        // it was shown.
        if (re.text == "1")
        {
            shaobaA = true;
            duihua.SetActive(false);
        }


    }
    private void take()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
     {
         if (collision.tag == "Player")
         {
             isDoor = true;
        
             shaoba = true;
         }
     }
     private void OnTriggerExit2D(Collider2D collision)
     {
         if (collision.tag == "Player")
         {
             isDoor = false;
             shaoba = false;
            duihua.SetActive(false);
         }
     }
}
