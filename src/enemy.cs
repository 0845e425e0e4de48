using UnityEngine;
using Spine.Unity;
using UnityEngine.UI;

/// <summary>
/// Spine-animated enemy that chases the player within a squared-distance range and otherwise
/// patrols between two x bounds. Update runs Play, which picks either the chase or a delayed patrol
/// through Re, then Move, which sets the walk or idle animation and faces the player. While any of
/// five Texts reads "1", the enemy stops chasing and falls back to patrol. Touching the player
/// stops both audio sources and removes the Rigidbody2D, which ends patrolling.
/// </summary>
public class enemy : MonoBehaviour
{
    public Text re;
    public Text re2;
    public Text re3;
    public Text re4;
    public Text re5;
    private bool Faceleft = true;
    public SkeletonAnimation skeletonAnimation;
    public AnimationReferenceAsset idle, walk;
    public string currentState, currentAnimation;
    private Rigidbody2D rb;
    public float speed;
    public float movement;
    private Transform playerTransform;
    public float radius;

    /// <summary>
    /// Patrol bounds cached from the marker transforms before those are destroyed in Start.
    /// </summary>
    private float leftx;
    private float rightx;
    public Transform leftpoint;    //最左边位置
    public Transform rightpoint;   //最右边位置
    private bool RE;
    public AudioSource BGM;
    public AudioSource RWKK;

    void Start()
    {
        BGM.Play();
        RWKK.Play();
        rb = GetComponent<Rigidbody2D>();
        currentState = "Idle";
        SetCharaterState(currentState);
        playerTransform = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        leftx = leftpoint.position.x;
        rightx = rightpoint.position.x;

        Destroy(leftpoint.gameObject);     //Destroy、Instantiate在脚本启动后一帧执行
        Destroy(rightpoint.gameObject);

    }
    void Update()
    {
        Play();
        Move();
    }

    public void Play()
    {
        if (playerTransform != null)
        {
            // sqrMagnitude is compared with radius directly, so radius is a squared distance:
            // radius 25 chases within 5 units.
            if ((transform.position - playerTransform.position).sqrMagnitude < radius)
            {
                if (re.text == "1"|| re2.text == "1"|| re3.text == "1"|| re4.text == "1"|| re5.text == "1")
                {
                    // Each frame in this state schedules another Re two seconds ahead, so patrol
                    // begins two seconds later and then repeats about once per frame.
                    Invoke("Re", 2f);
                }
                
                else
                {
                    // Patrol calls still queued from out of range are dropped once the chase resumes.
                    CancelInvoke("Re");
                    if (rb != null)
                    {
                        rb.velocity = new Vector2(0, rb.velocity.y);                       //让怪物追人的时候速度为0
                    }
                    // Moves the transform straight toward the player at speed units per second,
                    // setting position rather than velocity.
                    transform.position = Vector2.MoveTowards(transform.position, playerTransform.position, speed * Time.deltaTime);
                    //参数一：自身位置
                    //参数二：玩家的位置
                    //参数三：速度（1:1）
                }
            }
            else
            {
                Invoke("Re", 2f);
            }
        }
    }

    public void Re()
    {
        
        
        
        // Patrols at 3 units per second between leftx and rightx, reversing once a bound is
        // passed. Only the x velocity is set, so gravity is kept.
        // No patrol once the Rigidbody2D is removed on touching the player.
        if (rb == null)
        {
            return;
        }
        // Faceleft starts true, so the patrol first heads left.
        if (Faceleft == true)
        {
            if (transform.position.x > leftx)
            {
                rb.velocity = new Vector2(-3, rb.velocity.y);
            }
            else
            {
                // Passing a bound flips the direction and sets the new velocity in the same call.
                Faceleft = false;
                rb.velocity = new Vector2(3, rb.velocity.y);
            }
        }
        else if (Faceleft == false)
        {
            if (transform.position.x < rightx)
            {
                rb.velocity = new Vector2(3, rb.velocity.y);
            }
            else
            {
                Faceleft = true;
                rb.velocity = new Vector2(-3, rb.velocity.y);
            }
        }
    }
    public void SetAnimation(AnimationReferenceAsset animation, bool loop, float timeScale)
    {
        // Skipping a repeat name lets Move call this every frame without restarting the animation.
        if (animation.name.Equals(currentAnimation))
        {
            return;
        }

        currentAnimation = animation.name;
        // Plays on track 0, replacing what ran there, at the given time scale.
        skeletonAnimation.state.SetAnimation(0, animation, loop).TimeScale = timeScale;
    }

    public void SetCharaterState(string state)
    {
        if (state.Equals("Idle"))
        {
            SetAnimation(idle, true, 1f);
        }
        else if (state.Equals("Walking"))
        {
            SetAnimation(walk, true, 1f);
        }
    }
    public void Move()
    {

        if ((transform.position - playerTransform.position).sqrMagnitude < radius)
        {
            SetCharaterState("Walking");
            if (playerTransform.position.x < transform.position.x)
            {
                // The x scale flips sign to mirror the enemy toward the player's side.
                transform.localScale = new Vector2(1, 1);
            }
            else
            {
                transform.localScale = new Vector2(-1, 1);
            }
        }
        else
        {
            SetCharaterState("Idle");
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            
            RWKK.Stop();
            BGM.Stop();
            // Once the Rigidbody2D is removed, rb compares equal to null, so Re returns early and
            // Play skips the velocity reset, while the MoveTowards chase still runs.
            Destroy(GetComponent<Rigidbody2D>());

        }
    }
}
