using UnityEngine;

public class word2 : MonoBehaviour
{
    public GameObject txt;
    public GameObject Key;
    public GameObject Tip;
    public GameObject KeyAudio;
    public bool TX; // 标记是否触碰到奶牛
    public bool TX2; // 标记是否触发说话奶牛
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++) // 遍历触碰次数
        {
            Vector3 touchpos = Input.GetTouch(i).position; // 获取触摸位置
            // Once TX2 is set, all four objects are re-activated on every frame that has a touch,
            // until the player leaves the zone.
            if (touchpos.x > Screen.width / 2 && TX == true)
            {
                TX2 = true;
            }
            if (TX2 == true)
            {
                KeyAudio.SetActive(true);
                txt.SetActive(true); // 激活 奶牛对话框
                Key.SetActive(true);
                Tip.SetActive(true);

            }
        }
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
            // Only txt is hidden on exit; Key, Tip and KeyAudio stay active.
            txt.SetActive(false);
            TX = false;
            TX2 = false;
        }
    }
    void T()
    {

    }
    void Re()
    {
        TX = true; 
    }
}
