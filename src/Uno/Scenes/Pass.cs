/*
 * Declares empty pass types: an abstract base plus default and depth kinds.
 */
using Uno;
using Uno.Graphics;

namespace Uno.Scenes
{
	public abstract class Pass
	{
	}

	public class DefaultPass : Pass
	{

	}
	public class DepthPass : Pass
	{

	}
}
