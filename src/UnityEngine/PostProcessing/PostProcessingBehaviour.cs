using UnityEngine;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// The camera's component that holds the <see cref="PostProcessingProfile"/> it draws with
    /// </summary>
    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }
}
