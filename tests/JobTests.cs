/*
 * Drives the car scripts frame by frame through the stub, with each test building its own car,
 * button-wired ControlsHandler and tagged brake light. xUnit makes a new instance per test, yet
 * objects from earlier tests stay in GameObject's list and may share the BrakeLight tag.
 */
using UnityEngine;
using Xunit;

// One class: Time, Input and the scene are static.
public class JobTests
{
    readonly GameObject car = new();
    readonly CarMain carMain;
    readonly GameObject brakeLight = new() { tag = "BrakeLight" };
    readonly ControlsHandler controls = new GameObject().AddComponent<ControlsHandler>();

    public JobTests()
    {
        car.AddComponent<Rigidbody>();
        carMain = car.AddComponent<CarMain>();
        controls.accelerate = new GameObject().AddComponent<Accelerate>();
        controls.brake = new GameObject().AddComponent<Accelerate>();
        controls.left = new GameObject().AddComponent<Turn>();
        controls.right = new GameObject().AddComponent<Turn>();
        controls.carControl = carMain;
        controls.Start();
        Time.deltaTime = 0.02f;
    }

    [Fact]
    public void PedalsDriveTheCarAndBrakeLights()
    {
        controls.accelerate.OnPress(true);
        controls.Update();
        carMain.FixedUpdate();
        // One step at 10 × 0.02 makes z 0.2.
        Assert.True(carMain.rigidbody.velocity.z > 0);
        controls.brake.OnPress(true);
        controls.Update();
        carMain.FixedUpdate();
        Assert.True(brakeLight.activeSelf);
        controls.accelerate.OnPress(false);
        // The brake is released through OnDisable, not OnPress(false).
        controls.brake.OnDisable();
        controls.Update();
        carMain.FixedUpdate();
        // The exact 0 relies on FixedUpdate's clamp.
        Assert.Equal(0, carMain.rigidbody.velocity.z);
        Assert.False(brakeLight.activeSelf);
    }

    [Fact]
    public void TurnButtonsSteer()
    {
        controls.left.OnPress(true);
        controls.right.OnPress(true);
        controls.Update();
        // The value -30 is turn(-1) at steerMax 30, so with both held left is expected to win.
        Assert.Equal(-30, carMain.steerAngle);
        controls.left.OnPress(false);
        controls.right.OnPress(false);
        controls.Update();
        Assert.Equal(0, carMain.steerAngle);
    }

    [Fact]
    public void TiltSteers()
    {
        AcceleratorSteering tilt = car.AddComponent<AcceleratorSteering>();
        tilt.carMainScript = carMain;
        tilt.Start();
        // Changed after Start; each test's constructor sets 0.02 again.
        Time.deltaTime = 0.01f;
        // With touchSteering at its default, Start is expected to disable tilt; Update is still
        // called, since nothing checks enabled.
        Assert.False(tilt.enabled);
        Input.acceleration.x = 0.4267f;
        tilt.Update();
        // The tilt is expected to be rounded to two decimals before scaling: 0.4267 becomes 0.43,
        // times 30.
        Assert.Equal(0.43f * 30, carMain.steerAngle);
        Input.acceleration.x = -2;
        tilt.Update();
        // A tilt of -2 is expected to clamp to -1, giving -30.
        Assert.Equal(-30, carMain.steerAngle);
    }

    [Fact]
    public void SteerMaxFollowsHorizontalSpeed()
    {
        LowerMaxSteerBySpeed lower = car.AddComponent<LowerMaxSteerBySpeed>();
        lower.speedCurve = AnimationCurve.Linear(0, 30, 40, 10);
        lower.Start();
        // Horizontal speed is √(12² + 16²) = 20, ignoring y; the curve maps 20 to 20.
        carMain.rigidbody.velocity = new Vector3(12, 50, 16);
        lower.Update();
        Assert.Equal(20, carMain.steerMax);
    }
}
