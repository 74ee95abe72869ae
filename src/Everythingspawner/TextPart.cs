namespace Everythingspawner
{
	/// <summary>A node that the scene animates through its text timing values.</summary>
	public class TextPart : Uno.Scenes.Node
	{
		public float AnimTime { get; set; }
		public float timePerText { get; set; }
	}
}
