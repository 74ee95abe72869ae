/*
 * Holds a render target together with an aspect value, both fixed at construction.
 */
using Uno.Graphics;

namespace Uno.Scenes
{
	class RenderTargetEntry
	{
		public readonly RenderTarget RenderTarget;
		public readonly float Aspect;

		public RenderTargetEntry(RenderTarget rt, float aspect)
		{
			RenderTarget = rt;
			Aspect = aspect;
		}
	}
}
