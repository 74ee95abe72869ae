namespace Uno.Scenes.Designer
{
	/// <summary>How a curve moves into a key from the key before it.</summary>
	public enum Easing
	{
		Linear = 0,
		/// <summary>Holds the earlier key's value until the key is reached.</summary>
		Constant = 1,
		/// <summary>Slow out of the earlier key and into this one (smoothstep).</summary>
		Smooth = 2,
		/// <summary>A cubic through both keys with the earlier key's right tangent and this key's
		/// left tangent, as slopes per second.</summary>
		Tangents = 3,
	}

	public static class AnimationHelpers
	{
		/// <summary>
		/// The value of a key curve at time t. Before the first key it holds the first key's left
		/// value, after the last the last key's right value. Between two keys it goes from the
		/// earlier key's right value to the later key's left value, by the later key's easing.
		/// </summary>
		public static float Sample(double[] time, float[] left, float[] right, int[] easing, float[] leftTangents, float[] rightTangents, double t)
		{
			int last = time.Length - 1;
			if (t <= time[0])
				return left[0];
			if (t >= time[last])
				return right[last];

			int k = 1;
			while (time[k] < t)
				k++;
			double span = time[k] - time[k - 1];
			float u = (float)((t - time[k - 1]) / span);
			float a = right[k - 1];
			float b = left[k];
			switch ((Easing)easing[k])
			{
				case Easing.Constant:
					return t < time[k] ? a : b;
				case Easing.Smooth:
					return a + (b - a) * u * u * (3 - 2 * u);
				case Easing.Tangents:
					float u2 = u * u;
					float u3 = u2 * u;
					return (2 * u3 - 3 * u2 + 1) * a + (u3 - 2 * u2 + u) * (float)span * rightTangents[k - 1]
						+ (-2 * u3 + 3 * u2) * b + (u3 - u2) * (float)span * leftTangents[k];
				default:
					return a + (b - a) * u;
			}
		}
	}

	/// <summary>Resources loaded ahead by path, for the designer to find.</summary>
	public static class PreloadedResources
	{
		static readonly Uno.Collections.Dictionary<string, object> _resources = new Uno.Collections.Dictionary<string, object>();

		public static T Add<T>(string path, T value)
		{
			_resources[path] = value;
			return value;
		}
	}

	public static class Picking
	{
		/// <summary>
		/// The ray from the camera through pointCoord (pixels from the top left of the current
		/// render target) in the object space of transform, with a unit direction.
		/// </summary>
		public static Uno.Geometry.Ray GetObjectRay(Entity camera, Float2 pointCoord, Transform transform)
		{
			var size = Context.RenderTarget.Size;
			float x = pointCoord.X / size.X * 2 - 1;
			float y = 1 - pointCoord.Y / size.Y * 2;
			var toObject = Matrix.Invert(Matrix.Mul(transform.Absolute, camera.Frustum.ViewProjection));
			var near = Vector.TransformCoordinate(new Float3(x, y, -1), toObject);
			var far = Vector.TransformCoordinate(new Float3(x, y, 1), toObject);
			return new Uno.Geometry.Ray(near, Vector.Normalize(far - near));
		}
	}
}
