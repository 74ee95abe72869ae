/*
 * Builds and draws many cubes from a flat float array, seven floats per cube: position (0–2),
 * rotation (3–5) and scale (6). OnInitialize copies one generated cube mesh into GPU batches once
 * per cube, and OnDraw binds each batch to a GL draw call. Cubes are split across batches so that
 * 16-bit indices stay within 65535. The constructor creates the draw call, and OnInitialize must
 * fill batches before OnDraw runs.
 */
using Uno;
using Uno.Content.Models;
using Uno.Graphics;
using Uno.Scenes;
using Uno.Scenes.Batching;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;

namespace Everythingspawner
{

    public class CubeScenery : Node
    {
        /// <summary>
        /// Default holds one cube at the origin with rotation (1, 0, 0) and scale 1. Trailing
        /// floats that do not make up a full group of seven are ignored.
        /// </summary>
        public float[] data = new float[] { 0, 0, 0, 1, 0, 0, 1 };

        Batch[] batches;

        Texture2D _cubeTex;
        public Texture2D cubeTex
        {
            get { return _cubeTex; }
            set { _cubeTex = value; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            var cellCount = data.Length / 7;

            //maxIndex for UInt16
            int indexLimit = 65535;

            var cubeMesh = MeshGenerator.CreateCube(new Float3(0, 0, 0), 0.5f);
            // For example, with 24 vertices per cube, 65535 / 24 = 2730 cubes fit per batch. Then
            // 3000 cubes give 3000 / 2730 + 1 = 2 batches, and the last holds 3000 - 2730 = 270
            // cubes.
            var maxCellsPerBatch = indexLimit / cubeMesh.Positions.Count;
            int maximumNumberOfBatches = cellCount / maxCellsPerBatch + 1;

            batches = new Batch[maximumNumberOfBatches];


            for (var i = 0; i < maximumNumberOfBatches; ++i)
            {
                // Every batch except the last is sized for a full maxCellsPerBatch cubes; the last
                // gets only the remaining cubes.
                if (i < maximumNumberOfBatches - 1)
                {
                    batches[i] = new Batch(maxCellsPerBatch * cubeMesh.Positions.Count, maxCellsPerBatch * cubeMesh.Indices.Count, true);
                }
                else
                {
                    var offset = i * maxCellsPerBatch;
                    var lastBatchCellCount = cellCount - offset;
                    batches[i] = new Batch(lastBatchCellCount * cubeMesh.Positions.Count, lastBatchCellCount * cubeMesh.Indices.Count, true);
                }
            }
            for (var i = 0; i < data.Length / 7; ++i)
            {
                var currentBatchIndex = i / maxCellsPerBatch;
                var currentBatchCellIndex = i % maxCellsPerBatch;
                // Position gets w = 0. Scale is not stored here; it is applied to the vertex
                // positions below.
                var positionAndSize = new Float4(data[i * 7], data[i * 7 + 1], data[i * 7 + 2], 0.0f);
                var rotation = new Float4(data[i * 7 + 3], data[i * 7 + 4], data[i * 7 + 5], 0.0f);

                for (var j = 0; j < cubeMesh.Positions.Count; ++j)
                {
                    // Only scale is baked into the vertex positions. Position and rotation are
                    // repeated on every vertex as attributes, so placement is left to the draw
                    // program.
                    batches[currentBatchIndex].Positions.Write(
                        new Float3(cubeMesh.Positions.GetFloat4(j).X, cubeMesh.Positions.GetFloat4(j).Y, cubeMesh.Positions.GetFloat4(j).Z) * data[i * 7 + 6]);

                    batches[currentBatchIndex].Normals.Write(
                        new Float3(cubeMesh.Normals.GetFloat4(j).X, cubeMesh.Normals.GetFloat4(j).Y, cubeMesh.Normals.GetFloat4(j).Z));

                    batches[currentBatchIndex].TexCoord0s.Write(
                        new Float2(cubeMesh.TexCoords.GetFloat4(j).X, cubeMesh.TexCoords.GetFloat4(j).Y));

                    batches[currentBatchIndex].Attrib0Buffer.Write(positionAndSize);
                    batches[currentBatchIndex].Attrib1Buffer.Write(rotation);
                }

                for (var j = 0; j < cubeMesh.Indices.Count; ++j)
                {
                    // Adding the cube's slot within the batch times the vertex count makes its
                    // indices point at its own vertex block. The ushort cast is why batches are
                    // capped at 65535.
                    batches[currentBatchIndex].Indices.Write((ushort)(cubeMesh.Indices.GetInt(j) + cubeMesh.Positions.Count * currentBatchCellIndex));
                }
            }

        }


        GLDrawCall _draw;

        void init_DrawCalls()
        {
            _draw = new GLDrawCall((GLProgram)BundleRegistry.Get(69));
        }
        protected override void OnDraw()
        {
            base.OnDraw();
            for (var i = 0; i < batches.Length; ++i)
            {
                // Constant 0 is true only when cubeTex is set.
                _draw.Const(0, cubeTex == null ? false : true);
                _draw.Use();
                _draw.Attrib(1, batches[i].Positions.DataType, batches[i].Positions.VertexBuffer, batches[i].Positions.StrideInBytes, 0);
                _draw.Attrib(2, batches[i].Attrib0Buffer.DataType, batches[i].Attrib0Buffer.VertexBuffer, batches[i].Attrib0Buffer.StrideInBytes, 0);
                _draw.Attrib(3, batches[i].Attrib1Buffer.DataType, batches[i].Attrib1Buffer.VertexBuffer, batches[i].Attrib1Buffer.StrideInBytes, 0);
                _draw.Attrib(4, batches[i].TexCoord0s.DataType, batches[i].TexCoord0s.VertexBuffer, batches[i].TexCoord0s.StrideInBytes, 0);
                _draw.Attrib(5, batches[i].Normals.DataType, batches[i].Normals.VertexBuffer, batches[i].Normals.StrideInBytes, 0);
                _draw.Uniform(6, Context.Camera.Transform.AbsolutePosition);
                // The model matrix is identity, so both this matrix and the normal matrix below
                // carry only camera state.
                _draw.Uniform(7, Matrix.Mul(Float4x4.Identity, Context.Camera.Frustum.ViewProjection));
                _draw.Uniform(8, Matrix.Transpose(Matrix.Invert(Float4x4.Identity)));

                _draw.Sampler(9, cubeTex);

                _draw.Draw(batches[i].VertexCount, batches[i].Indices.DataType, batches[i].Indices.IndexBuffer);
            }
        }

        /// <summary>
        /// Creating the draw call here means _draw exists before any OnDraw.
        /// </summary>
        public CubeScenery()
        {
            this.init_DrawCalls();
        }

    }
}
