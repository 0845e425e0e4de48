/*
 * Shows the txt dialog while a Player-tagged collider is in this object's 2D trigger and the right
 * half of the screen is touched. Entering sets TX, Update shows txt and sets TX2, and exiting
 * hides txt and clears both.
 */
using UnityEngine;

public class word : MonoBehaviour
{
    public GameObject txt;
    public bool TX; // 标记是否触碰到奶牛
    public bool TX2; // 标记是否触发说话奶牛
    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++) // 遍历触碰次数
        {
            Vector3 touchpos = Input.GetTouch(i).position; // 获取触摸位置
            // Screen.width / 2 is integer division, so on a 1081-pixel screen the dividing line is
            // 540.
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
    public void T()
    {
        if (TX)
        {
            txt.SetActive(true);
        }
    }

    /// <summary>
    /// Clearing TX keeps Update from reopening the dialog until the player re-enters the trigger.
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
