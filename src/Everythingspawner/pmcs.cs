/*
 * Draws one child entity many times at precomputed positions, and also provides a music node and a
 * node switcher. GridController, ParticleEngine2k and Scenographyparticles rebuild a list of
 * positions whenever a size or spacing property is set. In OnDraw they move their first child to
 * each position and draw it, animated by a time property set from outside. MusicPlayer sets up the
 * window and a paused looping sound channel, plays it from the animation's time when the assigned
 * animation starts, and closes the window when it stops. NewNodeSwitcher forwards per-frame calls
 * to the one node picked by CurrentNodeIndex.
 */
using Uno;
using Uno.Collections;

using Uno.Scenes;
using Uno.Graphics;
using Experimental;
using Experimental.Audio;
using Uno.Designer;
using float2 = Uno.Float2;
using float3 = Uno.Float3;
using float4 = Uno.Float4;

namespace Everythingspawner
{
	/// <summary>
	/// Draws the single child tile once per cell of a Width by Length grid, rotating each copy
	/// about X by a phase that grows with AnimationTime and with its grid index.
	/// </summary>
	public class GridController : Entity
	{
		Entity _tile;
		/// <summary>
		/// Holds one transform per cell and is rebuilt in full by generateGrid whenever Width,
		/// Length, Spacing or Scaling is set; OnDraw reads only Position from it.
		/// </summary>
		List<Transform> _tList = new List<Transform>();
		int _width = 50, _length = 50;
		float _spacing = 5.0f;
		float3 _scale = new float3(1.0f, 1.0f, 0.5f);

		/// <summary>
		/// Write-only; replaces every child with the given entity, and null leaves no child, so
		/// OnDraw draws nothing.
		/// </summary>
		public Entity Tile { set { updateTile(value); } }
		[Group("Grid")]
		[Range(1.0f, 100.0f)]
		public int Width
		{
			[Group("Grid")]
			[Range(1.0f, 100.0f)] get { return _width; }
			[Range(1.0f, 100.0f)]
			[Group("Grid")]
			set { _width = value; generateGrid(); }
		}
		[Group("Grid")]
		[Range(1.0f, 100.0f)]
		public int Length { 
			[Group("Grid")]
			[Range(1.0f, 100.0f)] get { return _length; } 
			[Range(1.0f, 100.0f)]
			[Group("Grid")]
			set { _length = value; generateGrid(); } 
		}
		[Group("Grid")]
		[Range(0.0f, 10.0f)]
		public float Spacing {
			[Group("Grid")]
			[Range(0.0f, 10.0f)]
			set { _spacing = value; generateGrid();  } 
		}
		[Group("Grid")]
		[Range(1.0f, 100.0f)]
		public float3 Scaling { 
			[Range(1.0f, 100.0f)]
			[Group("Grid")]
			set { _scale = value; generateGrid(); } 
		}

		// ---------------------- ANIMATION VARIABLES ----------------
		[Group("Rotation")]
		[Range(0.0f, 100.0f)]
		public float Speed
		{
			[Group("Rotation")]
			[Range(0.0f, 100.0f)]
			get { return _Speed; }
			[Group("Rotation")]
			[Range(0.0f, 100.0f)]
			set { _Speed = value; }
		}
		[Uno.Designer.Group("Rotation")]
		[Uno.Designer.Range(0.0f, 100.0f)]
		float _Speed;

		[Group("Rotation")]
		[Uno.Designer.Range(0.0f, 50.0f)]
		public float Offset
		{
			[Group("Rotation")]
			[Uno.Designer.Range(0.0f, 50.0f)]
			get { return _Offset; }
			[Uno.Designer.Range(0.0f, 50.0f)]
			[Group("Rotation")]
			set { _Offset = value; }
		}
		[Group("Rotation")]
		[Uno.Designer.Range(0.0f, 50.0f)]
		float _Offset;

		[Group("Rotation")]
		[Uno.Designer.Range(-5.0f, 5.0f)]
		public float OffsetOffsetter
		{
			[Range(-5.0f, 5.0f)]
			[Group("Rotation")]
			get { return _OffsetOffsetter; }
			[Group("Rotation")]
			[Uno.Designer.Range(-5.0f, 5.0f)]
			set { _OffsetOffsetter = value; }
		}
		[Group("Rotation")]
		[Uno.Designer.Range(-5.0f, 5.0f)]
				float _OffsetOffsetter;

		[Group("Effect")]
		public bool Rings
		{
			[Group("Effect")]
			get { return _Rings; }
			[Group("Effect")]
			set { _Rings = value; }
		}
		[Group("Effect")]
		bool _Rings;

		[Group("Effect")]
		[Range(0.0f, 25.0f)]
		public float RingOffsetter
		{
			[Range(0.0f, 25.0f)]
			[Group("Effect")]
			get { return _RingOffsetter; }
			[Range(0.0f, 25.0f)]
			[Group("Effect")]
			set { _RingOffsetter = value; }
		}
		[Range(0.0f, 25.0f)]
		[Group("Effect")]
		float _RingOffsetter;
		float _AnimationTime = 0.0f;

		public float AnimationTime
		{
			get { return _AnimationTime; }
			set { _AnimationTime = value; }
		}

		/// <summary>
		/// Builds the default 50 by 50 grid (2500 transforms) before any property is set; _tile is
		/// still null here, so no child is added.
		/// </summary>
		public GridController()
		{
			Offset = 0.5f;
			AnimationTime = 0.0f;
			if (_tile != null) updateTile(_tile);
			generateGrid();
		}

		void updateTile(Entity x)
		{
			// Clearing first keeps at most one child, and OnDraw only ever uses Children[0].
			if (Children.IsEmpty != true) Children.Clear();
			if (x == null) return;
			Children.Add(x);
		}

		void generateGrid()
		{
			_tList.Clear();

			// x runs outer and y inner, so transform i sits at x * Length + y; getGrid splits i by
			// Length, so its X is this y index and its Y is this x index minus one.
			for( int x = 0; x < Width; x++)
			{
				for(int y = 0; y < Length; y++)
				{
					var t = new Transform();
					// With spacing 5, cell (3, 2) lands at (15, 10, 0); the whole grid lies in the
					// XY plane at Z 0.
					t.Position = new float3(x * _spacing, y * _spacing, 0.0f);
					t.Scaling = _scale;

					_tList.Add(t);
				}
			}
		}

		float ripple(float3 p, float t)
		{
			var rt = p;

			// Divides by the last transform's position, the far corner, to map the grid to 0..1;
			// with Width 50 and Spacing 5 that corner X is 245, so X 122.5 maps to 0.5 and, after
			// the shift, to 0. The divisor is zero when Width or Length is 1 or Spacing is 0.
			rt.XY = new float2(p.X / _tList[_tList.Count - 1].Position.X, p.Y / _tList[_tList.Count - 1].Position.Y);
			rt.XY -= 0.5f;
			// r is the squared distance from the grid centre, at most 0.5 at a corner; the result
			// lies in -0.5..1.5 and its crests move outward as t grows.
			var r = rt.X * rt.X + rt.Y * rt.Y;

			return 0.5f +Math.Sin(4.0f * Math.PI * r - 2.0f * t);
		}

		float2 getGrid(int tile)
		{
			float2 g;

			// With length 50, tile 57 gives X 7 and Y 0, since 57/50 is integer division to 1,
			// minus one.
			g.X = tile % _length;
			g.Y = Math.Ceil((float)(tile / _length)) - 1;

			// A remainder of 0 is raised to 1, so tiles with remainders 0 and 1 get the same X
			// stagger.
			if (g.X == 0.0f) g.X = 1.0f;


			return g;
		}

		protected override void OnDraw()
		{
			// The same child is moved before each Draw call, so after the loop it keeps the last
			// cell's position and rotation.
			if (Children.IsEmpty == true) return;

			for(int i = 0; i < _tList.Count; i++)
			{
				var ent = Children[0] as Entity;

				// p is a copy of the stored position, so the ripple's Z affects only this draw and
				// _tList stays flat.
				var p = _tList[i].Position;

				var tG = getGrid(i);
				// The first term is a phase shared by every tile. The tG terms stagger it per
				// tile. With Offset 0.5 and tG.X 4, the tile leads by 2 degrees on X. An
				// OffsetOffsetter of 0 gives no stagger on Y.
				float offsetX = Offset * (AnimationTime * Speed) + tG.X * Offset;
				float offsetY = Offset * (AnimationTime * Speed) + tG.Y * (OffsetOffsetter != 0 ? Offset / OffsetOffsetter : 0);
				// With Rings on, Z ranges from -0.5 to 1.5 times RingOffsetter; with Rings off, Z
				// stays 0.
				if (Rings) p.Z = ripple(p, AnimationTime) * RingOffsetter;
				var offset = offsetY + offsetX;
				
				ent.Transform.Position = p;
				// Only X rotation is animated; Y and Z rotation are reset to 0 for every copy.
				ent.Transform.RotationDegrees = new float3(offset, 0.0f, 0.0f);

				ent.Draw();
			}
		}
	}

	public class MusicPlayer : Node
	{
		Animation _animation;
		/// <summary>
		/// Hooks the animation's Started and Stopped events as soon as it is assigned; an earlier
		/// animation keeps the handlers it was given.
		/// </summary>
		public Animation Animation{
			set{
				_animation = value;
				_animation.Started += AnimationStarted;
				_animation.Stopped += AnimationStopped;
			} 
		}
		Sound _sound;
		Channel _chan;

		void ExitOnEsc(object sender, Uno.Platform.KeyEventArgs e)
		{
			if (e.Key == Uno.Platform.Key.Escape)
				Uno.Application.Current.Window.Close();
		}

		
		void AnimationStarted() {
			// Seeks the channel to the animation's current time before playing, so playback begins
			// at the matching point even when the animation starts midway.
			_chan.Positon = _animation.CurrentTime;
			_chan.Play(); 
		}
		/// <summary>
		/// Stopping the animation ends the program by closing the window.
		/// </summary>
		void AnimationStopped() { Uno.Application.Current.Window.Close(); }

		public MusicPlayer()
		{
			Uno.Application.Current.Window.Title = "Indigo";
			Uno.Application.Current.Window.Fullscreen = true;
			Uno.Application.Current.Window.Size = new Uno.Int2(1920, 1080);
			Uno.Application.Current.Window.KeyDown += ExitOnEsc;
			Uno.Application.Current.Window.PointerCursor = Uno.Platform.PointerCursor.Arrow;

			_sound = new Sound("Indigo.mp3");
			// PlayLoop creates the channel that AnimationStarted later seeks and resumes; pausing
			// straight away keeps it silent until then.
			_chan = _sound.PlayLoop();
			_chan.Pause();
		}
	}

	/// <summary>
	/// An INode that forwards frame calls only to its selected node, while Initialize reaches every
	/// node.
	/// </summary>
	public class NewNodeSwitcher : INode
	{
		List<INode> _nodes;
		
		[Primary]
		public List<INode> Nodes { [Primary] get { return _nodes; } }

		INode _parent;
		public virtual INode Parent { get { return _parent; } }

		/// <summary>
		/// Stored as a float and truncated by CurrentNode.
		/// </summary>
		float _CurrentNodeIndex;
		public float CurrentNodeIndex
		{
			get { return _CurrentNodeIndex; }
			set { _CurrentNodeIndex = value; }
		}

		public INode CurrentNode
		{
			get
			{
				if (Nodes.Count == 0) return null;
				// Truncates, then clamps. With three nodes, 1.9 selects node 1, 7 selects node 2,
				// and -1.5 truncates to -1 and selects node 0.
				int index = Math.Clamp((int)CurrentNodeIndex, 0, Nodes.Count - 1);
				return Nodes[index];
			}
		}

		public virtual float2 ToAbsolute(float2 f)
		{
			return f;
		}
		public virtual float2 FromAbsolute(float2 f)
		{
			return f;
		}

		public virtual void OnAdded(INode parent)
		{
			_parent = parent;
		}
		public virtual void OnRemoved(INode parent)
		{
			// Ignores removal from any parent other than the one recorded by OnAdded.
			if (_parent != parent) return;
			_parent = null;
		}

		public virtual void Update()
		{
			// Unselected nodes get no Update, FixedUpdate, Draw, HitTest or events; with an empty
			// list each of these calls does nothing.
			if (CurrentNode == null) return;
			CurrentNode.Update();
		}
		public virtual void FixedUpdate()
		{
			if (CurrentNode == null) return;
			CurrentNode.FixedUpdate();
		}
		public virtual void Initialize()
		{
			// Runs on every node, selected or not.
			for (int i = 0; i < Nodes.Count; ++i)
				Nodes[i].Initialize();
		}

		public virtual void Draw()
		{
			if (CurrentNode == null) return;
			CurrentNode.Draw();
		}
		public virtual void HitTest(HitTestArgs args)
		{
			if (CurrentNode == null) return;
			CurrentNode.HitTest(args);
		}
		public virtual void RaiseEvent(SceneEventArgs args)
		{
			if (CurrentNode == null) return;
			CurrentNode.RaiseEvent(args);
		}

		public virtual bool Traverse(System.Predicate<INode> visit)
		{
			// Visits itself first and stops on true, then descends only into the current node, so
			// unselected nodes are never visited; a null predicate skips the self check.
			if (visit != null && visit(this)) return true;
			if (CurrentNode == null) return false;
			if (CurrentNode.Traverse(visit)) return true;
			return false;
		}

		public NewNodeSwitcher()
		{
			_nodes = new List<INode>();
		}
	}

	/// <summary>
	/// Draws the first child at each point of a 3D lattice where a field value at the current
	/// AnimTime exceeds Threshold.
	/// </summary>
	public class ParticleEngine2k : Entity
	{
		Entity _particle;

		int _width = 10;
		int _length = 10;
		int _height = 10;
		float _spacing;

		/// <summary>
		/// Holds Width*Length*Height points (1000 by default) in x, y, z nested order; the last
		/// entry is the far corner that offPos divides by.
		/// </summary>
		List<float3> coordList = new List<float3>();
		float _AnimTime;

		float _ball = 0.0f;
		public float AnimTime { get {return _AnimTime;} set {_AnimTime = value;} }
		/// <summary>
		/// When above 1, OnDraw uses the radial ripple instead of the sine product.
		/// </summary>
		public float ball { get { return _ball; } set { _ball = value; } }

		[Range(1.0f , 100.0f)]
		public int Width { [Range(1.0f, 100.0f)] set { _width = value; calculateCoords(); }}
		[Range(1.0f, 100.0f)]
		public int Length { [Range(1.0f, 100.0f)] set {_length = value; calculateCoords(); }}
		[Range(1.0f, 100.0f)]
		public int Height { [Range(1.0f, 100.0f)] set {_height = value; calculateCoords(); }}
		[Range(0.0f, 50.0f)]
		public float Spacing{ [Range(0.0f, 50.0f)] set {_spacing = value; calculateCoords(); }}
		[Range(0.0f, 1.0f)]
		public float Threshold { [Range(0.0f, 1.0f)] get { return _Threshold; } [Range(0.0f, 1.0f)] set { _Threshold = value; } }
		[Range(0.0f, 1.0f)]
		float _Threshold;

		[Range(0.0f, 50.0f)]
		public float amp
		{
			[Range(0.0f, 50.0f)]
			get { return _amp; }
			[Range(0.0f, 50.0f)]
			set { _amp = value; }
		}
		[Range(0.0f, 50.0f)]
		float _amp;

		public ParticleEngine2k()
		{
			_height = 10;
			_width = 10;
			_length = 10;

			// Setting Spacing builds the lattice once and calculateCoords builds it again; with
			// spacing 10 the far corner is (90, 90, 90).
			Spacing = 10.0f; 
			calculateCoords();

			// _particle is still null here, so this call only clears the children.
			addEntity(_particle);
		}

		void calculateCoords()
		{
			coordList.Clear();

			for( int x = 0; x < _width; x++)
			{
				for(int y = 0; y < _length; y++)
				{
					for (int z = 0; z < _height; z++)
					{
						coordList.Add(new float3(x, y, z) * _spacing);
					}
				}
			}
		}

		float3 offPos(float3 p)
		{
			// Normalizes each axis by the far corner so the lattice spans 0..1; a size of 1 on any
			// axis, or Spacing 0, makes that divisor zero.
			var xP = p.X / coordList[coordList.Count - 1].X;
			var zP = p.Z / coordList[coordList.Count - 1].Z;
			var yP = p.Y / coordList[coordList.Count - 1].Y;

			return new float3(xP, yP, zP);

		}

		float calcSquareRadius(float3 p)
		{
			p = offPos(p);
			// Shifting by 0.5 centres the lattice, so the squared radius runs from 0 at the centre
			// to 0.75 at a corner.
			p -= 0.5f;
			return p.X*p.X + p.Y*p.Y + p.Z*p.Z;
		}

		float ripple(float3 p, float t)
		{
			var sq = calcSquareRadius(p);
			// With the default lattice, point (45, 45, 45) is the centre, so sq is 0 and the value
			// is sin(-2t); results lie in -1..1.
			return Math.Sin(4.0f * Math.PI * sq - 2.0f * t);
		}

		float sine(float3 p, float t)
		{
			p = offPos(p);

			// amp scales the spatial frequency; with amp 1, a normalized coordinate of 0.25 gives
			// sin(pi/2) = 1.
			var x = Math.Sin(2.0f * Math.PI * p.X * amp);
			var y = Math.Sin(2.0f * Math.PI * p.Y * amp);

			// For Z, amp also multiplies the time term. The sign of t flips between normalized Y
			// up to 0.5 and above it, so the two halves move in opposite Z directions.
			var z = Math.Sin((2.0f * Math.PI * p.Z + (p.Y <= 0.5f ? -t : t)) * amp);
			// Squaring each factor keeps the product in 0..1; it is 0 on any plane where one of
			// the sines is zero.
			return x * x * y*y * z*z;
			
		}
		
		void addEntity(Entity x)
		{
			if (Children.IsEmpty != true) Children.Clear();
			if (x == null) return;
			_particle = x;
			Children.Add(x);
		}

		protected override void OnDraw()
		{
			if (Children.IsEmpty != true)
			{
				var ent = Children[0] as Entity;
				// Points at or below Threshold are skipped; the one child is moved to each
				// remaining point before Draw.
				foreach(var pos in coordList)
				{
					float calc = sine(pos, AnimTime);
					if (ball > 1.0f) calc = ripple(pos, AnimTime);
					if (calc > Threshold)
					{
						ent.Transform.Position = pos;
						ent.Draw();
					}
				}
				
			}
		}
	}

	/// <summary>
	/// Draws the first child over a flat Width by Length grid, bobbing each copy in Z with a sine
	/// whose rate comes from a random value per cell.
	/// </summary>
	public class Scenographyparticles : Entity
	{
		Entity _particle;

		int _width, _length;
		float _spacing;

		float _AnimTime;
		public float AnimTime { get { return _AnimTime; } set { _AnimTime = value; } }

		/// <summary>
		/// Both lists are cleared and appended together in calculateCoords, so index i in one
		/// matches index i in the other, as OnDraw requires.
		/// </summary>
		List<float4> offsetterList = new List<float4>();
		List<float2> coordList = new List<float2>();

		[Range(0.0f, 100.0f)]
		public float zOffset
		{
			[Range(0.0f, 100.0f)]
			get { return _zOffset; }
			[Range(0.0f, 100.0f)]
			set { _zOffset = value; }
		}
		[Range(0.0f, 100.0f)]
		float _zOffset;

		[Range(0.0f, 10.0f)]
		public float AnimSpeed
		{
			[Range(0.0f, 10.0f)]
			get { return _AnimSpeed; }
			[Range(0.0f, 10.0f)]
			set { _AnimSpeed = value; }
		}
		[Range(0.0f, 10.0f)]
		float _AnimSpeed;

		public Entity Particle { set { addEntity(value);} }

		[Range(1.0f, 100.0f)]
		public int Width { [Range(1.0f, 100.0f)] set { _width = value; calculateCoords(); } }
		[Range(1.0f, 100.0f)]
		public int Length { [Range(1.0f, 100.0f)] set { _length = value; calculateCoords(); } }
		[Range(0.0f, 50.0f)]
		public float Spacing { [Range(0.0f, 50.0f)] set { _spacing = value; calculateCoords(); } }
	
		public Scenographyparticles()
		{
			// _width, _length and _spacing start at 0, so this builds empty lists, and nothing is
			// drawn until Width and Length are set.
			calculateCoords();
			addEntity(_particle);

		}


		void addEntity(Entity x)
		{
			if (Children.IsEmpty != true) Children.Clear();
			if (x == null) return;
			_particle = x;
			Children.Add(x);
		}

		void calculateCoords()
		{
			coordList.Clear();
			offsetterList.Clear();

			for( int i = 0; i < _width; i++)
			{
				for(int j = 0; j < _length; j++)
				{
					var t = new float2(i * _spacing, j * _spacing);
					// The seed is i * j, so every cell in row 0 or column 0 gets seed 0, and cells
					// such as (2, 3) and (1, 6) share seed 6.
					calculateOffsetters(i * j);
					coordList.Add(t);
				}
			}
		}

		void calculateOffsetters(int seed)
		{
			// Creates a new generator per cell and takes only its first NextFloat4.
			var r = new Random(seed);
			offsetterList.Add(r.NextFloat4());
		}

		protected override void OnDraw()
		{
			if (Children.IsEmpty != true)
			{
				var ent = Children[0] as Entity;
				for(int i = 0; i < coordList.Count; i++)
				{
					// Each cell bobs between -zOffset and zOffset at a rate set by its offsetter's
					// X; with AnimSpeed 0, every cell stays at Z 0.
					ent.Transform.Position = new float3(coordList[i], Math.Sin(offsetterList[i].X * AnimTime * AnimSpeed) * zOffset);
					ent.Draw();
				}
				
			}

		}


	}
}
