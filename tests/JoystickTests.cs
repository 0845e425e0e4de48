/*
 * Drives each joystick variant through pointer down, drag and up events at fixed screen points,
 * then checks the axis values and where its background sits or whether it shows. Stick builds
 * every joystick the same way, so each axis reads as the pointer's offset from Home divided by the
 * 50-point radius. The background field is replaced on each Stick call and read by the assertions
 * after it.
 */
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class JoystickTests : SceneTest
{
    private static readonly Vector3 Home = new Vector3(200, 200, 0), Pressed = new Vector3(300, 250, 0);
    private RectTransform background;

    /// <summary>A joystick whose rect is centred at Home, with a background 100 points wide at its centre.</summary>
    private T Stick<T>() where T : Joystick
    {
        RectTransform rect = Add<RectTransform>();
        rect.position = Home;
        background = Add<RectTransform>();
        background.parent = rect;
        background.sizeDelta = new Vector2(100, 100);
        T stick = rect.gameObject.AddComponent<T>();
        // Assigns the joystick's private background field by name. The frame after it runs one
        // update before any event, and after it a floating joystick's background is already
        // hidden.
        Host.Set(stick, "background", background);
        Host.Frame();
        return stick;
    }

    private static PointerEventData At(float x, float y) { return new PointerEventData { position = new Vector2(x, y) }; }

    [Fact]
    public void FixedJoystickGivesTheOffsetInRadiiHeldToOneAndZeroOnRelease()
    {
        FixedJoystick stick = Stick<FixedJoystick>();
        // Offset (25, -20) over radius 50 gives (0.5, -0.4).
        stick.OnPointerDown(At(225, 180));
        Assert.Equal(0.5f, stick.Horizontal, 4);
        Assert.Equal(-0.4f, stick.Vertical, 4);
        // Offset (60, 80) gives (1.2, 1.6), which has length 2, so it is scaled back to unit
        // length: (0.6, 0.8).
        stick.OnDrag(At(260, 280));
        Assert.Equal(0.6f, stick.Horizontal, 4);
        Assert.Equal(0.8f, stick.Vertical, 4);
        stick.OnPointerUp(At(260, 280));
        Assert.Equal(0, stick.Horizontal);
        Assert.Equal(0, stick.Vertical);
        Assert.True(background.gameObject.activeSelf);
    }

    [Fact]
    public void AxisOptionsKeepTheOtherAxisAtZero()
    {
        FixedJoystick stick = Stick<FixedJoystick>();
        Host.Set(stick, "axisOptions", AxisOptions.Horizontal);
        // Offset (25, 100): with Horizontal only 0.5 survives; with Vertical only 100 / 50 = 2
        // remains, held to 1.
        stick.OnDrag(At(225, 300));
        Assert.Equal(0.5f, stick.Horizontal, 4);
        Assert.Equal(0, stick.Vertical);
        Host.Set(stick, "axisOptions", AxisOptions.Vertical);
        stick.OnDrag(At(225, 300));
        Assert.Equal(0, stick.Horizontal);
        Assert.Equal(1, stick.Vertical);
    }

    [Fact]
    public void FloatingJoystickShowsItsBackgroundUnderThePressAndHidesOnRelease()
    {
        FloatingJoystick stick = Stick<FloatingJoystick>();
        Assert.False(background.gameObject.activeSelf);
        stick.OnPointerDown(At(300, 250));
        Assert.True(background.gameObject.activeSelf);
        Assert.Equal(Pressed, background.position);
        Assert.Equal(0, stick.Horizontal);
        stick.OnDrag(At(330, 250));
        Assert.Equal(0.6f, stick.Horizontal, 4);
        stick.OnPointerUp(At(330, 250));
        Assert.False(background.gameObject.activeSelf);
        Assert.Equal(0, stick.Horizontal);
    }

    [Fact]
    public void DynamicJoystickDragsItsBackgroundByTheExcessPastItsThreshold()
    {
        DynamicJoystick stick = Stick<DynamicJoystick>();
        stick.OnPointerDown(At(300, 250));
        // An offset of 40 stays inside the 50-point radius, so the background does not move.
        stick.OnDrag(At(340, 250));
        Assert.Equal(Pressed, background.position);
        // An offset of 75 is 25 past the radius, so the background moves 25 toward the pointer, to
        // x 325, and the axis reads 1.
        stick.OnDrag(At(375, 250));
        Assert.Equal(new Vector3(325, 250, 0), background.position);
        Assert.Equal(1, stick.Horizontal);
        stick.OnPointerUp(At(375, 250));
        Assert.False(background.gameObject.activeSelf);
    }

    [Fact]
    public void VariableJoystickBehavesAsItsJoystickType()
    {
        VariableJoystick stick = Stick<VariableJoystick>();
        stick.OnPointerDown(At(300, 250));
        Assert.Equal(Home, background.position);
        stick.OnPointerUp(At(300, 250));
        Assert.True(background.gameObject.activeSelf);

        // Switching to floating hides the background at once. A floating background jumps to the
        // press but does not follow a drag past the radius.
        stick.SetMode(JoystickType.Floating);
        Assert.False(background.gameObject.activeSelf);
        stick.OnPointerDown(At(300, 250));
        stick.OnDrag(At(375, 250));
        Assert.True(background.gameObject.activeSelf);
        Assert.Equal(Pressed, background.position);
        stick.OnPointerUp(At(375, 250));
        Assert.False(background.gameObject.activeSelf);

        stick.SetMode(JoystickType.Dynamic);
        stick.OnPointerDown(At(300, 250));
        stick.OnDrag(At(375, 250));
        Assert.Equal(new Vector3(325, 250, 0), background.position);

        // Returning to fixed shows the background again and puts it back at Home.
        stick.SetMode(JoystickType.Fixed);
        Assert.True(background.gameObject.activeSelf);
        Assert.Equal(Home, background.position);
    }

    [Fact]
    public void JoystickPlayerExamplePushesItsRigidbodyAlongXAndZ()
    {
        VariableJoystick stick = Stick<VariableJoystick>();
        JoystickPlayerExample example = Add<JoystickPlayerExample>();
        example.variableJoystick = stick;
        example.rb = example.gameObject.AddComponent<Rigidbody>();
        example.speed = 10;
        // Offset (30, 40) gives axes (0.6, 0.8). After one frame with speed 10, the velocity is
        // 0.12 on x and 0.16 on z, keeping the 3:4 ratio.
        stick.OnPointerDown(At(230, 240));
        Host.Frame();
        Assert.Equal(0.12f, example.rb.velocity.x, 4);
        Assert.Equal(0.16f, example.rb.velocity.z, 4);
        Assert.True(example.transform.position.x > 0 && example.transform.position.z > 0);

        Vector3 velocity = example.rb.velocity;
        // After release the velocity is unchanged: zero input adds nothing, but it does not stop
        // the body.
        stick.OnPointerUp(At(230, 240));
        Host.Frame();
        Assert.Equal(velocity, example.rb.velocity);
    }
}
