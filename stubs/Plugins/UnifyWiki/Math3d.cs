// Stand-in for the Math3d helper script of the Unify Community wiki: the two line helpers the army AI calls.
using UnityEngine;

public class Math3d
{
    // The point of the line through linePoint along lineVec that is nearest to point.
    public static Vector3 ProjectPointOnLine(Vector3 linePoint, Vector3 lineVec, Vector3 point)
    {
        float lengthSq = Vector3.Dot(lineVec, lineVec);
        if (lengthSq == 0f)
            return linePoint;
        return linePoint + lineVec * (Vector3.Dot(point - linePoint, lineVec) / lengthSq);
    }

    // True when segment 1-2 and segment 3-4 meet: their nearest points lie within both segments and touch.
    public static bool AreLineSegmentsCrossing(Vector3 pointA1, Vector3 pointA2, Vector3 pointB1, Vector3 pointB2)
    {
        Vector3 u = pointA2 - pointA1;
        Vector3 v = pointB2 - pointB1;
        Vector3 w = pointA1 - pointB1;
        float a = Vector3.Dot(u, u), b = Vector3.Dot(u, v), c = Vector3.Dot(v, v);
        float d = Vector3.Dot(u, w), e = Vector3.Dot(v, w);
        float denominator = a * c - b * b;
        if (denominator <= 1e-6f * a * c)
            return false;
        float s = (b * e - c * d) / denominator;
        float t = (a * e - b * d) / denominator;
        if (s < 0f || s > 1f || t < 0f || t > 1f)
            return false;
        Vector3 gap = (pointA1 + u * s) - (pointB1 + v * t);
        return gap.sqrMagnitude < 1e-6f;
    }
}
