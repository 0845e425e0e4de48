using UnityEngine;
using UnityEngine.UI;

public class Shaoba : MonoBehaviour
{
    public Text re;
    public bool shaobaA;
    public GameObject Shaoba2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Hides Shaoba2 once re reads "1"; this class never reactivates it.
        if (re.text == "1")
        {
            Shaoba2.SetActive(false);
        }
    }
}
