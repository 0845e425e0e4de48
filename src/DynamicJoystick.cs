using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Joystick whose background appears where the pointer goes down and hides on release. The
/// background is also dragged along when the handle is pulled past moveThreshold.
/// </summary>
public class DynamicJoystick : Joystick
{
    [SerializeField] private float moveThreshold = 1f;

    public float MoveThreshold { get { return moveThreshold; } set { moveThreshold = Mathf.Abs(value); } }


    protected override void Start()
    {
        // Reassigned through the property so a negative serialized value is turned into its
        // absolute value.
        MoveThreshold = moveThreshold;
        base.Start();
        background.gameObject.SetActive(false);
    }


    public override void OnPointerDown(PointerEventData eventData)
    {
        background.anchoredPosition = ScreenPointToAnchoredPosition(eventData.position);
        background.gameObject.SetActive(true);
        base.OnPointerDown(eventData);
    }


    public override void OnPointerUp(PointerEventData eventData)
    {
        background.gameObject.SetActive(false);
        base.OnPointerUp(eventData);
    }


    protected override void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > moveThreshold)
        {
            // Moves the background by the excess over the threshold: threshold 1, magnitude 1.5
            // and radius (100,100) shift it 50 units along the drag direction.
            Vector2 difference = normalised * (magnitude - moveThreshold) * radius;
            background.anchoredPosition += difference;
        }
        base.HandleInput(magnitude, normalised, radius, cam);
    }
}
