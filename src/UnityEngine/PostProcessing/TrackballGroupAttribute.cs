using UnityEngine;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// An attribute used to indicate that the field contains trackball values
    /// </summary>
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        /// <summary>
        /// Creates a new <see cref="TrackballGroupAttribute"/> instance
        /// </summary>
        public TrackballGroupAttribute()
        {
        }
    }
}
