/*
 * Picks one of ten cached GL programs for each batch of a mesh renderer's mesh, by the current
 * pass and by whether the drawable has bone matrices, then feeds it vertex streams and uniforms by
 * a running index. Draw builds the camera and skinning matrices once per call into a Matrices
 * record that every per-pass method reads. Each per-pass method sets its constants, calls Use,
 * binds attributes, sets uniforms, then draws. Indices are positional, so each sequence must match
 * its program's parameter order exactly.
 */
using Uno.Scenes.Batching;
using Uno.Runtime.Implementation.Internal;
using Uno.Runtime.Implementation.ShaderBackends.OpenGL;

namespace Uno.Scenes
{
	/// <summary>
	/// A diffuse and an emissive colour, drawn by the program for the current pass: the G-buffer's
	/// diffuse-shininess and normal-depth passes, the packed-depth and emissive passes, and a
	/// forward-lit pass for the default pass (colour writes off in the plain depth pass). Static
	/// meshes use programs 32 to 36, skinned ones (a drawable with bone matrices, bone index per
	/// vertex in the batch's Attrib0Buffer) 27 to 31. No texture maps are bound, and the specular
	/// colour (0.5) and shininess (0.5, an exponent of 0.5² × 120 = 30) are fixed.
	/// </summary>
	public class DefaultMaterial : Material
	{
		/// <summary>
		/// One draw call per program slot, indexed by slot minus 27, so slots 27 to 36 fill entries
		/// 0 to 9 and any other slot is out of range.
		/// </summary>
		readonly GLDrawCall[] _draws = new GLDrawCall[10];

		static readonly Float3 SpecularColor = new Float3(0.5f);
		const float Shininess = 0.5f;

		public Float3 DiffuseColor { get; set; }
		public Float3 EmissiveColor { get; set; }

		public DefaultMaterial()
		{
			DiffuseColor = new Float3(1);
		}

		GLDrawCall Program(int slot)
		{
			// Created on first use and then reused for every later batch and frame drawn with this
			// material instance.
			return _draws[slot - 27] ?? (_draws[slot - 27] = new GLDrawCall((GLProgram)BundleRegistry.Get(slot)));
		}

		public override bool Draw(MeshRenderer mr)
		{
			// Without a camera frustum there are no view or projection matrices, so it reports
			// that nothing was drawn.
			if (!Context.HasCamera)
				return false;
			var pass = Context.Pass;
			var frustum = Context.Camera.Frustum;
			var world = mr.Transform.Absolute;
			var bones = mr.Mesh.Drawable.BoneTransforms;
			Float4x4[] skin = null, skinInverse = null;
			if (bones != null)
			{
				// Skinned vertices come out of their bone matrix in world space. The normal-bone
				// arrays take the inverses, which the shaders transpose.
				skin = new Float4x4[bones.Length];
				skinInverse = new Float4x4[bones.Length];
				for (int i = 0; i < bones.Length; i++)
				{
					// Bone matrix first, then world: a bone-space vertex is posed, then placed in
					// the world.
					skin[i] = Matrix.Mul(bones[i], world);
					skinInverse[i] = Matrix.Invert(skin[i]);
				}
			}
			// Skin matrices already hold the world transform, so a skinned mesh uses identity here
			// and its ModelView and ModelViewProjection reduce to View and View × Projection.
			var model = skin == null ? world : Float4x4.Identity;
			var view = frustum.View;
			var m = new Matrices
			{
				World = world,
				ModelViewProjection = Matrix.Mul(model, Matrix.Mul(view, frustum.Projection)),
				ModelView = Matrix.Mul(model, view),
				View = view,
				Skin = skin,
				SkinInverse = skinInverse,
				ZNear = frustum.ZNear,
				DepthRange = frustum.ZFar - frustum.ZNear,
				CameraPosition = Context.Camera.Transform.AbsolutePosition,
			};

			// The pass is the same for every batch, so an unknown pass returns false before any
			// batch is drawn. A mesh with no batches returns true whatever the pass.
			foreach (var batch in mr.Mesh.Batches)
			{
				// The more specific pass types are tested first; the forward depth pass is tested
				// before the default pass.
				if (pass is Lorsara.CalreTec.DiffuseShininessPass) DrawDiffuseShininess(batch, m);
				else if (pass is Lorsara.CalreTec.NormalDepthPass) DrawNormalDepth(batch, m);
				else if (pass is Lorsara.CalreTec.DepthPass) DrawDepth(batch, m);
				else if (pass is Lorsara.CalreTec.EmissivePass) DrawEmissive(batch, m);
				else if (pass is DepthPass) DrawForward(batch, m, false);
				else if (pass is DefaultPass) DrawForward(batch, m, true);
				else return false;
			}
			return true;
		}

		class Matrices
		{
			public Float4x4 World, ModelViewProjection, ModelView, View;
			public Float4x4[] Skin, SkinInverse;
			public float ZNear, DepthRange;
			public Float3 CameraPosition;
		}

		/// <summary>Binds position, then the bone index of a skinned mesh, from index; returns the
		/// next index.</summary>
		static int Positions(GLDrawCall draw, int index, Batch batch, Matrices m)
		{
			// Callers start index after their constant slots: two constants give position at 2,
			// and a skinned mesh's bone index at 3.
			draw.Attrib(index++, batch.Positions.DataType, batch.Positions.VertexBuffer, batch.Positions.StrideInBytes, 0);
			if (m.Skin != null)
				draw.Attrib(index++, batch.Attrib0Buffer.DataType, batch.Attrib0Buffer.VertexBuffer, batch.Attrib0Buffer.StrideInBytes, 0);
			return index;
		}

		static void Attrib(GLDrawCall draw, int index, BatchVertexBuffer stream)
		{
			draw.Attrib(index, stream.DataType, stream.VertexBuffer, stream.StrideInBytes, 0);
		}

		static void Finish(GLDrawCall draw, Batch batch)
		{
			draw.Draw(batch.VertexCount, batch.Indices.DataType, batch.Indices.IndexBuffer);
		}

		void DrawDiffuseShininess(Batch batch, Matrices m)
		{
			// Static layout, for example: constants 0 and 1, position 2, texcoord 3, then diffuse
			// 4, specular 5, shininess 6 and the matrix at 7.
			var draw = Program(m.Skin != null ? 27 : 32);
			draw.Const(0, false);
			draw.Const(1, false);
			draw.Use();
			// Attributes are bound only after Use.
			int i = Positions(draw, 2, batch, m);
			Attrib(draw, i++, batch.TexCoord0s);
			// Skinned and static programs take their uniforms in different orders, so the two
			// branches are not interchangeable.
			if (m.Skin != null)
			{
				draw.Uniform(i++, m.Skin);
				draw.Uniform(i++, m.ModelViewProjection);
			}
			draw.Uniform(i++, DiffuseColor);
			draw.Uniform(i++, SpecularColor);
			draw.Uniform(i++, Shininess);
			if (m.Skin == null)
				draw.Uniform(i, m.ModelViewProjection);
			Finish(draw, batch);
		}

		void DrawNormalDepth(Batch batch, Matrices m)
		{
			var draw = Program(m.Skin != null ? 28 : 33);
			draw.Const(0, false);
			draw.Const(1, false);
			draw.Use();
			int i = Positions(draw, 2, batch, m);
			Attrib(draw, i++, batch.TexCoord0s);
			Attrib(draw, i++, batch.Tangents);
			Attrib(draw, i++, batch.Normals);
			var v = m.View;
			// The upper-left 3×3 of the view matrix, its rotation part without translation.
			var viewRotation = new Float3x3(new Float3(v.M11, v.M12, v.M13), new Float3(v.M21, v.M22, v.M23), new Float3(v.M31, v.M32, v.M33));
			if (m.Skin != null)
			{
				draw.Uniform(i++, m.Skin);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, m.SkinInverse);
				draw.Uniform(i++, viewRotation);
				draw.Uniform(i++, m.ModelView);
				draw.Uniform(i++, m.ZNear);
				draw.Uniform(i++, m.DepthRange);
			}
			else
			{
				draw.Uniform(i++, viewRotation);
				draw.Uniform(i++, m.ZNear);
				draw.Uniform(i++, m.DepthRange);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, m.ModelView);
				draw.Uniform(i++, m.World);
			}
			Finish(draw, batch);
		}

		void DrawDepth(Batch batch, Matrices m)
		{
			var draw = Program(m.Skin != null ? 29 : 34);
			draw.Const(0, false);
			draw.Use();
			// Only one constant precedes the attributes here, so position binds at 1.
			int i = Positions(draw, 1, batch, m);
			Attrib(draw, i++, batch.TexCoord0s);
			if (m.Skin != null)
			{
				draw.Uniform(i++, m.Skin);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, m.ModelView);
				draw.Uniform(i++, m.ZNear);
				draw.Uniform(i++, m.DepthRange);
			}
			else
			{
				draw.Uniform(i++, m.ZNear);
				draw.Uniform(i++, m.DepthRange);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, m.ModelView);
			}
			Finish(draw, batch);
		}

		void DrawEmissive(Batch batch, Matrices m)
		{
			var draw = Program(m.Skin != null ? 30 : 35);
			draw.Const(0, false);
			draw.Use();
			int i = Positions(draw, 1, batch, m);
			Attrib(draw, i++, batch.TexCoord0s);
			if (m.Skin != null)
			{
				draw.Uniform(i++, m.Skin);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, EmissiveColor);
			}
			else
			{
				draw.Uniform(i++, EmissiveColor);
				draw.Uniform(i++, m.ModelViewProjection);
			}
			Finish(draw, batch);
		}

		void DrawForward(Batch batch, Matrices m, bool writeColor)
		{
			var draw = Program(m.Skin != null ? 31 : 36);
			// False leaves the depth written but the colour buffer untouched.
			draw.WriteRed = draw.WriteGreen = draw.WriteBlue = draw.WriteAlpha = writeColor;
			draw.Const(0, false);
			draw.Const(1, false);
			draw.Const(2, false);
			draw.Use();
			int i = Positions(draw, 3, batch, m);
			Attrib(draw, i++, batch.TexCoord0s);
			Attrib(draw, i++, batch.Tangents);
			Attrib(draw, i++, batch.Normals);
			// Recomputed on each draw from the fixed shininess rather than stored.
			float power = Shininess * Shininess * 120f;
			if (m.Skin != null)
			{
				draw.Uniform(i++, m.Skin);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, DiffuseColor);
				draw.Uniform(i++, m.SkinInverse);
				draw.Uniform(i++, SpecularColor);
				draw.Uniform(i++, m.CameraPosition);
				draw.Uniform(i++, power);
			}
			else
			{
				draw.Uniform(i++, DiffuseColor);
				draw.Uniform(i++, SpecularColor);
				draw.Uniform(i++, m.World);
				draw.Uniform(i++, m.CameraPosition);
				draw.Uniform(i++, power);
				draw.Uniform(i++, m.ModelViewProjection);
				draw.Uniform(i++, m.World);
			}
			Finish(draw, batch);
		}
	}
}
