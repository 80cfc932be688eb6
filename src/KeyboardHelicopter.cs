/*
 * Each physics step turns the mouse position into offsets from -1 to 1 that tilt the child model
 * (roll and pitch) and drive the yaw and forward speed of this transform, while arrow keys add
 * sideways and vertical drift. Every speed is a decaying accumulator: it is scaled by a factor
 * below 1 and then gets a small share of the input, so it settles at a value set by the input.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyboardHelicopter : MonoBehaviour
{
    public virtual void FixedUpdate()
    {
        // The screen centre maps to 0 and the edges map to -1 and 1; the clamp covers a pointer
        // outside the window.
        mousex = (Input.mousePosition.x - Screen.width / 2) / (Screen.width / 2);
        mousex = Mathf.Clamp(mousex, -1f, 1f);
        mousey = (Input.mousePosition.y - Screen.height / 2) / (Screen.height / 2);
        mousey = Mathf.Clamp(mousey, -1f, 1f);
        //heli-roll
        float newRotZ = Interpolate(heliModel.rotation.eulerAngles.z, -mousex*bankMaxS, 2);
        Quaternion tempRot = heliModel.rotation;
        Vector3 tempEuAn = tempRot.eulerAngles;
        tempEuAn.z = newRotZ;
        tempRot.eulerAngles = tempEuAn;
        heliModel.rotation = tempRot;

        //carousel
        rot *= 0.9f;
        rot += mousex*0.1f;
        transform.Rotate(0, rot, 0);

        //heli-pitch
        float newRotX = Interpolate(heliModel.rotation.eulerAngles.x, mousey*bankMaxF, 1);
        tempRot = heliModel.rotation;
        tempEuAn = tempRot.eulerAngles;
        tempEuAn.x = newRotX;
        tempRot.eulerAngles = tempEuAn;
        heliModel.rotation = tempRot;

        //forw movement
        forw *= 0.99f;
        forw += mousey*0.01f;
        transform.Translate(0, 0, forw*(topSpeed*0.05f));
		
        //side-kbd
        float side_;
        if (Input.GetKey("left"))
            side_ = -0.3f;
        else if (Input.GetKey("right"))
            side_ = 0.3f;
        else
            side_ = 0;
        // Target bank is 0.3*3*bankMaxS, which is 40.5 degrees by default. This write blends with the
        // mouse roll set above.
        float newRotSide = Interpolate(heliModel.rotation.eulerAngles.z, -side_*3*bankMaxS, 2);
        tempRot = heliModel.rotation;
        tempEuAn = tempRot.eulerAngles;
        tempEuAn.z = newRotSide;
        tempRot.eulerAngles = tempEuAn;
        heliModel.rotation = tempRot;
        // Side drift settles at side_, so holding an arrow key slides 0.3 units per step.
        side *= 0.99f;
        side += side_ * 0.01f;
        transform.Translate(side, 0, 0);

        //alti
        float alti_;
        if (Input.GetKey("up"))
            alti_ = 0.3f;
        else if (Input.GetKey("down"))
            alti_ = -0.3f;
        else
            alti_ = 0;
        alti *= 0.99f;
        alti += alti_ * 0.01f;
        transform.Translate(0, alti, 0);
    }

    /// <summary>
    /// Wraps the angle gap into -180..180 so easing takes the short way across 0/360, then moves
    /// factor·0.1 of it: from 350 to -45 gives a gap of -35, and with factor 2 the result is 343.
    /// </summary>
    public virtual float Interpolate(float from, float to, float factor)
    {
        float cornerEase = 0.1f;
        return from + (((to - from) % 360 + 540) % 360 - 180) * factor * cornerEase;
    }
    
    private float mousex;
    
    private float mousey;
    
    public Transform heliModel;
    
    public float bankMaxF;
    
    public float bankMaxS;
    
    public float topSpeed;
    
    private float rot;
    
    private float forw;
    
    private float alti;
    
    private float side;
    
    public KeyboardHelicopter()
    {
        this.bankMaxF = 20;
        this.bankMaxS = 45;
        this.topSpeed = 10;
    }
    
    public virtual void Main()
    {
    }
}
