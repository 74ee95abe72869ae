namespace Uno.UI
{
	/// <summary>
	/// Puts an element's cached picture on the current target, where the element would have been
	/// drawn.
	/// </summary>
	public class Compositor
	{
		public static readonly Compositor Instance = new Compositor();

		readonly Brush _brush = new Brush();

		public void Composit(Element element, Float2 position)
		{
			_brush.TargetElement = element;
			_brush.TargetTexture = element._visualCache.Object.ColorBuffer;
			Uno.Drawing.ImageRectangle.Draw(position, element.ActualSize, Float2.Zero, Float2.One, _brush);
		}
	}
}
