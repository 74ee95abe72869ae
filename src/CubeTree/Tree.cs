/*
 * Builds a procedural tree as lists of cube transforms and leaf points, then draws it by moving
 * the assigned cube and particle entities to each stored item in turn. Most designer setters store
 * a value and call Refresh, which clears the children and lists, regenerates the tree, and
 * re-attaches the entities. Trunk stacks cube transforms along Z and hands its top point to
 * GenTree. GenTree recurses, splitting every branch in two until depth reaches zero, where a leaf
 * point is saved in polar form and converted back in OnDraw. Because rand is a pure function of
 * the seed, one seed always yields the same tree.
 */
using Uno;
using Uno.Scenes;
using Uno.Content;
using Uno.Designer;
using Uno.Collections;
using Uno.Content.Models;



namespace CubeTree
{
    public class Tree : Entity
    {
	    [Range (0,1)]
	    float _AnimationTime;
	    [Range (0,1)]
	    public float AnimationTime
	    {
		    set { _AnimationTime = value;}
	    }
		/// <summary>
		/// Every rand call passes this seed, so all draws within one generation return the same
		/// number.
		/// </summary>
		int _Seed = 1;
	    [Range (0,100)]
	    public int Seed
	    {
		    set
		    {
			    _Seed = value;
			    Refresh();
		    }
	    }

        //DEFAULTS AND CUSTOM SETTINGS

	    //Rendering settings
        int _lRes = 4;
		static Material mat = new DefaultMaterial();
	    Entity _tCube = null;
	   
		//TRUNK
	    float _tLength = 50;
		[Group("Trunk"),DesignerName("Length"),Range(1,250)]
	    public float TLength {
		    set {
			    _tLength = value;
			    Refresh();
		    }
	    }
	    int _tDens = 5;
		[Group("Trunk"),DesignerName("Density"),Range(2,25)]
		public float TDens
		{
			set
			{
				// Fractional designer values are truncated; for example, 5.9 becomes 5 slices.
				_tDens = (int)value;
				Refresh();
			}
		}
		float _tTScale = 1;
		[Group("Trunk"),DesignerName("Top Scale"),Range(0.1f,20)]
		public float TTScale
		{
			set
			{
				_tTScale = value;
				Refresh();
			}
		}
		float _tBScale = 1;
	    [Group("Trunk"), DesignerName("Bottom Scale"), Range(0.1f, 20)]
	    public float TBScale
	    {
		    set
		    {
			    _tBScale = value;
			    Refresh();
		    }
	    }
	    [Group("Trunk"),DesignerName("Cube")]
	    public Entity TCube
	    {
		    set
		    {
			    _tCube = value;
			    Refresh();
		    }
	    }

	    //BRANCHES
	    bool _tTrunk = true;
	    [DesignerName("Enabled"),Group("Branch")]
	    public bool TTrunk
	    {
		    set
		    { 
			    _tTrunk = value;
			    Refresh();
		    }
	    }
	    int _bDepth = 9;
	    [Range(1,10),DesignerName("Depth"),Group("Branch")]
	    public float BDepth
	    {
		    set
		    {
			    _bDepth = (int)value;
			    Refresh();
		    }
	    }
	    int _bDens = 2;
	    [Range(1,10),DesignerName("Density"),Group("Branch")]
	    public int BDensity
	    {
		    set
		    {
			    _bDens = value;
			    Refresh();
		    }
	    }
	    float _bRecAngle = 20;
	    [Range (1,90),DesignerName("Angle"),Group("Branch")]
	    public float BRecAngle
	    {
		    set
		    {
			    _bRecAngle = value;
			    Refresh();
		    }
	    }
	    float _bDist = 10;
	    [Range(1,30),DesignerName("Distance"),Group("Branch")]
	    public float BDist
	    {
		    set
		    {
			    _bDist = value;
			    Refresh();
		    }
	    }

	    //LEAF
	    [DesignerName("Particles"), Group("Leaf")]
	    public Entity LLeafp
	    {
		    set
		    {
			    _lParticle = value;
			    Refresh();
		    }
	    }
	    Entity _lParticle = null;
		[DesignerName("Angle"), Range(0, 360), Group("Leaf")]
	    float __lAng;
		[DesignerName("Angle"), Range(0, 360), Group("Leaf")]
	    public float _lAng
	    {
		    set { __lAng = value; }
	    }
	    [Range(0, 500), Group("Leaf"), DesignerName("Origo offset")]
	    float __lOrigOff;
	    [Range(0, 500), Group("Leaf"), DesignerName("Origo offset")]
	    public float _lOrigOff
	    {
		    set { __lOrigOff = value; }
	    }
	    [DesignerName("Endpos"), Group("Leaf")]
	    Float3 __lEndPos;
	    [DesignerName("Endpos"), Group("Leaf")]
	    public Float3 _lEndPos
	    {
		    set { __lEndPos = value; }
	    }

        // TREE METHODS AND GEN

	    void Refresh()
	    {
		    // Without clearing, each regeneration would append to the previous geometry and draw
		    // it twice.
		    Children.Clear();
		    Leaves.Clear();
		    Cubes.Clear();
		    // The geometry lists are filled before the entities are added as children.
		    Trunk(new Float3(0), _tLength, _tDens);

			// An entity is attached as a child only when it has been assigned.
			if(_tCube != null)
				Children.Add(_tCube);
		    if (_lParticle == null) return;
		    Children.Add(_lParticle);
	    }

	    /// <summary>
	    /// Takes the fractional part of sin(x) * 10000, giving a value in [0, 1). For example,
	    /// sin(1) * 10000 ≈ 8414.71, which yields about 0.71.
	    /// </summary>
	    float rand(int x)
	    {
		    float a = Math.Sin(x++) * 10000;
		    return a - Math.Floor(a);
	    }

	    Mesh CubeGen = new Mesh(Uno.Content.Models.MeshGenerator.CreateCube(new Float3(0.0f), 1));

	    Mesh SphereGen = new Mesh(Uno.Content.Models.MeshGenerator.CreateSphere(new Float3(0.0f), 1, 4,4));
        
        List<Float3> Leaves = new List<Float3>(); //List of points for spawning leaves 
        List<Transform> Cubes = new List<Transform>(); //List of points for spawning cube-entities

        //Spawning trunk with stem function
        void Trunk(Float3 start, float length, int dens)
        {
            // The result is the recursion depth for GenTree. With seed 1 and depth 9, rand gives
            // about 0.71, so a = |4 + 7 - 9| = 2.
            int a = Math.Abs(4 + (int)(rand(_Seed) * 10)- _bDepth);
            if (_tTrunk)
            {
                // Trunk cubes are emitted only when a exceeds 2. With the example above (a = 2),
                // only branches are produced.
                if (a > 2)
                for (int i = 0; i <= dens; i++)
                {
                    // i runs from 0 to dens inclusive, so dens 5 gives dens + 1 cubes at steps 0,
                    // 0.2, …, 1.
                    var step = (float)i / (float)dens;
                    // Only the Z of this point is used below, so the cubes stack along Z at X = Y
                    // = 0.
                    var currentPoint = Math.Lerp(start, start + length, step);

	                var b = new Transform();
	                b.Position = new Float3(0, 0, currentPoint.Z);
	                // Scaling blends from the bottom scale at step 0 to the top scale at step 1.
	                b.Scaling = new Float3(Math.Lerp(_tBScale, _tTScale, step));

	                CreateCube(b);
                }
            }
                //Starting growth branches
                GenTree(new Float3(new Float2(start.X, start.Y), start.Z + length), -90, a);
        }

        //Recusive branch depth function
        void GenTree(Float3 start, float angle, int depth)
        {
            //Branching angle depends on the seed

            float branchAngle = 15f+ rand(_Seed) * (_bRecAngle - 15f);
				
            // Depth 0 ends the recursion. Each nonzero level emits one branch and two children, so
            // depth d gives 2^d − 1 branches and 2^d leaves.
            if (depth != 0)
            {
                //GET END BRANCH START POINT
                float radAng = Math.DegreesToRadians(angle);

                //Multiplying by depth to keep distanec between layers
                float x = start.X - Math.Cos(radAng) * depth * _bDist;
                // All branches lie in the XZ plane.
                float y = 0;
                // At angle −90, sin is −1, so the branch grows by depth × distance along Z; for
                // example, depth 2 and distance 10 add 20.
                float z = start.Z - Math.Sin(radAng) * depth * _bDist;

                //Next iteration start point
                var nextPoint = new Float3(x, y, z);
                
                // Depth is passed as the scale, so cubes shrink level by level toward the tips.
                Branch(start, nextPoint, angle, depth);

                //LEFT Branch
                GenTree(nextPoint, angle - branchAngle, depth - 1);

                //RIGHT Branch
                GenTree(nextPoint, angle + branchAngle, depth - 1);
             }
            
            //When last branch is made add leaf.
            if (depth == 0)
                Leaves.Add(new Float3(toPolar(new Float2(start.X, start.Y)), start.Z));
        }

        //Spawning branches
        void Branch(Float3 start, Float3 end, float angle, float scale)
        {
            //Spawn of lines
            for (int i = 1; i <= _bDens; i++)
            {
                // Starting at i = 1 skips the start point, which the parent branch already
                // covered. With a density of 2, cubes sit at t = 0.5 and t = 1.
                var currentPoint = Math.Lerp(start, end, (float)i / (float)_bDens);
                
	            var g = new Transform();
	            g.Position = currentPoint;
	            // The scale equals the branch depth; OnDraw divides it by 5.
	            g.Scaling = new Float3(scale);
	            CreateCube(g);
            }
        }

        /// <summary>
        /// Only records the transform; no entity is created here.
        /// </summary>
        void CreateCube(Transform t)
        {
            Cubes.Add(t);
        }
        
        /// <summary>
        /// Converts to polar form (radius, angle). fromPolar converts back at draw time.
        /// </summary>
        Float2 toPolar(Float2 c)
        {
            // The radius is the distance from the origin in the XY plane.
            float x = Math.Sqrt(c.X * c.X + c.Y * c.Y);
            // Atan2 returns the angle in radians and handles all four quadrants.
            float y = Math.Atan2(c.Y, c.X);
            return new Float2(x, y);
        }

        Float2 fromPolar(Float2 rt)
        {
            // Reverses toPolar; for example, (1, π/2) maps to about (0, 1).
            float x = rt.X * Math.Cos(rt.Y);
            float y = rt.X * Math.Sin(rt.Y);
            return new Float2(x, y);
        }

        protected override void OnDraw()
        {
	        // A single entity is moved and drawn once per stored transform; one that is not set
	        // draws nothing.
	        foreach (var i in Cubes)
	        {
		        // One entity is reused for every transform, so its Transform is overwritten on
		        // each pass before it is drawn.
		        var ent = _tCube;
		        if (ent == null) break;
		        ent.Transform.Position = i.Position;
		        // A branch at depth 5 is drawn at scale 1.
		        ent.Transform.Scaling = i.Scaling/5;
		        ent.Draw();
	        }
            
	        foreach (var i in Leaves)
	        {
		        var ent = _lParticle;
		        if (ent == null) break;
		        // Rebuilds the Cartesian XY from the stored polar pair and keeps Z unchanged.
		        Float3 pos = new Float3(fromPolar(new Float2(i.X, i.Y)), i.Z);
		        ent.Transform.Position = pos;
		        ent.Draw();
	        }
        }

	    /// <summary>
	    /// Fills the lists from the default settings; entities are attached as children only once a
	    /// setter calls Refresh.
	    /// </summary>
	    public Tree()
	    {
		    Trunk(new Float3(0.0f), _tLength, _tDens);
	    }
		
	}
}
