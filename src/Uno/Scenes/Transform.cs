namespace Uno.Scenes
{
	/// <summary>
	/// Position, rotation and scaling of an entity relative to its parent entity's transform.
	/// Absolute composes them through the parents: scaling, then rotation, then translation, then
	/// the parent's absolute matrix.
	/// </summary>
	public class Transform : Component
	{
		Float3 _rotationDegrees;

		public Float3 Position { get; set; }
		public Float4 Rotation { get; set; }
		public Float3 Scaling { get; set; }

		/// <summary>
		/// Euler angles in degrees: X turns about the X axis, Y about Y, Z about Z; Z is applied
		/// first, then X, then Y. Setting it replaces Rotation.
		/// </summary>
		public Float3 RotationDegrees
		{
			get { return _rotationDegrees; }
			set
			{
				_rotationDegrees = value;
				Rotation = Quaternion.FromEulerAngle(Math.DegreesToRadians(value.Y), Math.DegreesToRadians(value.X), Math.DegreesToRadians(value.Z));
			}
		}

		public Transform()
		{
			Rotation = new Float4(0, 0, 0, 1);
			Scaling = new Float3(1);
		}

		/// <summary>The transform of the parent entity, or null at the root.</summary>
		Transform ParentTransform
		{
			get { return Entity != null && Entity.ParentEntity != null ? Entity.ParentEntity.FindTransform() : null; }
		}

		Float4x4 Local
		{
			get
			{
				var m = Matrix.Mul(Matrix.Scaling(Scaling), Matrix.Rotation(Rotation));
				m.M41 = Position.X;
				m.M42 = Position.Y;
				m.M43 = Position.Z;
				return m;
			}
		}

		public Float4x4 Absolute
		{
			get
			{
				var parent = ParentTransform;
				return parent != null ? Matrix.Mul(Local, parent.Absolute) : Local;
			}
		}

		public Float3 AbsolutePosition
		{
			get
			{
				var m = Absolute;
				return new Float3(m.M41, m.M42, m.M43);
			}
			set
			{
				var parent = ParentTransform;
				Position = parent != null ? Vector.TransformCoordinate(value, Matrix.Invert(parent.Absolute)) : value;
			}
		}

		public Float4 AbsoluteRotationQuaternion
		{
			get
			{
				var parent = ParentTransform;
				return parent != null ? Quaternion.Mul(Rotation, parent.AbsoluteRotationQuaternion) : Rotation;
			}
			set
			{
				var parent = ParentTransform;
				Rotation = parent != null ? Quaternion.Mul(value, Quaternion.Conjugate(parent.AbsoluteRotationQuaternion)) : value;
			}
		}
	}
}
