namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// The film grain of a <see cref="PostProcessingProfile"/>
    /// </summary>
    public class GrainModel
    {
        public bool enabled;
    }
}
