/*
 * Static helpers for angle math: wrapping a radian difference, turning a vector into degrees, and
 * shifting radians into 0 to 2π.
 */
using UnityEngine;


/// <summary>
/// 角度公式集
/// </summary>
public class Formula{

	#region 公共方法

	/// <summary>
	/// 传入2个弧度, 获得radOne - radTwo 最小夹角,  范围在 +-3.14
	/// <returns> +-3.14 </returns>
	public static float Get2RadSmallestIncludedAngle(float radOne, float radTwo)
	{
		// A single 2π wrap brings the difference into range, e.g. 3 - (-3) = 6 becomes 6 - 2π ≈
		// -0.28.
		float smallestAngle = radOne - radTwo;
		if (Mathf.Abs(smallestAngle) >= System.Math.PI)
		{
			if (smallestAngle > 0)
			{
				smallestAngle -= (float)(System.Math.PI * 2);
			}
			else if (smallestAngle < 0)
			{
				smallestAngle = (float)(System.Math.PI * 2) + smallestAngle;
			}			
		}
		return smallestAngle;
	}

	//向量接角度
	public static float GetAngleToVector(Vector2 vec)
	{
		float angle = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg;
		return angle;
	}

	//得到弧度 0 ~ 2PI
	public static float Get0To2PiRand(float angle)
	{
		return (angle + 2 * Mathf.PI) % (2 * Mathf.PI);
	}

	//u 角度转换为 rad
	public static float AngleToUnityAngle(float angle)
	{
		// Adds 3π/2, then wraps, e.g. π/2 gives 2π % 2π = 0.
		return  (angle + (3 * Mathf.PI / 2)) % (Mathf.PI * 2);
	}
	#endregion
}
