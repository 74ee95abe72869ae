namespace Lorsara.CalreTec
{
    /// <summary>Fills the diffuse colour and packed shininess of the G-buffer.</summary>
    public class DiffuseShininessPass : Uno.Scenes.Pass
    {
    }

    /// <summary>Fills the packed view-space normal and linear depth of the G-buffer.</summary>
    public class NormalDepthPass : Uno.Scenes.Pass
    {
    }

    /// <summary>Writes packed linear depth only, as a shadow map does.</summary>
    public class DepthPass : Uno.Scenes.Pass
    {
    }

    /// <summary>Writes emissive colour for the glow.</summary>
    public class EmissivePass : Uno.Scenes.Pass
    {
    }
}
