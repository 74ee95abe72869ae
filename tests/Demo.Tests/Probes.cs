/*
 * Test helpers. DrawLog records its entity's transform every time it is drawn, On builds an entity
 * carrying a Transform and a DrawLog, and Private.Get reads a private instance field by
 * reflection.
 */
using Uno;
using Uno.Scenes;

namespace Demo.Tests
{
	/// <summary>A component that notes where its entity stood each time it was drawn.</summary>
	class DrawLog : Component
	{
		/// <summary>
		/// The three lists each gain one entry per OnDraw, so the same index in each describes the
		/// same draw.
		/// </summary>
		public readonly System.Collections.Generic.List<Float3> Positions = new System.Collections.Generic.List<Float3>();
		public readonly System.Collections.Generic.List<Float3> Scalings = new System.Collections.Generic.List<Float3>();
		public readonly System.Collections.Generic.List<Float3> Rotations = new System.Collections.Generic.List<Float3>();

		protected override void OnDraw()
		{
			// The values are read when the draw happens, so they reflect any updates that ran
			// before that draw.
			Positions.Add(base.Entity.Transform.Position);
			Scalings.Add(base.Entity.Transform.Scaling);
			Rotations.Add(base.Entity.Transform.RotationDegrees);
		}

		/// <summary>An entity with a transform and a DrawLog.</summary>
		public static Entity On(out DrawLog log)
		{
			log = new DrawLog();
			var entity = new Uno.Scenes.Entity();
			entity.Components.Add(new Transform());
			entity.Components.Add(log);
			return entity;
		}
	}

	static class Private
	{
		public static T Get<T>(object target, string field)
		{
			// Only non-public instance fields found on the runtime type are searched, so a private
			// field of a base class is not found. An unknown name makes GetField return null and
			// the call throw NullReferenceException, and a wrong T throws InvalidCastException.
			return (T)target.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(target);
		}
	}
}
