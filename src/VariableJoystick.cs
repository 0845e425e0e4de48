using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A joystick whose JoystickType, set in the inspector or by SetMode, makes it behave as
/// FixedJoystick, FloatingJoystick or DynamicJoystick.
/// </summary>
public class VariableJoystick : Joystick
{
    [SerializeField] private float moveThreshold = 1f;
    [SerializeField] private JoystickType joystickType = JoystickType.Fixed;

    private Vector2 fixedPosition = Vector2.zero;

    public void SetMode(JoystickType joystickType)
    {
        this.joystickType = joystickType;
        // Fixed goes back to where the scene put it and stays shown; the others hide until pressed.
        if (joystickType == JoystickType.Fixed)
        {
            background.anchoredPosition = fixedPosition;
        }
        background.gameObject.SetActive(joystickType == JoystickType.Fixed);
    }

    protected override void Start()
    {
        base.Start();
        fixedPosition = background.anchoredPosition;
        SetMode(joystickType);
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (joystickType != JoystickType.Fixed)
        {
            background.anchoredPosition = ScreenPointToAnchoredPosition(eventData.position);
            background.gameObject.SetActive(true);
        }
        base.OnPointerDown(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (joystickType != JoystickType.Fixed)
        {
            background.gameObject.SetActive(false);
        }
        base.OnPointerUp(eventData);
    }

    protected override void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        // Dynamic drags the background toward the touch by the excess past the threshold.
        if (joystickType == JoystickType.Dynamic && magnitude > moveThreshold)
        {
            background.anchoredPosition += normalised * (magnitude - moveThreshold) * radius;
        }
        base.HandleInput(magnitude, normalised, radius, cam);
    }
}
