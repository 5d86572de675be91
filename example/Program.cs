// Plays Unity's part for one car: builds the scene, then runs a frame an input line.
using System;
using UnityEngine;

// Builds one car object carrying a Rigidbody, CarMain and both steering scripts. It also makes a
// tagged brake light and a ControlsHandler wired to four button objects, then calls each Start.
// Every input line is one frame: its words press or release buttons, and its first number sets the
// sideways tilt. The scripts then update in a fixed order before the state is printed.
GameObject car = new();
// CarMain finds this by name on each access, so without it FixedUpdate would read velocity through
// null.
car.AddComponent<Rigidbody>();
CarMain carMain = car.AddComponent<CarMain>();
LowerMaxSteerBySpeed lower = car.AddComponent<LowerMaxSteerBySpeed>();
// Speed 0 allows 30 and speed 40 allows 10; speed 20 gives 30 + (10 - 30) × 0.5 = 20.
lower.speedCurve = AnimationCurve.Linear(0, 30, 40, 10);
AcceleratorSteering tilt = car.AddComponent<AcceleratorSteering>();
tilt.carMainScript = carMain;
// IndexOf gives -1 unless some argument is exactly "tilt".
tilt.touchSteering = Array.IndexOf(args, "tilt") < 0;
// Nothing holds this object; the stub exposes it only through FindGameObjectsWithTag.
GameObject brakeLight = new() { tag = "BrakeLight" };
ControlsHandler controls = new GameObject().AddComponent<ControlsHandler>();
controls.accelerate = new GameObject().AddComponent<Accelerate>();
controls.brake = new GameObject().AddComponent<Accelerate>();
controls.left = new GameObject().AddComponent<Turn>();
controls.right = new GameObject().AddComponent<Turn>();
controls.carControl = carMain;
// Every field is set first, since these Start calls run only here.
controls.Start();
tilt.Start();
lower.Start();
Time.deltaTime = 0.02f;
// ReadLine gives null at end of input, which ends the loop.
while (Console.ReadLine() is string line)
{
    // Contains matches substrings, so "left right" holds both buttons.
    controls.accelerate.OnPress(line.Contains("accelerate"));
    controls.brake.OnPress(line.Contains("brake"));
    controls.left.OnPress(line.Contains("left"));
    controls.right.OnPress(line.Contains("right"));
    // With no number in the line, Find gives null and TryParse writes 0, so "left 0.5" tilts to
    // 0.5 but "left" recentres.
    float.TryParse(Array.Find(line.Split(' '), word => float.TryParse(word, out _)), out Input.acceleration.x);
    controls.Update();
    // Unity skips Update on disabled behaviours; the stub does not, so the loop checks.
    if (tilt.enabled)
        tilt.Update();
    lower.Update();
    carMain.FixedUpdate();
    Console.WriteLine($"speed {carMain.rigidbody.velocity.z:0.##} steerMax {carMain.steerMax:0.##} steer {carMain.steerAngle:0.##} brake lights {(brakeLight.activeSelf ? "on" : "off")}");
}
