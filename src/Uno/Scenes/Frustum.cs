namespace Uno.Scenes
{
	/// <summary>
	/// A perspective camera lens. The camera looks down its entity's -Z axis; View is the inverse of
	/// the entity's absolute transform. Depth maps to -1 at ZNear and 1 at ZFar.
	/// </summary>
	public class Frustum : Component
	{
		public float FovDegrees { get; set; }
		public float ZNear { get; set; }
		public float ZFar { get; set; }
		public float Aspect { get; set; }

		/// <summary>When set, the aspect ratio of the current render target replaces Aspect.</summary>
		public bool UseContextAspect { get; set; }

		public Frustum()
			: this(60, 1, 1, 10000)
		{
			UseContextAspect = true;
		}

		public Frustum(float fovDegrees, float aspect, float zNear, float zFar)
		{
			FovDegrees = fovDegrees;
			Aspect = aspect;
			ZNear = zNear;
			ZFar = zFar;
		}

		public Float4x4 View
		{
			get { return Transform != null ? Matrix.Invert(Transform.Absolute) : Float4x4.Identity; }
		}

		public Float4x4 Projection
		{
			get
			{
				float aspect = UseContextAspect ? Context.Aspect : Aspect;
				float half = Math.DegreesToRadians(FovDegrees) * 0.5f;
				float f = Math.Cos(half) / Math.Sin(half);
				var m = new Float4x4();
				m.M11 = f / aspect;
				m.M22 = f;
				m.M33 = (ZFar + ZNear) / (ZNear - ZFar);
				m.M34 = -1;
				m.M43 = 2 * ZFar * ZNear / (ZNear - ZFar);
				return m;
			}
		}

		public Float4x4 ViewProjection { get { return Matrix.Mul(View, Projection); } }

		public Float4x4 InverseProjection { get { return Matrix.Invert(Projection); } }
	}
}
