using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of the on-screen joysticks. A press or a drag reads the pointer's offset from the centre of
/// background in units of its radius (half its size), held within the unit circle; release returns
/// the input to zero. The canvas is Screen Space Overlay, so screen points are canvas points.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    [SerializeField] private AxisOptions axisOptions = AxisOptions.Both;
    [SerializeField] protected RectTransform background = null;

    private RectTransform baseRect = null;
    private Vector2 input = Vector2.zero;

    protected virtual void Start()
    {
        baseRect = GetComponent<RectTransform>();
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 radius = background.sizeDelta / 2;
        input = (eventData.position - (Vector2)background.position) / radius;
        // The axis that the joystick does not accept stays at zero.
        if (axisOptions == AxisOptions.Horizontal)
        {
            input.y = 0f;
        }
        else if (axisOptions == AxisOptions.Vertical)
        {
            input.x = 0f;
        }
        HandleInput(input.magnitude, input.normalized, radius, null);
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > 1)
        {
            input = normalised;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
    }

    /// <summary>
    /// The background is anchored at the centre of this joystick's rect, so its anchored position is
    /// the screen point's offset from that centre.
    /// </summary>
    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        return screenPosition - (Vector2)baseRect.position;
    }
}
