/*
 * Recomputes Result on each update from the application's frame time. The result is a steady
 * Color*Opacity plus Color scaled by the absolute value of a sine-times-cosine product, which
 * Flicker caps.
 */
using Uno;
using Uno.Designer;
using Uno.Scenes;
using Uno.Graphics;

namespace Everythingspawner
{
	public class FlickerNode : Node
	{
		Float3 _flickr = new Float3(0f);

		[Range(0.0f,0.5f)]
		float _Flicker;
		[Range(0.0f,1f)]
		float _Intensity;
		[Range(0.0f,1f)]
		float _Opacity;
		[Color]
		Float3 _Color;

		public FlickerNode()
		{
			Flicker = 0.5f;
		}

		[Range(0.0f,0.5f)]
		public float Flicker
		{
			[Range(0.0f,0.5f)]
			get{ return _Flicker; }
			[Range(0.0f,0.5f)]
			set{ _Flicker=value ; }
		}
		[Range(0.0f,1f)]
		public float Intensity
		{
			[Range(0.0f,1f)]
			get{ return _Intensity; }
			[Range(0.0f,1f)]
			set{ _Intensity=value ; }
		}
		[Range(0.0f,1f)]
		public float Opacity
		{
			[Range(0.0f,1f)]
			get{ return _Opacity; }
			[Range(0.0f,1f)]
			set{ _Opacity=value ; }
		}
		[Color]
		public Float3 Color
		{
			[Color]
			get{ return _Color; }
			[Color]
			set{ _Color=value ; }
		}
		public Float3 Result{get{return _flickr;}}
		protected override void OnUpdate()
		{
			base.OnUpdate();
			// Opacity gives a steady share of the colour, and the flicker is added on top.
			_flickr = Color * Opacity;
			// This term stays between 0 and Flicker, so Result ranges from Color*Opacity to
			// Color*(Opacity+Flicker). With Intensity 0 the sine is 0 and Result stays steady.
			_flickr += Color * new Float3( Math.Abs(Math.Sin((float)Application.Current.FrameTime * Intensity * 35.3f) *
		    Math.Cos((float)Application.Current.FrameTime * Intensity * 24.3f) * Flicker));
		}
	}
}
