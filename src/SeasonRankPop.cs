/*
 * Geometry helpers for 2D hit tests. CollisionTool tests whether two line segments cross, and
 * whether a segment crosses any edge of a four-cornered GRect. GSimpleRect tests whether two
 * axis-aligned boxes overlap. The segment tests use slope-intercept form with small tolerances in
 * place of exact float comparisons.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class CollisionTool
{
    /// <summary>
    /// True when a lies between X0 and X1 in either order, with a small tolerance at the ends. E.g.
    /// a=2, X0=3, X1=1: 2-3=-1 is below the tolerance and 2-1=1 is above its negative, so true.
    /// </summary>
    private static bool between(float a, float X0, float X1)
    {
        float midCompare = a - X0;
        float othCompare = a - X1;
        if (midCompare < 0.00000001 && othCompare > -0.00000001)
            return true;
        else if (othCompare < 0.000001 && midCompare > -0.00000001)
            return true;
        return false;
    }

    /// <summary>
    /// Treats p1-p2 and p3-p4 as segments. Two vertical segments (x difference within 1e-6) return
    /// false even if they overlap. A single vertical segment is intersected with the other
    /// segment's line at its x. Equal slopes return false.
    /// </summary>
    public static bool detectIntersect(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
        if (p1.x - p2.x < 0.000001 && p1.x - p2.x > -0.000001 && p3.x - p4.x < 0.000001 && p3.x - p4.x > -0.000001)
        {
            return false;
        }
        float x, y;
        if (p1.x - p2.x < 0.000001 && p1.x - p2.x > -0.000001)
        {
            // The vertical segment's x must fall within the other segment's x span. Then the other
            // line's y at that x must fall within the vertical segment's y span.
            if (between(p1.x, p3.x, p4.x))
            {
                float k2 = (p4.y - p3.y) / (p4.x - p3.x);
                x = p1.x;
                y = k2 * (x - p3.x) + p3.y;
                if (between(y, p1.y, p2.y))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        else if (p3.x - p4.x < 0.000001 && p3.x - p4.x > -0.000001)
        {
            if (between(p3.x, p1.x, p2.x))
            {
                float k1 = (p2.y - p1.y) / (p2.x - p1.x);
                x = p3.x;
                y = k1 * (x - p2.x) + p2.y;
                if (between(y, p3.y, p4.y))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        else
        {
            float k1 = (p2.y - p1.y) / (p2.x - p1.x);
            float k2 = (p4.y - p3.y) / (p4.x - p3.x);
            if (k1 - k2 < 0.000001 && k1 - k2 > -0.000001)
            {
                return false;
            }

            // Solves k1(x - p1.x) + p1.y = k2(x - p3.x) + p3.y for x. E.g. p1(0,0), p2(2,2),
            // p3(0,2), p4(2,0): k1=1, k2=-1, x=(2-0)/2=1, which lies in both x spans, so true.
            x = ((p3.y - p1.y) - (k2 * p3.x - k1 * p1.x)) / (k1 - k2);
            y = k1 * (x - p1.x) + p1.y;
            if (between(x, p1.x, p2.x) && between(x, p3.x, p4.x))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Tests the segment against edges a-b, b-c, c-d and d-a in turn, returning on the first hit. A
    /// segment wholly inside the rectangle touches no edge and returns false.
    /// </summary>
    public static bool lineCollisionRect(GRect rect, Vector2 aa, Vector2 bb)
    {
        if (detectIntersect(aa, bb, rect.a, rect.b))
        {
            return true;
        }
        if (detectIntersect(aa, bb, rect.b, rect.c))
        {
            return true;
        }
        if (detectIntersect(aa, bb, rect.c, rect.d))
        {
            return true;
        }
        if (detectIntersect(aa, bb, rect.d, rect.a))
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Four corners in edge order; lineCollisionRect joins a to b, b to c, c to d and d back to a.
/// </summary>
public class GRect
{
    public Vector2 a = new Vector2();
    public Vector2 b = new Vector2();
    public Vector2 c = new Vector2();
    public Vector2 d = new Vector2();

}


public class GSimpleRect
{
    public float maxx;
    public float minx;
    public float maxy;
    public float miny;

    /// <summary>
    /// Any gap on the x or y axis means no overlap. Touching edges count as overlap, because the
    /// comparisons are strict.
    /// </summary>
    public static bool isCollsionWithRect(GSimpleRect a, GSimpleRect b)
    {
        if (a.maxx < b.minx)
        {
            return false;
        }

        if (a.minx > b.maxx)
        {
            return false;
        }

        if (a.maxy < b.miny)
        {
            return false;
        }

        if (a.miny > b.maxy)
        {
            return false;
        }

        return true;
    }

}
