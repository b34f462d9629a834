namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// The vignette of a <see cref="PostProcessingProfile"/>
    /// </summary>
    public class VignetteModel
    {
        public bool enabled;
    }
}
