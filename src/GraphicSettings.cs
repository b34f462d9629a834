/*
 * Lets the player choose anti-aliasing quality, vignette and grain from three dropdowns. Each
 * index is saved in PlayerPrefs and applied to the profile of MainPostProcess. Start restores the
 * saved indices and then applies all three, and CloseGraphicPanel returns to the menu panel.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using TMPro;

public class GraphicSettings : MonoBehaviour {

    public GameObject MenuPanel;
    public GameObject GraphicPanel;

    public TMP_Dropdown AntiAliasingDropdown;
    public TMP_Dropdown VignetteDropDown ;
    public TMP_Dropdown GrainDropDown;

    public PostProcessingProfile  PostProcessEffects;
    public PostProcessingBehaviour MainPostProcess;

    // Use this for initialization
    void Start () {
		
        GrainDropDown.onValueChanged.AddListener(delegate {
            GrainDropDownValueChanged(GrainDropDown);
        });
        VignetteDropDown.onValueChanged.AddListener(delegate {
            VignetteDropDownValueChanged(VignetteDropDown);
        });

        AntiAliasingDropdown.onValueChanged.AddListener(delegate {
            AntiAliasingDropdownValueChanged(AntiAliasingDropdown);
        });

        // The listeners already exist, so these assignments fire them only when the stored index
        // differs from the dropdown's current one.
        GrainDropDown.value = PlayerPrefs.GetInt("GrainIndex", 0);
        AntiAliasingDropdown.value = PlayerPrefs.GetInt("AntiIndex", 0);
        VignetteDropDown.value = PlayerPrefs.GetInt("VigiIndex", 0);
		

        // The handlers are called directly because an unchanged value fires no listener; a saved 0
        // on a dropdown already at 0 would otherwise leave the profile untouched.
        AntiAliasingDropdownValueChanged(AntiAliasingDropdown);
        VignetteDropDownValueChanged(VignetteDropDown);
        GrainDropDownValueChanged(GrainDropDown);
    }

    void AntiAliasingDropdownValueChanged(TMP_Dropdown change)
    {
        PlayerPrefs.SetInt("AntiIndex", change.value);

        // The settings are read into a local, edited, and assigned back at the end so that the
        // preset change reaches the profile.
        AntialiasingModel.Settings  antialiasing = MainPostProcess.profile.antialiasing.settings;

        // Index 0 selects Default, 1 selects Quality and 2 selects ExtremeQuality; any other index
        // keeps the current preset.
        if (PlayerPrefs.GetInt("AntiIndex") == 0)
        {
            antialiasing.fxaaSettings.preset = AntialiasingModel.FxaaPreset.Default;
        }
        else if (PlayerPrefs.GetInt("AntiIndex") == 1)
        {
            antialiasing.fxaaSettings.preset = AntialiasingModel.FxaaPreset.Quality;
        }
        else if (PlayerPrefs.GetInt("AntiIndex") == 2)
        {
            antialiasing.fxaaSettings.preset = AntialiasingModel.FxaaPreset.ExtremeQuality;
        }

        MainPostProcess.profile.antialiasing.settings = antialiasing;
            Debug.Log(change.value);
    }

    void VignetteDropDownValueChanged(TMP_Dropdown change)
    {
        PlayerPrefs.SetInt("VigiIndex", change.value);

        VignetteModel vignette = MainPostProcess.profile.vignette;

        // The model is changed in place: index 0 turns the vignette off and index 1 turns it on,
        // while other indices leave it as it is.
        if (PlayerPrefs.GetInt("VigiIndex") == 0)
        {
            vignette.enabled = false;
        }
        else if (PlayerPrefs.GetInt("VigiIndex") == 1)
        {
            vignette.enabled = true; 

        }
    }

    void GrainDropDownValueChanged(TMP_Dropdown change)
    {
        PlayerPrefs.SetInt("GrainIndex", change.value);

        GrainModel grain = MainPostProcess.profile.grain;

        // Uses the same mapping as the vignette: 0 disables grain and 1 enables it.
        if (PlayerPrefs.GetInt("GrainIndex") == 0)
        {
            grain.enabled = false;
        }
        else if (PlayerPrefs.GetInt("GrainIndex") == 1)
        {
            grain.enabled = true;
        }


			}

	public void CloseGraphicPanel(){

		GraphicPanel.SetActive (false);
		MenuPanel.SetActive (true);

	}
}
