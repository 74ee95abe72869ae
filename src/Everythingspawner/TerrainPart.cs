/*
 * Builds a blocky height-field terrain once, when the part is constructed, and draws it every
 * frame through whichever render pass is active. generateTerrain samples three layered noise
 * fields via getPerlin for each cell of a 500 by 500 grid. For each cell it hands one up-facing
 * quad, plus one side quad per exposed block level, to pushVertices. pushVertices appends quads to
 * the last Batch in batches and opens a new one when the vertex or index capacity would overflow,
 * tracking fill through numVertsCur and numIndicesCur. OnDraw walks every batch and binds it to
 * one of the GL draw calls made by init_DrawCalls, choosing program, attributes and uniforms by
 * the type of the current pass.
 */
using Uno;
using Uno.Collections;
using Uno.Scenes;
using Uno.Scenes.Batching;
using Uno.Graphics;
using Uno.Designer;
using Lorsara.CalreTec;

namespace Everythingspawner
{

public class TerrainPart : Node
{
  // Every input value that can be changed by a slider should be declared here
  [Range(0, 100)]
  float _ColorSeed;
  [Range(0, 100)]
  public float ColorSeed { get { return _ColorSeed; } set { _ColorSeed = value; } }
  [Color]
  Float3 _OffsetGroundColor;
  [Color]
  public Float3 OffsetGroundColor { get { return _OffsetGroundColor; } set { _OffsetGroundColor = value; } }
  [Range(0, 1)]
  float _OffsetOpacity;
  [Range(0, 1)]
  public float OffsetOpacity { get { return _OffsetOpacity; } set { _OffsetOpacity = value; } }
  [Range(0, 1)]
  float _DarkestColor;
  [Range(0, 1)]
  public float DarkestColor { get { return _DarkestColor; } set { _DarkestColor = value; } }
  [Color]
  Float3 _VikingskipetColor;
  [Color]
  public Float3 VikingskipetColor { get { return _VikingskipetColor; } set { _VikingskipetColor = value; } }
  // Variables used internally by the class
  int mapSize = 500;
  /// <summary>
  /// Filled only by pushVertices, where the last entry is the one being written; OnDraw draws every
  /// entry in order.
  /// </summary>
  List<Batch> batches = new List<Batch>();
  /// <summary>
  /// Upper bound on vertices per batch; indices are written as ushort, so every vertex in a batch
  /// must be addressable within 0 to 65535.
  /// </summary>
  int maxVertices = 65535;
  /// <summary>
  /// Equals 16383 quads times six indices, since 65535 / 4 = 16383 four-vertex quads fit under
  /// maxVertices; after 16383 quads both checks in pushVertices fail on the next quad (65536
  /// vertices, 98304 indices).
  /// </summary>
  int maxIndices = 98298;
  /// <summary>
  /// Fill counters of the current, last batch only; pushVertices resets both when it opens a new
  /// batch and uses numVertsCur as the base offset for indices.
  /// </summary>
  int numVertsCur = 0;
  int numIndicesCur = 0;
  /// <summary>
  /// Three noise layers built with fixed arguments; getPerlin weights their samples by 7, 200 and
  /// 15 and sums them.
  /// </summary>
  Perlin perlin = new Perlin(1337, 20);
  Perlin perlin2 = new Perlin(69, 250);
  Perlin perlin3 = new Perlin(133769, 30);
  /// <summary>
  /// Running totals over all batches; unlike the per-batch counters they are not reset when a new
  /// batch starts.
  /// </summary>
  int vertsPushed = 0;
  int trianglesPushed = 0;
  Float3 currentColor = new Float3(1,0,0);
  /// <summary>
  /// Five-color palette; top faces carry a random index into it, and OnDraw uploads the array and
  /// its length to the shaders.
  /// </summary>
  Float3[] colorScheme = new Float3[] {
    new Float3(0.33f, 0.59f, 0.8f),
    new Float3(0.33f, 0.57f, 0.76f),
    new Float3(0.27f, 0.54f, 0.75f),
    new Float3(0.39f, 0.64f, 0.84f),
    new Float3(0.43f, 0.66f, 0.84f)
  };
  /// <summary>
  /// Fetched from the bundle when the field is initialized, before the constructor body runs; bound
  /// as the sampler in the diffuse-shininess and default branches.
  /// </summary>
  Texture2D p = (Texture2D)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(2);
  // Generates the terrain and prepares the draw calls when the part is created
  public TerrainPart()
  {
    // The whole mesh is built synchronously here: the 250,000 top quads alone need at least 16
    // batches, because each batch holds 16383 quads.
    generateTerrain();
    // OnDraw dereferences the draw calls created here, so this must run before the first draw.
    init_DrawCalls();
  }
  protected override void OnInitialize()
  {
    base.OnInitialize();
  }
  // Function to generate the terrain, will push all batches containing verties and indicies to the scheme
  public void generateTerrain()
  {
    // Corner lists for single faces spanning -1 to 1: the top face at z = 1, then faces at y = 1,
    // y = -1, x = 1 and x = -1. None carries the cell position; that reaches the GPU only through
    // the attrib passed to pushVertices.
    var box_verts = new Float3[4] { new Float3(-1, -1,  1), new Float3( 1, -1,  1), new Float3( 1,  1,  1), new Float3(-1,  1,  1) };
    var box_texCoords = new Float2[4] { new Float2(0, 0), new Float2(0, 1), new Float2(1, 1), new Float2(1, 0), };
    var box_verts_backside2 = new Float3[4] { new Float3(-1,  1, -1), new Float3( 1,  1, -1), new Float3( 1,  1,  1), new Float3(-1,  1,  1) };
    var box_texCoords_backside2 = new Float2[4] { new Float2(0, 0), new Float2(0, 1), new Float2(1, 1), new Float2(1, 0), };
    var box_verts_backside3 = new Float3[4] { new Float3(-1, -1, -1), new Float3( 1, -1, -1), new Float3( 1, -1,  1), new Float3(-1, -1,  1) };
    var box_texCoords_backside3 = new Float2[4] { new Float2(0, 0), new Float2(0, 1), new Float2(1, 1), new Float2(1, 0), };
    var box_verts_backside4 = new Float3[4] { new Float3( 1, -1, -1), new Float3( 1,  1, -1), new Float3( 1,  1,  1), new Float3( 1, -1,  1) };
    var box_texCoords_backside4 = new Float2[4] { new Float2(0, 0), new Float2(0, 1), new Float2(1, 1), new Float2(1, 0), };
    var box_verts_backside5 = new Float3[4] {new Float3(-1, -1, -1), new Float3(-1,  1, -1), new Float3(-1,  1,  1), new Float3(-1, -1,  1) };
    var box_texCoords_backside5 = new Float2[4] { new Float2(0, 0), new Float2(0, 1), new Float2(1, 1), new Float2(1, 0), };
    int[] box_inds = new int[] { 0, 1, 2, 2, 3, 0 };

    // The same two triangles in reverse vertex order, used for the y = 1 and x = -1 faces so their
    // winding is flipped relative to the others.
    int[] box_inds_revert = new int[] { 2, 1, 0, 0, 3, 2 };

    int boxDivisor = (maxVertices/6);
    int indexPerVertex = (maxVertices/box_verts.Length);
    int boxVertices = indexPerVertex * box_verts.Length;
    int boxIndices = indexPerVertex * box_inds.Length;

    // Fixed seed, so the palette index picked for each top face repeats across runs.
    Random r = new Random(133769);
    float min = 0;
    float max = 0;
    // pushVertices writes into the last batch, so one must exist before the first push.
    batches.Add(new Batch(maxVertices, maxIndices, true)); // Add first batch

    for(int i = 0; i < mapSize; i++)
    {
      for(int j = 0; j < mapSize; j++)
      {
        // Already rounded by getPerlin, so this is a whole-number top level. The top quad's attrib
        // is (i, j, height, palette index); side quads send the level q in place of height and 0
        // as the index.
        float perlinPosition = this.getPerlin(i,j);
        if (perlinPosition > max) max = perlinPosition;
        if (perlinPosition < min) min = perlinPosition;

        // Normal tiles (face-up)
        pushVertices(
          box_verts,
          box_texCoords,
          box_inds,
          new Float4((float)i, (float)j, perlinPosition, (float)r.NextInt(colorScheme.Length)),
          new Float3(0, 0, 1)
        );

        // Neighbor heights truncated to int; at the grid edges the indices reach -1 and mapSize,
        // which getPerlin still evaluates, so edge columns get side faces only where that off-grid
        // noise is lower.
        int frontValue = (int)getPerlin(i, j+1);
        int backValue = (int)getPerlin(i, j-1);
        int rightValue = (int)getPerlin(i+1, j);
        int leftValue = (int)getPerlin(i-1, j);

        // Create the exposed side faces
        for (int q = 0; q <= Math.Round(perlinPosition); q++) {
          // The loop runs q from 0 to the column height inclusive and emits a side quad at level q
          // only where q exceeds that neighbor's height. For height 5 beside a neighbor of 3,
          // levels 4 and 5 get a y = 1 face; an equal or taller neighbor gets none.
          if (q > frontValue) pushVertices(box_verts_backside2, box_texCoords_backside2, box_inds_revert, new Float4((float)i, (float)j, (float)q, 0), new Float3(0, 1, 0));
          if (q > backValue) pushVertices(box_verts_backside3, box_texCoords_backside3, box_inds, new Float4((float)i, (float)j, (float)q, 0), new Float3(0, -1, 0));
          if (q > rightValue) pushVertices(box_verts_backside4, box_texCoords_backside4, box_inds, new Float4((float)i, (float)j, (float)q, 0), new Float3(1, 0, 0));
          if (q > leftValue) pushVertices(box_verts_backside5, box_texCoords_backside5, box_inds_revert, new Float4((float)i, (float)j, (float)q, 0), new Float3(-1, 0, 0));
        }
      }
    }
  }
  // Combines the perlin noise layers for every tile
  public float getPerlin(int x, int y)
  {
    // Sum of three scaled samples; for example samples of 0.1, 0.5 and 0.2 give 0.7 + 100 + 3 =
    // 103.7.
    float value1 = (float)perlin.getNoiseLevelAtPosition(x, y) * 7;
    float value2 = (float)perlin2.getNoiseLevelAtPosition(x, y) * 200;
    float value3 = (float)perlin3.getNoiseLevelAtPosition(x, y) * 15;
    float value = value1 + value2 + value3;
    // Rounded to the nearest whole level, so 103.7 becomes 104.
    return (float)Math.Round(value);
  }
  // The function used to push a batch with its corresponding indices
  public void pushVertices(Float3[] verts, Float2[] texCoords, int[] indices, Float4 attrib, Float3 normal)
  {
    // A quad goes into the current batch only if both its vertices and its indices fit; otherwise
    // a fresh batch is opened with counters restarted at 0, so no quad is split across batches.
    bool hasNeededSpace = ((verts.Length + numVertsCur) <= maxVertices) && ((indices.Length + numIndicesCur) <= maxIndices);
    if (!hasNeededSpace)
    {
          batches.Add(new Batch(maxVertices, maxIndices, true));
          numIndicesCur = 0;
          numVertsCur = 0;
    }
    // Every vertex gets the same normal and attrib, so the four corners of a quad carry identical
    // per-tile data.
    for (int i = 0; i < verts.Length; i++)
    {
      batches[batches.Count-1].Positions.Write(verts[i]);
      batches[batches.Count-1].Normals.Write(normal);
      batches[batches.Count-1].Attrib0Buffer.Write(attrib);
    }
    // Texture coordinates are written in a separate loop, so texCoords must match verts in length
    // to keep the buffers aligned; every caller passes four of each.
    for (int i = 0; i < texCoords.Length; i++)
    {
      batches[batches.Count-1].TexCoord0s.Write(texCoords[i]);
    }

    for (int i = 0; i < indices.Length; i++)
    {
      // Local face indices 0 to 3 are shifted by the vertices already in this batch; since
      // numVertsCur plus verts.Length never exceeds 65535, the largest value written is 65534,
      // which fits a ushort.
      batches[batches.Count-1].Indices.Write((ushort)(indices[i] + numVertsCur));
    }

    // Counters advance after writing, so the next call's index offset starts right after this
    // quad.
    vertsPushed     += verts.Length;
    trianglesPushed += indices.Length / 3;
    numIndicesCur   += indices.Length;
    numVertsCur     += verts.Length;
  }

  protected override void OnDraw()
  {
    base.OnDraw();
    for(int i = 0; i < batches.Count; i++)
    {
      // Each batch is matched against the pass types in this order; a pass matching none of them
      // draws nothing.
      if (Uno.Scenes.Context.Pass is DiffuseShininessPass)
      {
        _diffuseShininessDraw.Const(0, (int)ColorSeed);
        _diffuseShininessDraw.Const(1, colorScheme.Length);
        _diffuseShininessDraw.Use();
        _diffuseShininessDraw.Attrib(2, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
        _diffuseShininessDraw.Attrib(3, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
        _diffuseShininessDraw.Uniform(4, DarkestColor);
        _diffuseShininessDraw.Uniform(5, OffsetOpacity);
        _diffuseShininessDraw.Uniform(6, (float)colorScheme.Length);
        _diffuseShininessDraw.Uniform(7, colorScheme);
        _diffuseShininessDraw.Uniform(8, OffsetGroundColor);
        _diffuseShininessDraw.Uniform(9, _packedShininess);
        // Multiplying by the identity leaves the camera's view-projection unchanged, so vertex
        // data is used as if already in world space.
        _diffuseShininessDraw.Uniform(10, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.ViewProjection));
        _diffuseShininessDraw.Sampler(11, p);
        _diffuseShininessDraw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
      }
      else if (Uno.Scenes.Context.Pass is NormalDepthPass)
      {
        _normalDepthDraw.Use();
        _normalDepthDraw.Attrib(0, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
        _normalDepthDraw.Attrib(1, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
        _normalDepthDraw.Attrib(2, batches[i].Normals.DataType, batches[i].Normals.VertexBuffer, batches[i].Normals.StrideInBytes, 0);
        // Upper-left 3x3 of the view matrix, assembled from the X, Y and Z of its first three
        // rows.
        _normalDepthDraw.Uniform(3, new Float3x3(new Float3(Uno.Scenes.Context.Camera.Frustum.View[0].X, Uno.Scenes.Context.Camera.Frustum.View[0].Y, Uno.Scenes.Context.Camera.Frustum.View[0].Z), new Float3(Uno.Scenes.Context.Camera.Frustum.View[1].X, Uno.Scenes.Context.Camera.Frustum.View[1].Y, Uno.Scenes.Context.Camera.Frustum.View[1].Z), new Float3(Uno.Scenes.Context.Camera.Frustum.View[2].X, Uno.Scenes.Context.Camera.Frustum.View[2].Y, Uno.Scenes.Context.Camera.Frustum.View[2].Z)));
        _normalDepthDraw.Uniform(4, Uno.Scenes.Context.Camera.Frustum.ZNear);
        // The depth range is sent as far minus near rather than the far plane itself.
        _normalDepthDraw.Uniform(5, Uno.Scenes.Context.Camera.Frustum.ZFar - Uno.Scenes.Context.Camera.Frustum.ZNear);
        _normalDepthDraw.Uniform(6, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.ViewProjection));
        _normalDepthDraw.Uniform(7, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.View));
        // Inverse-transpose of the identity, which is again the identity.
        _normalDepthDraw.Uniform(8, Matrix.Transpose(Matrix.Invert(Float4x4.Identity)));
        _normalDepthDraw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
      }
      else if (Uno.Scenes.Context.Pass is Lorsara.CalreTec.DepthPass)
      {
        // This DepthPass is the Lorsara.CalreTec type; Uno.Scenes.DepthPass is a separate type
        // handled further down with the default program.
        _depthDraw.Use();
        _depthDraw.Attrib(0, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
        _depthDraw.Attrib(1, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
        _depthDraw.Uniform(2, Uno.Scenes.Context.Camera.Frustum.ZNear);
        _depthDraw.Uniform(3, Uno.Scenes.Context.Camera.Frustum.ZFar - Uno.Scenes.Context.Camera.Frustum.ZNear);
        _depthDraw.Uniform(4, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.ViewProjection));
        _depthDraw.Uniform(5, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.View));
        _depthDraw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
      }
      else if (Uno.Scenes.Context.Pass is EmissivePass)
      {
        // The emissive pass draws nothing for this terrain; the loop moves on to the next batch.
        continue;
      }
      else if (Uno.Scenes.Context.Pass is Uno.Scenes.DepthPass)
      {
        // Color writes are off, so this pass only lays down depth while using the same program as
        // DefaultPass. They are turned back on after the draw, for the DefaultPass branch.
        _defaultDraw.WriteRed = false;
        _defaultDraw.WriteGreen = false;
        _defaultDraw.WriteBlue = false;
        _defaultDraw.WriteAlpha = false;
        // Bindings match the DefaultPass branch slot for slot, so the geometry rasterized for
        // depth is the same as in the color draw.
        _defaultDraw.Const(0, (int)ColorSeed);
        _defaultDraw.Const(1, colorScheme.Length);
        _defaultDraw.Use();
        _defaultDraw.Attrib(2, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
        _defaultDraw.Attrib(3, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
        _defaultDraw.Attrib(4, batches[i].Normals.DataType, batches[i].Normals.VertexBuffer, batches[i].Normals.StrideInBytes, 0);
        _defaultDraw.Uniform(5, DarkestColor);
        _defaultDraw.Uniform(6, OffsetOpacity);
        _defaultDraw.Uniform(7, (float)colorScheme.Length);
        _defaultDraw.Uniform(8, colorScheme);
        _defaultDraw.Uniform(9, OffsetGroundColor);
        _defaultDraw.Uniform(10, Uno.Scenes.Context.Camera.Transform.AbsolutePosition);
        _defaultDraw.Uniform(11, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.ViewProjection));
        _defaultDraw.Uniform(12, Matrix.Transpose(Matrix.Invert(Float4x4.Identity)));
        _defaultDraw.Sampler(13, p);
        _defaultDraw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
        _defaultDraw.WriteRed = true;
        _defaultDraw.WriteGreen = true;
        _defaultDraw.WriteBlue = true;
        _defaultDraw.WriteAlpha = true;
      }
      else if (Uno.Scenes.Context.Pass is DefaultPass)
      {
        // Same program and bindings as the depth-only branch above, but with color writes left
        // enabled.
        _defaultDraw.Const(0, (int)ColorSeed);
        _defaultDraw.Const(1, colorScheme.Length);
        _defaultDraw.Use();
        _defaultDraw.Attrib(2, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
        _defaultDraw.Attrib(3, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
        _defaultDraw.Attrib(4, batches[i].Normals.DataType, batches[i].Normals.VertexBuffer, batches[i].Normals.StrideInBytes, 0);
        _defaultDraw.Uniform(5, DarkestColor);
        _defaultDraw.Uniform(6, OffsetOpacity);
        _defaultDraw.Uniform(7, (float)colorScheme.Length);
        _defaultDraw.Uniform(8, colorScheme);
        _defaultDraw.Uniform(9, OffsetGroundColor);
        _defaultDraw.Uniform(10, Uno.Scenes.Context.Camera.Transform.AbsolutePosition);
        _defaultDraw.Uniform(11, Matrix.Mul(Float4x4.Identity, Uno.Scenes.Context.Camera.Frustum.ViewProjection));
        _defaultDraw.Uniform(12, Matrix.Transpose(Matrix.Invert(Float4x4.Identity)));
        _defaultDraw.Sampler(13, p);
        _defaultDraw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
      }
    }
  }
  // Internal use
  float _packedShininess;
  /// <summary>
  /// Creates one GL draw call per pass program taken from the bundle; the fields stay null until
  /// this runs.
  /// </summary>
  void init_DrawCalls()
  {
    // Packs two floats for the diffuse-shininess pass: the square root of 0.18333, about 0.428,
    // and the length of (1, 1, 1), about 1.732, which Saturate clamps to 1.
    _packedShininess = BufferPacker.PackTwoFloats(Math.Sqrt(0.183333337f), Math.Saturate(Vector.Length(new Float3(1.0f))));
    _diffuseShininessDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(75));
    _normalDepthDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(76));
    _depthDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(77));
    _emissiveDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(78));
    _defaultDraw = new Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall((Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLProgram)Uno.Runtime.Implementation.Internal.BundleRegistry.Get(79));
  }
  Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _diffuseShininessDraw;
  Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _normalDepthDraw;
  Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _depthDraw;
  Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _emissiveDraw;
  Uno.Runtime.Implementation.ShaderBackends.OpenGL.GLDrawCall _defaultDraw;
}
}
