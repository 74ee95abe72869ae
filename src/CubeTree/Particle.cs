/*
 * Gives each entity it is attached to one sphere mesh and default material, created once and
 * shared by all particles.
 */
using Uno;
using Uno.Scenes;
using Uno.Designer;
using Uno.Content.Models;

namespace CubeTree
{
	[ComponentOf("Uno.Scenes.Entity")]
	public class Particle : MeshRenderer
	{
		static Material mat = new DefaultMaterial();
		static Mesh mesh = new Mesh(MeshGenerator.CreateSphere(new Float3(0.0f), 5, 4, 4));

		public Particle()
		{
			Mesh = mesh;
			Material = mat;
		}
	}
}
