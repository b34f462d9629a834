/*
 * Holds a profile's FXAA preset inside two nested structs, so setting it must go through
 * settings.fxaaSettings.preset on the model itself, since editing a copied Settings leaves the
 * model unchanged.
 */
namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// The antialiasing settings of a <see cref="PostProcessingProfile"/>
    /// </summary>
    public class AntialiasingModel
    {
        public enum FxaaPreset
        {
            Default,
            Quality,
            ExtremeQuality
        }

        public struct FxaaSettings
        {
            public FxaaPreset preset;
        }

        public struct Settings
        {
            public FxaaSettings fxaaSettings;
        }

        public Settings settings;
    }
}
