/*
 * Drives a two-wheeled body by setting the motors of the hinge joints taken from the left and
 * right wheel objects. SetSpeed returns early only when the left joint is missing.
 */
using UnityEngine;

public class CarControl
{
    HingeJoint leftWheelJoint;
    HingeJoint rightWheelJoint;

    public void SetLeftWheel(GameObject go)
    {
        leftWheelJoint = go.GetComponent<HingeJoint>();
    }

    public void SetRightWheel(GameObject go)
    {
        rightWheelJoint = go.GetComponent<HingeJoint>();
    }

    //lSpeed: -100 ~ 100, rSpeed: -100 ~ 100
    public void SetSpeed(float lSpeed, float rSpeed)
    {
        // Inputs are clamped to ±100 and multiplied by a gain of 4, so a request of 150 gives a
        // target velocity of 400. Hinge motor velocities are in degrees per second.
        lSpeed = lSpeed < -100f ? -100f : lSpeed > 100f ? 100f : lSpeed;
        rSpeed = rSpeed < -100f ? -100f : rSpeed > 100f ? 100f : rSpeed;

        if (leftWheelJoint == null)
        {
            return;
        }

        float force = 60000f;
        float gain = 4.0f;
        float offset_l = 0f;
        float offset_r = 0f;

        //left
        JointMotor motor = leftWheelJoint.motor;
        motor.targetVelocity = lSpeed * gain + offset_l;
        motor.force = force;
        // A zero request forces a target of exactly zero regardless of the offset.
        if (lSpeed == 0)
        {
            motor.targetVelocity = 0;
        }
        motor.freeSpin = false;
        leftWheelJoint.motor = motor;

        //right
        motor = rightWheelJoint.motor;
        motor.targetVelocity = rSpeed * gain + offset_r;
        if (rSpeed == 0)
        {
            motor.targetVelocity = 0;
        }
        motor.freeSpin = false;
        motor.force = force;
        rightWheelJoint.motor = motor;
    }
}
