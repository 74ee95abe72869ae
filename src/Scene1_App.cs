/*
 * Creates the scene application with a new Scene1 as its root node and initializes that node once,
 * in the constructor.
 */
using Uno;
using Uno.Collections;
using Uno.Content;
using Uno.Content.Models;
using Uno.Scenes;
using Uno.Scenes.Designer;
using Uno.Designer;

public sealed class Scene1_App : Uno.Scenes.SceneApplication
{
	public Scene1_App()
	{
		RootNode = new Scene1();
		RootNode.Initialize();
	}
}
