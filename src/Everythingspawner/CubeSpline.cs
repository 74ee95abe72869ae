/*
 * Builds a path of cubic Bezier segments from a fixed list of control points. On every draw, it
 * places 500 small cubes along that path, each trailing the one before and advancing with stepSize
 * times animationtime. OnInitialize splits startPoints into four-point segments in bezierPoints,
 * samples each segment to get its length, and then fills vertex batches with per-cube random
 * attributes. OnDraw recreates a seeded random sequence each frame, so each cube keeps the same
 * spin, offset and colour while ColorSeed is unchanged. For each cube it then issues a draw in the
 * branch that matches the current render pass. The constructor creates the draw calls and shared
 * matrices before OnInitialize or OnDraw can run.
 */
using Uno;
using Uno.Scenes;
using Uno.Scenes.Batching;
using Uno.Designer;
using Uno.Content.Models;
using Uno.Graphics;
using Uno.Collections;
using Uno.Runtime.Implementation;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;
using Lorsara;
using Lorsara.CalreTec;

namespace Everythingspawner
	{
	public class CubeSpline: Uno.Scenes.Node
	{
	/// <summary>
	/// Consecutive cubic segments share an end point, so 3n+1 points give n segments; these
	/// thirteen points give (13-1)/3 = 4.
	/// </summary>
	Float3[] startPoints = new Float3[] { new Float3(74f, 44f, 15f),
			new Float3(65f, 35f, 18f), new Float3(60f, 30f, 17f),
			new Float3(52f, 32f, 18f), new Float3(45f, 35f, 18.5f),
			new Float3(47f, 40f, 19f), new Float3(53f, 47f, 19f),
			new Float3(57f, 53f, 21f), new Float3(47f, 53f, 18.5f),
			new Float3(40f, 52f, 20f), new Float3(30f, 51f, 20f),
			new Float3(40f, 47f, 19f), new Float3(41f, 45f, 25f) };

		/// <summary>
		/// Holds four entries per segment (start, two handles, end) and is filled in OnInitialize;
		/// until then the field holds its default of null, and OnDraw indexes it.
		/// </summary>
		Float3[] bezierPoints;
		/// <summary>
		/// Samples of all segments, sampleRate per segment, stored segment after segment.
		/// </summary>
		Float3[] points = new Float3[0];
		/// <summary>
		/// Approximate length of each segment, summed from the straight distances between its
		/// samples.
		/// </summary>
		float[] lenLookup;
		Batch[] batches;

		/// <summary>
		/// Sets the samples per segment. t takes the values j/15 for j = 0..14, so t = 1 is never
		/// sampled in a segment and is covered by the next segment's t = 0.
		/// </summary>
		int sampleRate = 15;

		/// <summary>
		/// Palette indexed by a random integer below its length; initCubeBatch and OnDraw both
		/// choose from all six entries.
		/// </summary>
		Float3[] colorScheme = new Float3[6]
		{
		new Float3(0.33f, 0.59f, 0.80f),
		new Float3(0.33f, 0.57f, 0.76f),
		new Float3(0.27f, 0.54f, 0.75f),
		new Float3(0.39f, 0.64f, 0.84f),
		new Float3(0.43f, 0.66f, 0.84f),
		new Float3(1.0f)
		};

		/// <summary>
		/// Animation time for the current frame, which moves the cubes along the path and also sets
		/// their spin angle.
		/// </summary>
		float a;

		public CubeSpline()
		{
			init_DrawCalls();
		}

		public float stepSize
		{
		get { return _stepSize; }
		set { _stepSize = value; }
		}

		public float animationtime
		{
		get { return _animationtime; }
		set { _animationtime = value; }
		}

		[Range(0, 1)]
		float _CubeSize;
		[Range(0, 1)]
		public float CubeSize
		{
		[Range(0, 1)]
		get{ return _CubeSize; }
		[Range(0, 1)]
		set{ _CubeSize = value; }
		}

		[Range(0, 100)]
		float _ColorSeed;
		[Range(0, 100)]
		public float ColorSeed
		{
		[Range(0, 100)]
		get{ return _ColorSeed; }
		[Range(0, 100)]
		set{ _ColorSeed = value; }
		}

		[Color]
		Float3 _OffsetColor;
		[Color]
		public Float3 OffsetColor
		{
		[Color]
		get{ return _OffsetColor; }
		[Color]
		set{ _OffsetColor = value; }
		}


		[Range(0, 1)]
		float _OffsetOpacity;
		[Range(0, 1)]
		public float OffsetOpacity
		{
		[Range(0, 1)]
		get{ return _OffsetOpacity; }
		[Range(0, 1)]
		set{ _OffsetOpacity = value; }
		}

		[Range(0, 0.5f)]
		float _RandMin;
		[Range(0, 0.5f)]
		public float RandMin
		{
		[Range(0, 0.5f)]
		set{ _RandMin = value; }
		}

		[Range(0.5f, 1f)]
		float _RandMax;
		[Range(0.5f, 1f)]
		public float RandMax
		{
		[Range(0.5f, 1f)]
		set{ _RandMax = value; }
		}


		protected override void OnInitialize() {

		base.OnInitialize();

		// Integer division drops trailing points that do not complete a segment: 13 points give 4
		// segments and 16 entries.
		int count = (startPoints.Length - 1) / 3;
		int len = count* 4;
		bezierPoints= new Float3[len];

		for (int i = 0; i < count; i++)
		{
			// Copies the shared end point into both segments, so each segment in bezierPoints owns
			// four consecutive entries and can be indexed as segment * 4.
			bezierPoints[i * 4] = startPoints[i * 3];
			bezierPoints[i * 4 + 1] = startPoints[i * 3 + 1];
			bezierPoints[i * 4 + 2] = startPoints[i * 3 + 2];
			bezierPoints[i * 4 + 3] = startPoints[i * 3 + 3];

		}

		int totalLoop = bezierPoints.Length / 4;
		// With 4 segments and a sampleRate of 15, this holds 60 samples.
		points = new Float3[totalLoop * sampleRate];
		int index = 0;
		lenLookup = new float[totalLoop ];

		for (int i = 0; i < totalLoop; i++)
		{
			lenLookup[i] = 0;
			for (int j = 0; j < sampleRate; j++)
			{
			points[i * sampleRate + j] = CalculateBezierPoint((float)j / (float)sampleRate, bezierPoints[i * 4], bezierPoints[i * 4 + 1], bezierPoints[i * 4 + 2], bezierPoints[i * 4 + 3]);
				// The last sample has no next sample in its segment, so each length sums 14 chords
				// and leaves out the gap up to t = 1.
				if(j<sampleRate-1)
				lenLookup[i] += dist(points[i * sampleRate + j], points[i * sampleRate + j + 1]);
			}

		}
			// Must run after bezierPoints is built, although the cube batches do not read it.
			initCubeBatch();

		}
		/// <param name="t"> between 0 and 1</param>
	public Float3 CalculateBezierPoint(float t, Float3 p0, Float3 p1, Float3 p2, Float3 p3) 
	{
	  // Uses the cubic Bernstein form, whose four weights always sum to 1. At t = 0.5 they are
	  // 0.125, 0.375, 0.375 and 0.125; t = 0 returns p0 and t = 1 returns p3.
	  float u = 1 - t;
	  float tt = t * t;
	  float uu = u * u;
	  float uuu = uu * u;
	  float ttt = tt * t;

	 Float3 p = uuu * p0; 
	p += 3 * uu * t * p1;
	p += 3 * u * tt * p2;
	p += ttt * p3;

	  return p;
	}

	public float dist(Float3 s, Float3 e)
	{
	// Straight-line distance; for example, (0,0,0) to (3,4,0) gives 5.
	return Math.Sqrt((e.X - s.X) * (e.X - s.X) + (e.Y - s.Y) * (e.Y - s.Y) + (e.Z - s.Z) * (e.Z - s.Z));
	}
	private float _stepSize;
	private float _animationtime;

	public void initCubeBatch()
	{
		int cubes = 100;
		int maxVertices = ushort.MaxValue;
		var cubeMesh = MeshGenerator.CreateCube(new Float3(0.0f, 0.0f, 0.0f), 0.5f);

		// A fixed seed gives the same attribute values in the batches on every run.
		var rnd = new Random(1123);

		// Caps each batch below ushort.MaxValue vertices, because indices are written as ushort.
		// The batch index offset cubeMesh.Positions.Count * i must stay within 16 bits.
		int cubesPerBatch = maxVertices / cubeMesh.Positions.Count;
		// Creates one more batch than the count of full batches, and the last batch holds the
		// remainder. When cubes is an exact multiple of cubesPerBatch, that last batch is sized
		// for zero cubes.
		int numBatches = cubes / cubesPerBatch + 1;

		batches = new Batch[numBatches];

		for (int i = 0 ; i < numBatches; ++i)
		{
			if (i < numBatches - 1)
				batches[i] = new Batch(cubesPerBatch * cubeMesh.Positions.Count, cubesPerBatch * cubeMesh.Indices.Count, true);
			else
			{
				int pop = cubesPerBatch * i;
				int remain = cubes - pop;
				batches[i] = new Batch(remain * cubeMesh.Positions.Count, remain * cubeMesh.Indices.Count, true);
			}
	    }

		for (int c = 0; c < cubes; ++c)
		{
			// b selects the batch and i the cube's slot in it; for example, if cubesPerBatch were
			// 40, cube 85 would go to batch 2, slot 5.
			int b = c / cubesPerBatch;
			int i = c % cubesPerBatch;

			// w carries the cube index times 0.1, so cube 37 stores 3.7.
			var attrib0 = new Float4(rnd.NextFloat(), rnd.NextFloat(), rnd.NextFloat(), c / 10.0f);
			// The first three random values are shifted by -0.5; w is a fourth random value left
			// unshifted.
			var attrib1 = new Float4(rnd.NextFloat() - 0.5f, rnd.NextFloat() - 0.5f, rnd.NextFloat() - 0.5f, rnd.NextFloat());
		    // x stores a palette index below colorScheme.Length as a float.
		    var attrib2 = new Float4(rnd.NextInt(colorScheme.Length), 0.0f, 0.0f, 0.0f);

			// Every vertex of one cube receives the same three attribute values, so they act as
			// per-cube constants.
			for (int j = 0; j < cubeMesh.Positions.Count; ++j)
			{
				var position = cubeMesh.Positions.GetFloat4(j);
				batches[b].Positions.Write(new Float3(position.X, position.Y, position.Z));
				var normal = cubeMesh.Normals.GetFloat4(j);
				batches[b].Normals.Write(new Float3(normal.X, normal.Y, normal.Z));
				var texCoord = cubeMesh.TexCoords.GetFloat4(j);
				batches[b].TexCoord0s.Write(new Float2(texCoord.X, texCoord.Y));
				batches[b].Attrib0Buffer.Write(attrib0);
				batches[b].Attrib1Buffer.Write(attrib1);
				batches[b].Attrib2Buffer.Write(attrib2);
			}

			// indices
			for (int j = 0; j < cubeMesh.Indices.Count; ++j)
				batches[b].Indices.Write((ushort) (cubeMesh.Indices.GetInt(j) + (cubeMesh.Positions.Count * i)));
		}

	}

		protected override void OnDraw() {
			base.OnDraw();
			a = stepSize*animationtime;

			// Recreated with the same seed each frame, so the first cube's values repeat every
			// frame. Later cubes draw from the seed set at the end of the previous iteration.
			Random random = new Random(1337);

			var time = a;

			for (int i = 0; i < 500; i++)
			{

				// Cube i lags i/180 behind the head of the path. With time/10 = 2, cube 90 sits at
				// 1.5, which is halfway along segment 1.
				var segmentPos = getPos(time/10, i/180f);
				float radius = random.NextFloat();
				var rotVec = random.NextFloat3();
				var randomDir = random.NextFloat3();

				var attr1r3d = random.NextFloat3();
				// ColorSeed is at most 100 while cube indices step by 1000, so each cube gets a
				// distinct seed. This reseed also decides the radius, rotVec and randomDir of the
				// next cube.
				int colorID = (int) Math.Floor(i *1000 + ColorSeed);
				random.SetSeed(colorID);

				// The scalar OffsetOpacity is added to each component of OffsetColor, and the
				// palette colour is then scaled by the result.
				Float3 color = colorScheme[random.NextInt(colorScheme.Length)]*(OffsetColor+OffsetOpacity);

				// getPos clamps to 0 before a cube starts, so cubes not yet on the path are
				// skipped. The reseed above happens before this check, so a skipped cube still
				// leaves the next cube's random values unchanged.
				if(segmentPos<0.01)
				continue;
				// bezierPoints.Length/4 is the segment count, 4 here; positions above it lie past
				// the end of the path.
				if(segmentPos>bezierPoints.Length/4)
				continue;

				// At exactly pos = segment count, getBezier clamps the index and the fractional
				// offset is 0. The cube is then placed at the last segment's first point, not at
				// the path's end.
				int currentBezier = getBezier(segmentPos);

				// Only the first matching pass draws. The order matters because the Lorsara
				// passes are tested before the Uno.Scenes passes.
				if((Context.Pass as Lorsara.CalreTec.DiffuseShininessPass) != null)
				{
					_diffuseShininessDraw.Use();
					_diffuseShininessDraw.Attrib(0, _cubeMesh.Batches[0].Positions.DataType, _cubeMesh.Batches[0].Positions.VertexBuffer, _cubeMesh.Batches[0].Positions.StrideInBytes, 0);
					_diffuseShininessDraw.Uniform(1, CubeSize);
					// Spins about a per-cube axis; the angle grows with a, and radius*4 gives each
					// cube its own starting angle.
					_diffuseShininessDraw.Uniform(2, Quaternion.RotationAxis(Vector.Normalize( rotVec), a+radius*4));
					// Takes the point on the current segment at the fractional part of segmentPos;
					// for example, 2.25 uses segment 2 at t = 0.25.
					_diffuseShininessDraw.Uniform(3, CalculateBezierPoint(getBezierOffset(segmentPos), bezierPoints[currentBezier*4], bezierPoints[currentBezier*4+ 1], bezierPoints[currentBezier*4+ 2], bezierPoints[currentBezier*4 + 3]));
					// Gives each cube a fixed offset from the path: randomDir shifted by -0.5 on
					// each axis and scaled by 0.2.
					_diffuseShininessDraw.Uniform(4, (randomDir- new Float3(0.5f))*0.2f);
					// Colour and the packed shininess value travel together in one Float4.
					_diffuseShininessDraw.Uniform(5, new Float4(color, _packedShininess));
					// _scalingMatrix is multiplied ahead of the view-projection, so the path and
					// cubes are drawn ten times larger.
					_diffuseShininessDraw.Uniform(6, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.ViewProjection));
					_diffuseShininessDraw.Draw(_cubeMesh.Batches[0].VertexCount,  _cubeMesh.Batches[0].Indices.DataType, _cubeMesh.Batches[0].Indices.IndexBuffer);


				}
				else if((Context.Pass as Lorsara.CalreTec.NormalDepthPass) != null)
				{
					_normalDepthDraw.Use();
					_normalDepthDraw.Attrib(0, _cubeMesh.Batches[0].Positions.DataType, _cubeMesh.Batches[0].Positions.VertexBuffer, _cubeMesh.Batches[0].Positions.StrideInBytes, 0);
					_normalDepthDraw.Attrib(1, _cubeMesh.Batches[0].Normals.DataType, _cubeMesh.Batches[0].Normals.VertexBuffer, _cubeMesh.Batches[0].Normals.StrideInBytes, 0);
					_normalDepthDraw.Uniform(2, CubeSize);
					_normalDepthDraw.Uniform(3, Quaternion.RotationAxis(Vector.Normalize( rotVec), a+radius*4));
					_normalDepthDraw.Uniform(4, CalculateBezierPoint(getBezierOffset(segmentPos), bezierPoints[currentBezier*4], bezierPoints[currentBezier*4+ 1], bezierPoints[currentBezier*4+ 2], bezierPoints[currentBezier*4 + 3]));
					_normalDepthDraw.Uniform(5, (randomDir- new Float3(0.5f))*0.2f);
					var viewRow0 = Context.Camera.Frustum.View[0];
					var viewRow1 = Context.Camera.Frustum.View[1];
					var viewRow2 = Context.Camera.Frustum.View[2];
					// Takes the upper-left 3×3 of the view matrix, which is its rotation part
					// without translation.
					_normalDepthDraw.Uniform(6, new Float3x3(new Float3(viewRow0.X, viewRow0.Y, viewRow0.Z), new Float3(viewRow1.X, viewRow1.Y, viewRow1.Z), new Float3(viewRow2.X, viewRow2.Y, viewRow2.Z)));
					_normalDepthDraw.Uniform(7, Context.Camera.Frustum.ZNear);
					// Passes the distance from the near plane to the far plane rather than the far
					// plane itself.
					_normalDepthDraw.Uniform(8, Context.Camera.Frustum.ZFar - Context.Camera.Frustum.ZNear);
					_normalDepthDraw.Uniform(9, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.ViewProjection));
					_normalDepthDraw.Uniform(10, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.View));
					_normalDepthDraw.Uniform(11, _worldInverseTranspose);
					_normalDepthDraw.Draw(_cubeMesh.Batches[0].VertexCount,  _cubeMesh.Batches[0].Indices.DataType, _cubeMesh.Batches[0].Indices.IndexBuffer);

				}
				else if((Context.Pass as Lorsara.CalreTec.DepthPass) != null)
				{
					_depthDraw.Use();
					_depthDraw.Attrib(0, _cubeMesh.Batches[0].Positions.DataType, _cubeMesh.Batches[0].Positions.VertexBuffer, _cubeMesh.Batches[0].Positions.StrideInBytes, 0);
					_depthDraw.Uniform(1, CubeSize);
					_depthDraw.Uniform(2, Quaternion.RotationAxis(Vector.Normalize( rotVec), a+radius*4));
					_depthDraw.Uniform(3, CalculateBezierPoint(getBezierOffset(segmentPos), bezierPoints[currentBezier*4], bezierPoints[currentBezier*4+ 1], bezierPoints[currentBezier*4+ 2], bezierPoints[currentBezier*4 + 3]));
					_depthDraw.Uniform(4, (randomDir- new Float3(0.5f))*0.2f);
					_depthDraw.Uniform(5, Context.Camera.Frustum.ZNear);
					_depthDraw.Uniform(6, Context.Camera.Frustum.ZFar - Context.Camera.Frustum.ZNear);
					_depthDraw.Uniform(7, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.ViewProjection));
					_depthDraw.Uniform(8, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.View));
					_depthDraw.Draw(_cubeMesh.Batches[0].VertexCount,  _cubeMesh.Batches[0].Indices.DataType, _cubeMesh.Batches[0].Indices.IndexBuffer);

				}
				else if((Context.Pass as Lorsara.CalreTec.EmissivePass) != null)
				{
						// In the emissive pass this node draws nothing for any cube.
						continue;
				}
				else if((Context.Pass as Uno.Scenes.DepthPass) != null)
				{
					// Colour writes are turned off so this pass fills only depth, and turned back
					// on after the draw for the DefaultPass branch, which uses the same draw call.
					_defaultDraw.WriteRed = false;
					_defaultDraw.WriteGreen = false;
					_defaultDraw.WriteBlue = false;
					_defaultDraw.WriteAlpha = false;

					_defaultDraw.Use();
					_defaultDraw.Attrib(0, _cubeMesh.Batches[0].Positions.DataType, _cubeMesh.Batches[0].Positions.VertexBuffer, _cubeMesh.Batches[0].Positions.StrideInBytes, 0);
					_defaultDraw.Attrib(1, _cubeMesh.Batches[0].Normals.DataType, _cubeMesh.Batches[0].Normals.VertexBuffer, _cubeMesh.Batches[0].Normals.StrideInBytes, 0);
					_defaultDraw.Uniform(2, CubeSize);
					_defaultDraw.Uniform(3, Quaternion.RotationAxis(Vector.Normalize( rotVec), a+radius*4));
					_defaultDraw.Uniform(4, CalculateBezierPoint(getBezierOffset(segmentPos), bezierPoints[currentBezier*4], bezierPoints[currentBezier*4+ 1], bezierPoints[currentBezier*4+ 2], bezierPoints[currentBezier*4 + 3]));
					_defaultDraw.Uniform(5, (randomDir- new Float3(0.5f))*0.2f);
					_defaultDraw.Uniform(6, color);
					// The second colour uniform is the same colour at half strength.
					_defaultDraw.Uniform(7, color * new Float3(0.5f));		
					_defaultDraw.Uniform(8, Context.Camera.Transform.AbsolutePosition);
					_defaultDraw.Uniform(9, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.ViewProjection));
					_defaultDraw.Uniform(10, _scalingMatrix);
					_defaultDraw.Uniform(11, _worldInverseTranspose);
					_defaultDraw.Draw(_cubeMesh.Batches[0].VertexCount,  _cubeMesh.Batches[0].Indices.DataType, _cubeMesh.Batches[0].Indices.IndexBuffer);
					_defaultDraw.WriteRed = true;
					_defaultDraw.WriteGreen = true;
					_defaultDraw.WriteBlue = true;
					_defaultDraw.WriteAlpha = true;
				}
				else if((Context.Pass as DefaultPass) != null)
				{
					_defaultDraw.Use();
					_defaultDraw.Attrib(0, _cubeMesh.Batches[0].Positions.DataType, _cubeMesh.Batches[0].Positions.VertexBuffer, _cubeMesh.Batches[0].Positions.StrideInBytes, 0);
					_defaultDraw.Attrib(1, _cubeMesh.Batches[0].Normals.DataType, _cubeMesh.Batches[0].Normals.VertexBuffer, _cubeMesh.Batches[0].Normals.StrideInBytes, 0);
					_defaultDraw.Uniform(2, CubeSize);
					_defaultDraw.Uniform(3, Quaternion.RotationAxis(Vector.Normalize( rotVec), a+radius*4));
					_defaultDraw.Uniform(4, CalculateBezierPoint(getBezierOffset(segmentPos), bezierPoints[currentBezier*4], bezierPoints[currentBezier*4+ 1], bezierPoints[currentBezier*4+ 2], bezierPoints[currentBezier*4 + 3]));
					_defaultDraw.Uniform(5, (randomDir- new Float3(0.5f))*0.2f);
					_defaultDraw.Uniform(6, color);
					_defaultDraw.Uniform(7, color * new Float3(0.5f));		
					_defaultDraw.Uniform(8, Context.Camera.Transform.AbsolutePosition);
					_defaultDraw.Uniform(9, Matrix.Mul(_scalingMatrix, Context.Camera.Frustum.ViewProjection));
					_defaultDraw.Uniform(10, _scalingMatrix);
					_defaultDraw.Uniform(11, _worldInverseTranspose);
					_defaultDraw.Draw(_cubeMesh.Batches[0].VertexCount,  _cubeMesh.Batches[0].Indices.DataType, _cubeMesh.Batches[0].Indices.IndexBuffer);
				}



			}
		}

		float getPos(float time, float offset)
		{
			// Subtracts the cube's lag and clamps at 0, so a cube whose lag exceeds the time stays
			// at the start of the path.
			var realoffset = Math.Max(time - offset , 0);
			return realoffset;
		}

		int getBezier(float pos)
		{
			// Clamps to the last segment: (16-1)/4 = 3, so pos = 4 maps to segment 3.
			return Math.Min((int) Math.Floor(pos), (bezierPoints.Length - 1) / 4);
		}
		float getBezierOffset(float pos)
		{
			// Keeps the fractional part; for example, 2.75 gives 0.75.
			return pos - Math.Floor(pos);
		}

		float _packedShininess;

		Float4x4 _scalingMatrix;

		Float4x4 _worldInverseTranspose;

		GLDrawCall _diffuseShininessDraw;
		GLDrawCall _normalDepthDraw;
		GLDrawCall _depthDraw;
		GLDrawCall _emissiveDraw;
		GLDrawCall _defaultDraw;


		Mesh _cubeMesh;

		/// <summary>
		/// Called from the constructor, so the draw calls and matrices exist before the first
		/// OnDraw.
		/// </summary>
		void init_DrawCalls() {
			


			_scalingMatrix = Uno.Matrix.Scaling(new Float3(10f));
			// Packs sqrt(11/60), about 0.428, together with Saturate of the length of (1,1,1).
			// That length is about 1.732, so it is clamped to 1.
			_packedShininess = BufferPacker.PackTwoFloats(Math.Sqrt(1.0f*11.0f/60f), Math.Saturate(Vector.Length(new Float3(1f))));
			_cubeMesh = new Mesh(new ModelDrawable(MeshGenerator.CreateCube(new Float3(0.0f), 0.5f), null));
			// For a uniform scale of 10, the inverse is a uniform scale of 0.1, and transposing a
			// diagonal matrix leaves it unchanged.
			_worldInverseTranspose = Matrix.Transpose(Matrix.Invert(_scalingMatrix));

			// Each pass branch in OnDraw uses its own program, fetched by a fixed registry index.
			_diffuseShininessDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(70));
			_normalDepthDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(71));
			_depthDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(72));
			_emissiveDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(73));
			_defaultDraw = new GLDrawCall((GLProgram)BundleRegistry.Get(74));
		}
	}

}
