/*
 * Defines light components for entities: a shared base holding range, color, intensity and
 * shadow-map settings, plus environment, spot, point and directional kinds. The attributes on
 * fields, properties and accessors carry designer metadata such as groups, display names and
 * ranges, while the setters store values exactly as given. Each kind overrides Accept so a visitor
 * can dispatch on the concrete light type.
 */
using System;
using Uno;
using Uno.Graphics;
using Uno.Designer;

namespace Uno.Scenes
{
	[ComponentOf(typeof(Entity))]
	public abstract class Light: Component
	{
		bool showSprite;
		
		/// <summary>
		/// Range starts at 0 in the base. SpotLight and PointLight set their own value, while
		/// EnvironmentLight and DirectionalLight keep 0.
		/// </summary>
		[Range(0, 2000)]
		float _Range;
		[Range(0, 2000)]
		public float Range {
			[Range(0, 2000)] get { return _Range; }
			// No clamping happens here, so a value outside 0 to 2000 is stored unchanged.
			[Range(0, 2000)] set { _Range = value; }
		}

		[Color]
		Float3 _Color;
		[Color]
		public Float3 Color {
			[Color] get { return _Color; }
			[Color] set { _Color = value; }
		}
		
		[DesignerName("Intensity")]
		[Range(0, 10)]
		[Interval(0.1f)]
		float _Multiplier;
		[DesignerName("Intensity")]
		[Range(0, 10)]
		[Interval(0.1f)]
		public float Multiplier {
			[Interval(0.1f), Range(0,10), DesignerName("Intensity")] get { return _Multiplier; }
			[Interval(0.1f), Range(0,10), DesignerName("Intensity")] set { _Multiplier = value; }
		}

		/// <summary>
		/// Not set by the constructor, so shadows start disabled.
		/// </summary>
		[Group("Shadows")]
		[DesignerName("Enabled")]
		bool _CastShadow;
		[Group("Shadows")]
		[DesignerName("Enabled")]
		public bool CastShadow {
			[Group("Shadows")][DesignerName("Enabled")] get { return _CastShadow; }
			[Group("Shadows")][DesignerName("Enabled")] set { _CastShadow = value; }
		}

		[Group("Shadows")]
		[DesignerName("Near cutoff")]
		[Range(1, 500)]
		float _ShadowMapNearPlane;
		[Group("Shadows")]
		[DesignerName("Near cutoff")]
		[Range(1, 500)]
		public float ShadowMapNearPlane {
			[Group("Shadows"), DesignerName("Near cutoff"), Range(1, 500)] 
			get { return _ShadowMapNearPlane; }
			[Group("Shadows"), DesignerName("Near cutoff"), Range(1, 500)] 
			set { _ShadowMapNearPlane = value; }
		}
		
		[Group("Shadows")]
		[DesignerName("Quality")]
		[Range(1, 1024)]
		int _ShadowMapResolution;
		[Group("Shadows")]
		[DesignerName("Quality")]
		[Range(1, 1024)]
		public int ShadowMapResolution {
			[Group("Shadows"), DesignerName("Quality"), Range(1, 1024)] 
			get { return _ShadowMapResolution; }
			[Group("Shadows"), DesignerName("Quality"), Range(1, 1024)] 
			set { _ShadowMapResolution = value; }
		}

		[Group("Shadows")]
		[DesignerName("Bias")]
		[Range(0, 10)]
		float _ShadowMapDepthBias;
		[Group("Shadows")]
		[DesignerName("Bias")]
		[Range(0, 10)]
		public float ShadowMapDepthBias {
			[Group("Shadows"), DesignerName("Bias"), Range(0, 10)] 
			get { return _ShadowMapDepthBias; }
			[Group("Shadows"), DesignerName("Bias"), Range(0, 10)] 
			set { _ShadowMapDepthBias = value; }
		}
		
		[Group("Designer")]
		[DesignerName("Show sprite")]
		public bool ShowDesignerSprite {
			[Group("Designer"), DesignerName("Show sprite")]
			set { showSprite = value; }
		}

		/// <summary>
		/// Each subclass repeats this same body so that this has the subclass's static type when
		/// the Visit overload is chosen. A new light kind needs its own copy.
		/// </summary>
		public virtual void Accept(ILightVisitor visitor) { visitor.Visit(this); }

		/// <summary>
		/// Defaults are white light at intensity 1, shadow map resolution 1024 (the top of its
		/// range), depth bias 0.5 and near cutoff 10.
		/// </summary>
		protected Light ()
		{
			showSprite = true;
			Color = new Float3(1, 1, 1);
			Multiplier = 1;

			ShadowMapResolution = 1024;
			ShadowMapDepthBias = 0.5f;
			ShadowMapNearPlane = 10;
		}

		/// <summary>
		/// Empty override, so lights do nothing during hit testing.
		/// </summary>
		protected override void OnHitTest(HitTestArgs args) {}
	}

	[Hide]
	public class EnvironmentLight: Light
	{
		public TextureCube EnvironmentMap;

		public override void Accept(ILightVisitor visitor) { visitor.Visit(this); }
	}

	public class SpotLight : Light
	{
		[DesignerName("Angle")]
		[Range(0, 175)]
		float _Extent;
		[DesignerName("Angle")]
		[Range(0, 175)]
		public float Extent {
			[Range(0, 175), DesignerName("Angle")] get { return _Extent; } 
			[DesignerName("Angle"), Range(0, 175)] set { _Extent = value; }
		}

		public override void Accept(ILightVisitor visitor) { visitor.Visit(this); }

		/// <summary>
		/// Spot defaults are range 500 and angle 90, inside the 0 to 175 range.
		/// </summary>
		public SpotLight ()
		{
			Range = 500;
			Extent = 90;
		}
	}

	public class PointLight : Light
	{
		public override void Accept(ILightVisitor visitor) { visitor.Visit(this); }

		public PointLight ()
		{
			// The point light's default range of 200 is smaller than the spot light's 500.
			Range = 200;
		}
	}
	
	[Hide]
	public class DirectionalLight : Light
	{
		Geometry.Box _Box;
		public Geometry.Box Box { set { _Box = value; } }

		public override void Accept(ILightVisitor visitor) { visitor.Visit(this); }

		public DirectionalLight ()
		{
			// The default box spans 200 by 200 across, from -100 to 100 on X and Y, and 5000 along
			// Z starting at 0.
			Box = new Geometry.Box(new Float3(-100, -100, 0), new Float3(100, 100, 5000));
		}
	}
}
