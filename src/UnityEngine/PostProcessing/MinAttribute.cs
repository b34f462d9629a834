using UnityEngine;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// An attribute used to specify a minimum value for a given parameter
    /// </summary>
    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>
        /// The minimum value allowed by the parameter
        /// </summary>
        public readonly float min;

        /// <summary>
        /// Creates a new <see cref="MinAttribute"/> instance
        /// </summary>
        /// <param name="min">The minimum value allowed by the parameter</param>
        public MinAttribute(float min)
        {
            this.min = min;
        }
    }
}
