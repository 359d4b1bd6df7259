/*
 * Drives a hinge joint to one of three angles: 0, -90 and -180 degrees for positions 0, 1 and 2.
 * MoveTo computes one motor speed per call, so reaching a target takes repeated calls, for example
 * through MoveToTargetPt. Within tolerance it stops the motor and, if none exists, adds a second
 * hinge joint. Starting a new move removes that joint, and GetPos reports -1 while moving.
 */
using UnityEngine;

public class BRASAREL_TBox : MonoBehaviour
{
    private HingeJoint TBJoint;

    private HingeJoint TBJointFixed;

    private GameObject TBBox;

    private int curPos;

    private int curTargetPos;

    private int lastTargetPos;

    private void Start()
    {
        TBBox = base.gameObject;
        // The first hinge is the driven one; a second hinge already present is used as the extra
        // joint.
        HingeJoint[] components = TBBox.GetComponents<HingeJoint>();
        if (components.Length >= 1)
        {
            TBJoint = components[0];
        }

        if (components.Length >= 2)
        {
            TBJointFixed = components[1];
        }
    }

    private void Update()
    {
    }

    public int GetPos()
    {
        return curPos;
    }

    public void MoveToTargetPt()
    {
        MoveTo(curTargetPos);
    }

    public void MoveTo(int pos)
    {
        if (pos != curTargetPos)
        {
            Debug.Log("CurTgPos:" + pos + "\r\n");
        }

        curTargetPos = pos;
        // Out-of-range targets are stored, but nothing moves.
        if (curTargetPos < 0 || curTargetPos > 2)
        {
            return;
        }

        // lastTargetPos holds the last reached position, so repeating it only keeps the motor
        // stopped.
        if (curTargetPos == lastTargetPos)
        {
            SetSpeed(0f);
            return;
        }

        curTargetPos = pos;
        if (TBBox == null || TBJoint == null)
        {
            return;
        }

        float num = 0f;
        float num2 = 0f;
        if (curTargetPos >= 1)
        {
            num2 = -90f;
        }

        if (curTargetPos >= 2)
        {
            num2 = -180f;
        }

        // The error in degrees is brought back by at most one full turn.
        num = num2 - TBJoint.angle;
        if (num > 360f)
        {
            num -= 360f;
        }

        if (num < -360f)
        {
            num += 360f;
        }

        Debug.Log("DA:" + num + "  , EA" + TBJoint.angle + ", TA:" + num2);
        // A box that was settled (curPos >= 0) accepts 2 degrees of error. One that was moving
        // needs under 1 degree, because curPos is -1 then.
        if (System.Math.Abs(num) < 2f && curPos >= 0 || System.Math.Abs(num) < 1f)
        {
            Debug.Log("CurPos:" + curTargetPos + "\r\n");
            SetSpeed(0f);
            curPos = curTargetPos;
            lastTargetPos = curTargetPos;
            if (TBJointFixed == null)
            {
                TBJointFixed = TBBox.AddComponent(TBJoint.GetType()) as HingeJoint;
                TBJointFixed.anchor = new Vector3(0f, 0.5f, 0f);
                TBJointFixed.autoConfigureConnectedAnchor = true;
                TBJointFixed.connectedBody = TBJoint.connectedBody;
            }

            return;
        }

        curPos = -1;
        if (TBJointFixed != null)
        {
            Destroy(TBJointFixed);
            TBJointFixed = null;
        }

        // Beyond 90 degrees a fixed speed of 60 is used; its sign comes from whether the target
        // index rose, not from the sign of the error.
        if (System.Math.Abs(num) > 90f)
        {
            if (curTargetPos > lastTargetPos)
            {
                SetSpeed(-60f);
            }
            else
            {
                SetSpeed(60f);
            }

            return;
        }

        // Otherwise the speed is half the error, at least 10 in magnitude: error 30 gives 15,
        // error 12 gives 10, and error -50 gives -25.
        float num3 = num * 0.5f;
        if (num3 > -10f && num3 < 0f)
        {
            num3 = -10f;
        }

        if (num3 < 10f && num3 > 0f)
        {
            num3 = 10f;
        }

        SetSpeed(num3);
    }

    private void SetSpeed(float lSpeed)
    {
        float num = lSpeed;
        // Clamps the speed to between -100 and 100.
        num = ((num < -100f) ? (-100f) : ((!(num > 100f)) ? num : 100f));
        if (TBJoint == null)
        {
            return;
        }

        float force = 20000f;
        JointMotor motor = TBJoint.motor;
        motor.targetVelocity = num;
        motor.force = force;
        if (num == 0f)
        {
            motor.targetVelocity = 0f;
        }

        motor.freeSpin = false;
        TBJoint.motor = motor;
    }
}
