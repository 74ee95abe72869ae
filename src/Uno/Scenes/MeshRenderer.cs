/*
 * Component that draws a mesh with a material and can take part in pointer hit tests. The material
 * comes from this renderer or, when unset, from the nearest ancestor renderer that has one. Hit
 * testing turns the camera ray into object space and uses a cheap box test before the triangle
 * test. The hit point is then mapped back to world space, so distances from different entities can
 * be compared.
 */
namespace Uno.Scenes
{
	public class MeshRenderer : Component
	{
		Mesh _mesh;
		Material _material;
		bool pickable;

		[Uno.Designer.Content]
		public Mesh Mesh
		{
			get { return _mesh; }
			set
			{
				if (value == _mesh)
					return;
				_mesh = value;
			}
		}

		[Uno.Designer.Content]
		[Uno.Designer.Inline]
		public Material Material
		{
			// When no local material is set, the getter returns the Material of the first ancestor
			// entity that has a MeshRenderer. That renderer's getter repeats the same fallback, so
			// the effective result is the nearest explicitly set material up the chain. Setting
			// null brings the fallback back.
			get
			{
				if (_material != null)
					return _material;

				Entity entity = Entity;
				while (entity != null)
				{
					entity = entity.ParentEntity;
					if (entity != null && entity.MeshRenderer != null)
						return entity.MeshRenderer.Material;
				}
				return null;
			}
			set { _material = value; }
		}

		[Uno.Designer.DesignerName("Pickable")]
		public bool Pickable
		{
			get { return pickable; }
			set { pickable = value; }
		}

		public bool RayIntersectObjectSpace(Uno.Geometry.Ray objectSpaceRay, out float distance)
		{
			if (Mesh == null)
			{
				distance = 0f;
				return false;
			}

			// The bounding box rejects most misses cheaply. On success its distance is overwritten
			// by the triangle test, so only the triangle-level distance reaches the caller.
			if (!Uno.Geometry.Collision.RayIntersectsBox(objectSpaceRay, Mesh.BoundingBox, out distance))
				return false;

			if (!ModelMeshCollision.RayIntersectsModelMesh(objectSpaceRay, Mesh.ModelMesh, out distance))
				return false;

			return true;
		}

		protected override void OnHitTest(HitTestArgs args)
		{
			if (Mesh == null)
				return;
			if (!Pickable)
				return;
			if (Context.Camera == null)
				return;

			Uno.Geometry.Ray objectRay = Uno.Scenes.Designer.Picking.GetObjectRay(Context.Camera, args.PointCoord, Transform);
			float distance;
			if (!RayIntersectObjectSpace(objectRay, out distance))
				return;

			// The object-space distance cannot be compared across differently transformed
			// entities, so the hit point is moved to world space and measured from the camera.
			Float3 worldHit = Vector.TransformCoordinate(objectRay.Position + objectRay.Direction * distance, Transform.Absolute);
			float cameraDistance = Vector.Length(worldHit - Context.Camera.Transform.AbsolutePosition);
			args.Hit(Entity, cameraDistance);
		}

		protected override void OnDraw()
		{
			if (Mesh == null)
				return;
			if (Material == null)
				return;

			// Material.Draw gets the first chance to draw this renderer; only when it returns
			// false does the batching engine draw the mesh.
			if (!Material.Draw(this))
				Uno.Scenes.Batching.MeshBatchingEngine.Singleton.Draw(Mesh, Transform, Material);
		}
	}
}
