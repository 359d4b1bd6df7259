/*
 * Simulates a 180-beam planar range scanner. Init precomputes beam end points in the sensor's
 * local space and sets up a LineRenderer. On each call, MyUpdate transforms those points into
 * world space, linecasts along each beam, and writes the distances into a caller-owned array.
 */
using UnityEngine;

public class BRASAREL_Laser180
{
    private Vector3[] Laser_EndPts = new Vector3[180];

    private Vector3 LaserPos;

    private LineRenderer LR;

    private float _max_Len = 25.5f;

    public void Init(Material mat, Transform parentTR, Vector3 Laser_Pos, float st_deg, float max_len = 25.5f)
    {
        LaserPos = Laser_Pos;
        GameObject gameObject = new GameObject(parentTR.gameObject.name + "-LaserData");
        gameObject.transform.SetParent(parentTR);
        GameObject gameObject2 = new GameObject("Line");
        gameObject2.transform.SetParent(gameObject.transform);
        gameObject2.transform.position = gameObject.transform.position;
        gameObject2.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        gameObject2.AddComponent<LineRenderer>();
        LR = gameObject2.GetComponent<LineRenderer>();
        LR.material = mat;
        LR.receiveShadows = false;
        LR.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        LR.useWorldSpace = true;
        LR.startWidth = 0.03f;
        LR.endWidth = 0.03f;
        LR.positionCount = 180;
        _max_Len = max_len;
        // This is one degree in radians, so the 180 beams sweep a half circle. st_deg is passed to
        // Cos and Sin as is, so it acts in radians.
        float num = (float)Mathf.PI / 180f;
        for (int i = 0; i < Laser_EndPts.Length; i++)
        {
            Laser_EndPts[i] = new Vector3(max_len * Mathf.Cos(st_deg - (float)i * num) + Laser_Pos.x, Laser_Pos.y, max_len * Mathf.Sin(st_deg - (float)i * num) + Laser_Pos.z);
        }
    }

    public void MyUpdate(Transform transform, int[] LaserData, bool bShowLine, int idx = 0)
    {
        // Laser_Pos and the end points are local to the transform passed here.
        Vector3 vector = transform.TransformPoint(LaserPos);
        for (int i = 0; i < Laser_EndPts.Length; i++)
        {
            Vector3 point = transform.TransformPoint(Laser_EndPts[i]);
            if (Physics.Linecast(vector, point, out var hitInfo))
            {
                // Distances are stored in tenths of a unit: a hit at 3.47 stores 34, and a miss
                // stores 255 with the default 25.5 range. LaserData needs at least idx + 180
                // entries.
                LaserData[i + idx] = (int)(hitInfo.distance * 10f);
                point = hitInfo.point;
            }
            else
            {
                LaserData[i + idx] = (int)(_max_Len * 10f);
            }

            if (bShowLine)
            {
                // Even beams write the origin and then the end point, so the polyline draws spokes
                // for the 90 even beams; odd beams are measured but not drawn.
                if (i % 2 == 0)
                {
                    LR.enabled = true;
                    LR.SetPosition(i, vector);
                    LR.SetPosition(i + 1, point);
                }
            }
            else
            {
                LR.enabled = false;
            }
        }
    }
}
