// The start: does the engine's part for the helicopter scripts and prints the state.
// Usage: keyboard|mouse CURSOR_X CURSOR_Y STEPS [KEY | AXIS=VALUE]...
using System;
using System.Globalization;
using UnityEngine;

public static class Example
{
    public static void Main(string[] args)
    {
        var heli = Fly(args);
        var position = heli.transform.position;
        // The keyboard script holds its model as a Transform, the mouse script as a GameObject;
        // without a KeyboardHelicopter, ?. gives null and ?? reads the mouse script.
        var model = heli.GetComponent<KeyboardHelicopter>()?.heliModel ?? heli.GetComponent<MouseHelicopter>().heliModel.transform;
        // Invariant formatting keeps the decimal point a dot in any culture, matching how Number
        // parses input.
        Console.WriteLine(FormattableString.Invariant(
            $"position ({position.x:0.00}, {position.y:0.00}, {position.z:0.00}) heading {heli.transform.rotation.eulerAngles.y:0.0} pitch {model.rotation.eulerAngles.x:0.0} roll {model.rotation.eulerAngles.z:0.0} kinematic {heli.GetComponent<Rigidbody>().isKinematic} hit {heli.GetComponent<HitDetector>().hit}"));
    }

    // Builds the helicopter as a scene would, holds the input, and runs its fixed steps.
    public static GameObject Fly(params string[] args)
    {
        Screen.width = 800;
        Screen.height = 600;
        Input.mousePosition = new Vector3(Number(args[1]), Number(args[2]), 0);
        // Input is static, so input left from an earlier call must be cleared before each run.
        Input.keys.Clear();
        Input.axes.Clear();
        foreach (var given in args[4..])
        {
            // "Vertical=-1" splits into two parts and sets that axis to -1; anything without
            // exactly one '=' is added as a key name.
            var axis = given.Split('=');
            if (axis.Length == 2)
                Input.axes[axis[0]] = Number(axis[1]);
            else
                Input.keys.Add(given);
        }
        var heli = new GameObject();
        heli.transform.position = new Vector3(0, 10, 0);
        heli.AddComponent<Rigidbody>();
        var hitDetector = heli.AddComponent<HitDetector>();
        // No engine calls Start here, so it is called by hand before any step.
        hitDetector.Start();
        var model = new GameObject();
        Action fixedUpdate;
        // Any first argument other than "keyboard" picks the mouse script.
        if (args[0] == "keyboard")
        {
            var script = heli.AddComponent<KeyboardHelicopter>();
            script.heliModel = model.transform;
            fixedUpdate = script.FixedUpdate;
        }
        else
        {
            var script = heli.AddComponent<MouseHelicopter>();
            script.heliModel = model;
            script.Start();
            fixedUpdate = script.FixedUpdate;
        }
        bool grounded = false;
        // A step count of zero or less runs no steps.
        for (int step = int.Parse(args[3]); step > 0; step--)
        {
            fixedUpdate();
            // The physics engine reports the first contact with the ground once.
            if (!grounded && (grounded = heli.transform.position.y <= 0))
                hitDetector.OnCollisionEnter(new Collision());
        }
        return heli;
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
