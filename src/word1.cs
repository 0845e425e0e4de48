/*
 * Works like word: entering the Player trigger sets TX, a right-half touch while TX holds shows
 * txt and sets TX2, and exiting hides txt and clears both flags.
 */
using UnityEngine;

public class word1 : MonoBehaviour
{
    public GameObject txt;
    public bool TX; // 标记是否触碰到奶牛
    public bool TX2; // 标记是否触发说话奶牛
    public bool E1 = false;
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++) // 遍历触碰次数
        {
            Vector3 touchpos = Input.GetTouch(i).position; // 获取触摸位置
            // Each touch is checked separately, so one right-half touch among several is enough.
            if (touchpos.x > Screen.width / 2 && TX == true)
            {
                txt.SetActive(true); // 激活 奶牛对话框
                TX2 = true; // 触发说话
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
            txt.SetActive(false);
            TX = false;
            TX2 = false;
        }
    }

    /// <summary>
    /// Acts only once TX2 is set; clearing TX stops Update reopening txt until the player
    /// re-enters.
    /// </summary>
    void Re()
    {
        for (int i = 0; i < Input.touchCount; i++) // 遍历触碰次数
        {
            Vector3 touchpos = Input.GetTouch(i).position; // 获取触摸位置
            if (touchpos.x > Screen.width / 2 && TX2 == true)
            {
                TX = false;
                txt.SetActive(false);
                TX2 = false;
            }
        }
    }
}
