using UnityEngine;

/// <summary>
/// Shows Jie once the player enters this trigger. TX stays set, reactivating Jie each frame, until
/// a Re call one second later clears it.
/// </summary>
public class JieOpen : MonoBehaviour
{
    public GameObject Jie;
    public bool TX;
    
    // Update is called once per frame
    void Update()
    {
        T();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            TX = true;
        }
    }
    private void T()
    {
        if (TX)
        {
            Jie.SetActive(true);
           Invoke("Re", 1f);
        }
    }
private void Re()
{
TX = false;
}
}
