using UnityEngine;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// The effects a camera draws, each in its model
    /// </summary>
    public class PostProcessingProfile : ScriptableObject
    {
        public AntialiasingModel antialiasing = new AntialiasingModel();
        public VignetteModel vignette = new VignetteModel();
        public GrainModel grain = new GrainModel();
    }
}
