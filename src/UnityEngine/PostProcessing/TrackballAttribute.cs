using UnityEngine;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// An attribute used to specify the color grading method the trackball should be bound to
    /// </summary>
    public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// The name of the trackball-supporting method
        /// </summary>
        public readonly string method;

        /// <summary>
        /// Creates a new <see cref="TrackballAttribute"/> instance
        /// </summary>
        /// <param name="method">The name of the trackball-supporting method</param>
        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }
}
