/*
 * Drives the main menu. On start it initializes the ad SDKs through the AdScriptManager found by
 * tag. It wires the match-time and hardness dropdowns to save their indices in PlayerPrefs, then
 * restores those indices. Each frame, Update turns the saved indices into the MatchTime and
 * GameHardness values in PlayerPrefs. The public methods serve buttons that load a scene, open a
 * link or switch to the graphics panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class GameStart : MonoBehaviour {

	public TMP_Dropdown MatchTime;
	public TMP_Dropdown GameHardness;
	public GameObject GraphicPanel;
	public GameObject MenuPanel;

	// Use this for initialization
	void Start () {

		GameObject adScriptManager = GameObject.FindGameObjectWithTag ("AdScriptManager");
		adScriptManager.GetComponent<AdScriptManager> ().AppLovinInitializeSdk (); //we recommend initializing AppLovin sdk first so that we can track if user saw the similar ads even if shown using a different mediation system.

		// Chartboost is initialized and shown only when ShowAdsApplovin returns false.
		if (!adScriptManager.GetComponent<AdScriptManager> ().ShowAdsApplovin ()) {
			adScriptManager.GetComponent<AdScriptManager> ().ChartboostInitializeSdk ();
			adScriptManager.GetComponent<AdScriptManager> ().ShowChartboostAds ();
		}

		GameHardness.onValueChanged.AddListener(delegate {
			GameHardnessDropdownValueChanged(GameHardness );
		});

		MatchTime.onValueChanged.AddListener(delegate {
			MatchTimeDropdownValueChanged(MatchTime);
		});
		// The listeners are attached first, so restoring a stored index that differs from the
		// current one fires them and rewrites the same index.
		GameHardness.value = PlayerPrefs.GetInt("GameHardnessIndex", 0);
		MatchTime.value = PlayerPrefs.GetInt ("MatchTimeIndex", 0);
		Debug.Log (MatchTime.value);
		Debug.Log (GameHardness.value);
	}

	void GameHardnessDropdownValueChanged(TMP_Dropdown change)
	{
		PlayerPrefs.SetInt("GameHardnessIndex", change.value);
		Debug.Log (change.value);
	}

	void MatchTimeDropdownValueChanged(TMP_Dropdown change)
	{
		PlayerPrefs.SetInt("MatchTimeIndex", change.value);
		Debug.Log (change.value);
	}

	public void GameStartButton(string levelName){
		// Time scale carries over into the loaded scene, so it is reset here in case a pause left
		// it at 0.
		Time.timeScale = 1f;
		SceneManager.LoadScene (levelName);


	}
	// Update is called once per frame
	void Update () {

		// GetInt without a default returns 0 for a missing key, so a fresh install gets 90. For
		// example, index 3 stores 300, and an index above 5 leaves the previous MatchTime.
		if (PlayerPrefs.GetInt("MatchTimeIndex") == 0) {

			PlayerPrefs.SetFloat ("MatchTime", 90);
		}

		else if(PlayerPrefs.GetInt("MatchTimeIndex") == 1) {

			PlayerPrefs.SetFloat ("MatchTime", 180);
		} else if (PlayerPrefs.GetInt ("MatchTimeIndex") == 2) {

			PlayerPrefs.SetFloat ("MatchTime", 240);
		} else if (PlayerPrefs.GetInt ("MatchTimeIndex") == 3) {

			PlayerPrefs.SetFloat ("MatchTime", 300);
		} else if (PlayerPrefs.GetInt ("MatchTimeIndex") == 4) {

			PlayerPrefs.SetFloat ("MatchTime", 400);
		} else if (PlayerPrefs.GetInt ("MatchTimeIndex") == 5) {

			PlayerPrefs.SetFloat ("MatchTime", 600);
		}


		// Index 0 maps to 1, index 1 to 1.2 and index 2 to 1.5; any other index keeps the earlier
		// GameHardness.
		if (PlayerPrefs.GetInt ("GameHardnessIndex") == 0) {

			PlayerPrefs.SetFloat ("GameHardness", 1f);
		}
		else if(PlayerPrefs.GetInt("GameHardnessIndex") == 1){

			PlayerPrefs.SetFloat ("GameHardness", 1.2f);
		}
		else if(PlayerPrefs.GetInt("GameHardnessIndex") == 2){
		
			PlayerPrefs.SetFloat ("GameHardness", 1.5f);
		}

	}

	public void PolicyLink(string link){

		Application.OpenURL (link);

	}

	public void OpenGraphicPanel(){

		GraphicPanel.SetActive (true);
		MenuPanel.SetActive (false);

	}
}
