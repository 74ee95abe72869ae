/*
 * Fetches attribute streams from the caller's dictionary by fixed names, giving null for any that
 * are absent, and reports vertex and index counts that drop to 0 when positions or indices are
 * missing.
 */
namespace Uno.Content.Models
{
	/// <summary>
	/// A mesh as vertex attribute arrays by name ("Position", "Normal", "TexCoord", ...) and an
	/// optional index array.
	/// </summary>
	public class ModelMesh
	{
		readonly Uno.Collections.Dictionary<string, VertexAttributeArray> _attributes;

		public IndexArray Indices { get; private set; }

		public ModelMesh(string name, Uno.Graphics.PrimitiveType primitiveType, Uno.Collections.Dictionary<string, VertexAttributeArray> attributes, IndexArray indices)
		{
			// Stored by reference, so later changes to the caller's dictionary show through.
			_attributes = attributes;
			Indices = indices;
		}

		VertexAttributeArray Attribute(string name)
		{
			VertexAttributeArray result;
			return _attributes.TryGetValue(name, out result) ? result : null;
		}

		public VertexAttributeArray Positions { get { return Attribute("Position"); } }
		public VertexAttributeArray Normals { get { return Attribute("Normal"); } }
		public VertexAttributeArray TexCoords { get { return Attribute("TexCoord"); } }
		public VertexAttributeArray Tangents { get { return Attribute("Tangent"); } }

		/// <summary>
		/// Only the Position stream counts, so a mesh with normals but no positions reports 0.
		/// </summary>
		public int VertexCount { get { return Positions != null ? Positions.Count : 0; } }
		public int IndexCount { get { return Indices != null ? Indices.Count : 0; } }
	}
}
