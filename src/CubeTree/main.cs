using Uno;
using Uno.Collections;
using Uno.Content;
using Uno.Content.Models;
using Uno.Input;
using Uno.Scenes;
using Uno.Scenes.Designer;
using Uno.UI.Designer;
using Uno.Designer;
namespace CubeTree
{
	/// <summary>
	/// Hidden from the designer, like Tree below.
	/// </summary>
	[Uno.Designer.HideAttribute]
	public class Particle : Entity
	{
		/// <summary>
		/// The unit sphere is scaled by 0.1, so the particle renders with radius 0.1.
		/// </summary>
		public Particle() : base(
				new Transform
				{
					Scale = Vector.One * 0.1f
				},
				new MeshRenderer
				{
					Mesh = new Mesh
					{
						ModelMesh = MeshGenerator.CreateSphere(Vector.Zero, 1.0f, 12, 12)
					}
				}
				)
		{}
	}
	
	[Uno.Designer.HideAttribute]
	public class Tree : Entity
	{
		/// <summary>
		/// A cube of half extent 0.02 is 0.04 units wide on each side.
		/// </summary>
		public Tree() : base(
				new Transform
				{
					Rotation = Quaternion.Identity
				},
				new MeshRenderer
				{
					Mesh = new Mesh
					{
						ModelMesh = MeshGenerator.CreateCube(Vector.Zero, 0.02f)
					}
				},
				new OrbitCameraController
				{ }
				)
		{}
	}
}

public sealed class Scene1_App : Uno.Scenes.SceneApplication
{
	/// <summary>
	/// Initialize runs only after the root node is assigned.
	/// </summary>
	public Scene1_App()
	{
		// RootNode must be set before Initialize so initialization acts on this scene.
		RootNode = new Scene1();
		RootNode.Initialize();
	}
}
