/*
 * Uses the same decaying mouse-driven yaw and forward speed as the keyboard variant, but no model
 * tilt; the Horizontal and Vertical input axes drive sideways drift and climb. Decay factors
 * closer to 1 make the speeds change more slowly.
 */
using System;
using UnityEngine;

[Serializable]
public class MouseHelicopter : MonoBehaviour
{
    public virtual void Start()
    {
        heliModel.GetComponent("heli-land");
    }

    private float mousex;
    
    private float mousey;
    
    public GameObject heliModel;
    
    public virtual void FixedUpdate()
    {
        mousex = (Input.mousePosition.x - Screen.width / 2) / (Screen.width / 2);
        mousex = Mathf.Clamp(mousex, -1f, 1f);
        mousey = (Input.mousePosition.y - Screen.height / 2) / (Screen.height / 2);
        mousey = Mathf.Clamp(mousey, -1f, 1f);
        rot *= 0.9f;
        rot += mousex * 0.1f;
        transform.Rotate(0, rot, 0);
        // This still settles at forw = mousey, because 0.002/(1−0.998) = 1.
        forw *= 0.998f;
        forw += mousey * 0.002f;
        transform.Translate(0, 0, forw*(topSpeed*0.05f));
        // Side drift settles at 0.4 times the axis value.
        var side_ = Input.GetAxis("Horizontal") * 0.4f;
        side *= 0.995f;
        side += side_ * 0.005f;
        transform.Translate(side, 0, 0);
        var vertical = Input.GetAxis("Vertical");
        // Zero or negative vertical input leaves alti_ at 0, so pressing down never descends and
        // the climb only decays.
        float alti_ = 0f;
        if (vertical > 0f)
        {
            alti_ = 0.5f * Input.GetAxis("Vertical");
            // The body is set kinematic here, and no code in this class sets it back.
            GetComponent<Rigidbody>().isKinematic = true;
        }
        alti *= 0.995f;
        // Forward speed boosts the climb: with forw 0.5 and alti_ 0.5 the target becomes 0.75.
        alti += (alti_ + forw*alti_) * 0.005f;
        transform.Translate(0, alti, 0);
    }

    public virtual void Interpolate(object from, object to, object factor)
    {
    }

    public float bankMaxF;
    
    public float bankMaxS;
    
    public float topSpeed;
    
    private float rot;
    
    private float forw;
    
    private float alti;
    
    private float side;
    
    public MouseHelicopter()
    {
        this.bankMaxF = 20;
        this.bankMaxS = 45;
        this.topSpeed = 10;
    }
    
    public virtual void Main()
    {
    }
}
