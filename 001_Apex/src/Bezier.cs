/*
 * Evaluates a cubic curve that runs from p0 at t = 0 to p3 at t = 1 and is shaped by p1 and p2.
 * Each axis is written as a·t³ + b·t² + c·t + p0. The coefficients are cached, and CheckConstants
 * recomputes them only when a control point has changed, so the public p0–p3 fields can be edited
 * between calls to GetPointAtTime.
 */
using UnityEngine;

public class Bezier
{
	public Vector3 p0, p1, p2, p3;
    private float ax, bx, cx;
    private float ay, by, cy;
    private float az, bz, cz;
    private Vector3 old_p0 = Vector3.zero, old_p1 = Vector3.zero, old_p2 = Vector3.zero, old_p3 = Vector3.zero;

    public Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        this.p0 = p0;
        this.p1 = p1;
        this.p2 = p2;
        this.p3 = p3;
    }

    /// <summary>
    /// t = 1 yields p3, because SetConstants derives ax so that ax + bx + cx equals p3.x − p0.x,
    /// and likewise for y and z.
    /// </summary>
    public Vector3 GetPointAtTime(float t)
    {
        CheckConstants();

        var t2 = t * t;
        var t3 = t * t * t;

        var x = ax * t3 + bx * t2 + cx * t + p0.x;
        var y = ay * t3 + by * t2 + cy * t + p0.y;
        var z = az * t3 + bz * t2 + cz * t + p0.z;

        return new Vector3(x, y, z);
    }

    private void SetConstants()
    {
        cx = 3.0f * (p0.x + p1.x - p0.x);
        bx = 3.0f * (p3.x + p2.x - (p0.x + p1.x)) - cx;
        ax = p3.x - p0.x - cx - bx;

        cy = 3.0f * (p0.y + p1.y - p0.y);
        by = 3.0f * (p3.y + p2.y - (p0.y + p1.y)) - cy;
        ay = p3.y - p0.y - cy - by;

        cz = 3.0f * (p0.z + p1.z - p0.z);
        bz = 3.0f * (p3.z + p2.z - (p0.z + p1.z)) - cz;
        az = p3.z - p0.z - cz - bz;
    }

    void CheckConstants()
    {
        // Unity's Vector3 != compares approximately, so a control point moved by less than its
        // tolerance keeps the old coefficients.
        if (p0 != old_p0 || p1 != old_p1 || p2 != old_p2 || p3 != old_p3)
        {
            SetConstants();
            old_p0 = p0;
            old_p1 = p1;
            old_p2 = p2;
            old_p3 = p3;
        }
    }

}
