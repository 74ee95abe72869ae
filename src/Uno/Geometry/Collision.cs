/*
 * Provides ray–triangle and ray–axis-aligned-box intersection tests, plus the plain value structs
 * they work on. Both tests return the hit as a parameter t along the ray, measured in multiples of
 * Direction, through an out value. On a miss the out value is 0 and the result is false.
 */
namespace Uno.Geometry
{
	public static class Collision
	{
		/// <summary>
		/// Uses the Möller–Trumbore method: u and v are barycentric coordinates of the hit point,
		/// and t is its distance along the ray.
		/// </summary>
		public static bool RayIntersectsTriangle(Ray ray, Triangle triangle, out float distance)
		{
			Float3 edge1 = triangle.B - triangle.A;
			Float3 edge2 = triangle.C - triangle.A;
			Float3 p = Vector.Cross(ray.Direction, edge2);
			float determinant = Vector.Dot(edge1, p);
			// A determinant near zero means the ray is parallel to the triangle's plane. Negative
			// determinants are accepted, so a triangle is hit from either side.
			if (determinant > -1e-05f && determinant < 1e-05f)
			{
				distance = 0f;
				return false;
			}

			float inverseDeterminant = 1f / determinant;
			Float3 s = ray.Position - triangle.A;
			float u = Vector.Dot(s, p);
			u *= inverseDeterminant;
			if (u < 0f || u > 1f)
			{
				distance = 0f;
				return false;
			}

			Float3 q = Vector.Cross(s, edge1);
			float v = Vector.Dot(ray.Direction, q);
			v *= inverseDeterminant;
			// The hit lies inside the triangle only when u ≥ 0, v ≥ 0 and u + v ≤ 1.
			if (v < 0f || u + v > 1f)
			{
				distance = 0f;
				return false;
			}

			float t = Vector.Dot(edge2, q);
			t *= inverseDeterminant;
			// The negated comparison rejects hits behind the ray origin, and it also rejects a NaN
			// t.
			if (!(t >= 0f))
			{
				distance = 0f;
				return false;
			}

			distance = t;
			return true;
		}

		/// <summary>
		/// Uses the slab method: each axis narrows the interval [distance, far] during which the
		/// ray lies between that axis's two planes, and the ray misses once the interval is empty.
		/// distance starts at 0, so boxes wholly behind the origin miss, and a ray starting inside
		/// the box reports 0.
		/// </summary>
		public static bool RayIntersectsBox(Ray ray, Box box, out float distance)
		{
			distance = 0f;
			float far = float.MaxValue;

			// When the ray is parallel to an axis, it can only hit if its origin already lies
			// within that axis's slab.
			if (Math.Abs(ray.Direction.X) < 1e-05f)
			{
				if (ray.Position.X < box.Minimum.X || ray.Position.X > box.Maximum.X)
				{
					distance = 0f;
					return false;
				}
			}
			else
			{
				float inverse = 1f / ray.Direction.X;
				// Example: with Position.X = -2, Direction.X = 1 and a box spanning X -1..1, t1 =
				// 1 and t2 = 3, so distance becomes 1 and far becomes 3.
				float t1 = (box.Minimum.X - ray.Position.X) * inverse;
				float t2 = (box.Maximum.X - ray.Position.X) * inverse;
				// Swapping the two values handles a negative direction, where the maximum plane is
				// reached first.
				if (!(t1 <= t2))
				{
					float temp = t1;
					t1 = t2;
					t2 = temp;
				}
				distance = Math.Max(t1, distance);
				far = Math.Min(t2, far);
				if (!(distance <= far))
				{
					distance = 0f;
					return false;
				}
			}

			if (Math.Abs(ray.Direction.Y) < 1e-05f)
			{
				if (ray.Position.Y < box.Minimum.Y || ray.Position.Y > box.Maximum.Y)
				{
					distance = 0f;
					return false;
				}
			}
			else
			{
				float inverse = 1f / ray.Direction.Y;
				float t1 = (box.Minimum.Y - ray.Position.Y) * inverse;
				float t2 = (box.Maximum.Y - ray.Position.Y) * inverse;
				if (!(t1 <= t2))
				{
					float temp = t1;
					t1 = t2;
					t2 = temp;
				}
				distance = Math.Max(t1, distance);
				far = Math.Min(t2, far);
				if (!(distance <= far))
				{
					distance = 0f;
					return false;
				}
			}

			if (Math.Abs(ray.Direction.Z) < 1e-05f)
			{
				if (ray.Position.Z < box.Minimum.Z || ray.Position.Z > box.Maximum.Z)
				{
					distance = 0f;
					return false;
				}
			}
			else
			{
				float inverse = 1f / ray.Direction.Z;
				float t1 = (box.Minimum.Z - ray.Position.Z) * inverse;
				float t2 = (box.Maximum.Z - ray.Position.Z) * inverse;
				if (!(t1 <= t2))
				{
					float temp = t1;
					t1 = t2;
					t2 = temp;
				}
				distance = Math.Max(t1, distance);
				far = Math.Min(t2, far);
				if (!(distance <= far))
				{
					distance = 0f;
					return false;
				}
			}

			return true;
		}
	}

	[System.Serializable]
	public struct Box
	{
		public Float3 Minimum;
		public Float3 Maximum;

		public Box(Float3 min, Float3 max)
		{
			Minimum = min;
			Maximum = max;
		}
	}

	[System.Serializable]
	public struct Ray
	{
		public Float3 Position;
		/// <summary>
		/// Direction need not be unit length; the distances computed by Collision are in multiples
		/// of it.
		/// </summary>
		public Float3 Direction;

		public Ray(Float3 pos, Float3 dir)
		{
			Position = pos;
			Direction = dir;
		}
	}

	[System.Serializable]
	public struct Triangle
	{
		public Float3 A;
		public Float3 B;
		public Float3 C;

		public Triangle(Float3 a, Float3 b, Float3 c)
		{
			A = a;
			B = b;
			C = c;
		}
	}
}
