using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Four-digit combination lock whose public an1 to an4 methods each cycle one wheel through 0 to 9
/// and write it to its Text. Each frame Update joins the four Texts into re. When they read "0130"
/// it shows Daoju, money100, A1 and A2 and hides Mimasuo and duihuakuang, repeating this every
/// frame while they match.
/// </summary>
public class Lock1 : MonoBehaviour
{
    public Text mimaNum1;
    public Text mimaNum2;
    public Text mimaNum3;
    public Text mimaNum4;
    private int mima1;
    private int mima2;
    private int mima3;
    private int mima4;
    public Text re;
    public GameObject Daoju;
    public GameObject money100;
    public GameObject Mimasuo;
    public GameObject duihuakuang;
    public GameObject A1;
    public GameObject A2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Uses the Text contents, so an untouched wheel counts with its initial text; the counters
        // start at 0, so the first press shows 1.
        re.text = mimaNum1.text+ mimaNum2.text + mimaNum3.text + mimaNum4.text;
        if (re.text=="0130")
        {
            Daoju.SetActive(true);
            Mimasuo.SetActive(false);
            money100.SetActive(true);
            duihuakuang.SetActive(false);
            A1.SetActive(true);
            A2.SetActive(true);
        }
    }
    public void an1()
    {
        if (mima1 < 9)
        {
            mima1 += 1;
            mimaNum1.text = mima1.ToString();
        }
        else
        {
            // Reset to 0 after 9, so once a wheel has been touched it needs ten presses to show 0
            // again.
            mima1 = 0;
            mimaNum1.text = mima1.ToString();
        }
    }
    public void an2()
    {
        if (mima2 < 9)
        {
            mima2 += 1;
            mimaNum2.text = mima2.ToString();
        }
        else
        {
            mima2 = 0;
            mimaNum2.text = mima2.ToString();
        }
    }

    public void an3()
    {
        if (mima3 < 9)
        {
            mima3 += 1;
            mimaNum3.text = mima3.ToString();
        }
        else
        {
            mima3 = 0;
            mimaNum3.text = mima3.ToString();
        }
    }

    public void an4()
    {
        if (mima4 < 9)
        {
            mima4 += 1;
            mimaNum4.text = mima4.ToString();
        }
        else
        {
            mima4 = 0;
            mimaNum4.text = mima4.ToString();
        }
    }
}
