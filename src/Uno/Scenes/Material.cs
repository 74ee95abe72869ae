/*
 * Base material: Draw returns false and batching is allowed unless overridden.
 */
using Uno;
using Uno.Platform;

namespace Uno.Scenes
{
	public abstract class Material
	{
		public virtual bool Draw(MeshRenderer mr) { return false; }
		public virtual bool IsBatchable { get { return true; } }
	}
}
