/*
 * Keeps scene objects linked to each other on every frame, and fills the scene's static model
 * fields from the bundle registry. OnUpdate copies node outputs and one transform's position into
 * effect, tree, material and transform properties, and only then calls the base scene update. That
 * order means the base update already sees this frame's copied values. _TypeInit is static and
 * runs on its own. It pairs each model field with an asset path and a registry entry, registers
 * the pair through PreloadedResources.Add, and stores whatever Add returns. OnUpdate never reads
 * the model fields that _TypeInit fills.
 */
using Uno;
using Uno.Content;
using Uno.Platform;
using Uno.Collections;
using Uno.Graphics;
using Uno.Content.Models;
using Uno.Scenes;
using Lorsara.CalreTec;
using Everythingspawner;
using CubeTree;
using Uno.Compiler.ExportTargetInterop;

public partial class Scene1 : Uno.Scenes.Scene
{
    /// <summary>
    /// Runs once per scene update. Every line before the base call is a one-way copy from a source
    /// (node output, flicker result or transform position) to a target. So each target holds a
    /// value derived from this frame's source, and it is overwritten again on the next frame. None
    /// of the targets are read back here, so the copies do not depend on each other except through
    /// shared sources.
    /// </summary>
    protected override void OnUpdate()
    {
        // The node output is copied each frame, so the depth-of-field focus range always
        // follows FloatNode1. Any value set on it elsewhere is overwritten on the next update.
        CalreTec_Copy.DOFFocusRange = FloatNode1.Output;
        // All five trees take their end position from Transform522. Moving that one transform
        // moves every tree's end point on the next update. Setting _lEndPos on any single tree
        // elsewhere lasts only until this method runs again.
        Tree1._lEndPos = Transform522.Position;
        Tree_Copy._lEndPos = Transform522.Position;
        Tree_Copy_2._lEndPos = Transform522.Position;
        Tree_Copy_3._lEndPos = Transform522.Position;
        // The five tree objects are listed by hand. A tree that is not assigned here keeps
        // whatever end position it last had and does not follow Transform522.
        Tree_Copy_4._lEndPos = Transform522.Position;
        // The flicker result becomes the glass emissive colour. Because it is
        // reassigned every frame, a colour set on VikingskipetGlass by any other means does not
        // last past one update.
        VikingskipetGlass.EmissiveColor = FlickerNode1.Result;
        // Only Position is copied from the camera transform. Rotation and scale of Transform5 and
        // Transform52 are left alone, so these two transforms track where the camera is but not
        // where it points. Both read Camera1Transform at the same moment, so they end the frame at
        // the same position.
        Transform5.Position = Camera1Transform.Position;
        Transform52.Position = Camera1Transform.Position;
        // Called last, after every copy. Anything the base update does with these objects
        // therefore works with positions and colours that are already current for this frame
        // rather than one frame old.
        base.OnUpdate();
    }
    /// <summary>
    /// Fills the static model fields _uxModel0 to _uxModel53, 54 fields in all. Each field is
    /// assigned on its own line by calling PreloadedResources.Add with an asset path and the
    /// registry entry for that path. The registry result is cast to Model before it is passed in.
    /// An entry that is not a Model makes the cast fail at that line, and the fields after it stay
    /// unassigned.
    /// </summary>
    public static void _TypeInit()
    {
        // The terrain model is the only one using this path and registry entry. On each line the
        // path string and the registry index travel together, so changing one without the other
        // would register an asset under a path that does not describe it.
        _uxModel0 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/terrain.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(15));
        // Fields 1 through 38 all use the same robot path and the same registry entry. Each field
        // still gets its own call to Add, and whatever that call returns is stored separately. The
        // robot accounts for 38 of the 54 fields.
        _uxModel1 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel2 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel3 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel4 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel5 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel6 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel7 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel8 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel9 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel10 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel11 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel12 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel13 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel14 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel15 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel16 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel17 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel18 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel19 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel20 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel21 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel22 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel23 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel24 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel25 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel26 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel27 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel28 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel29 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel30 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel31 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel32 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel33 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel34 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel35 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel36 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel37 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        _uxModel38 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/robot.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(14));
        // Fields 39 through 51, thirteen in all, use the ship model path with its own registry
        // entry. They follow the same one-call-per-field pattern as the robot lines above.
        _uxModel39 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel40 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel41 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel42 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel43 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel44 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel45 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel46 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel47 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel48 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel49 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel50 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        _uxModel51 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/vikingskipet.FBX", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(13));
        // The last two fields, 52 and 53, both register the skybox path with its own registry
        // entry. This is the only model here loaded from a DAE file rather than an FBX file.
        _uxModel52 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/skybox.DAE", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(12));
        // This is the last assignment, so every model field has been assigned once the method
        // returns. Code that reads the fields before _TypeInit runs finds them still unset.
        _uxModel53 = global::Uno.Scenes.Designer.PreloadedResources.Add<global::Uno.Content.Models.Model>("Assets/skybox.DAE", (global::Uno.Content.Models.Model)global::Uno.Runtime.Implementation.Internal.BundleRegistry.Get(12));
    }
}
