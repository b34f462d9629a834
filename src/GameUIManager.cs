/*
 * Polls ControlFreak2 input each frame. Pause hides the controls, shows the pause panel and
 * freezes time, and Escape reverses that. R reloads the active scene and Backspace loads
 * Select_Team.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameUIManager : MonoBehaviour {


    public GameObject PausePanel;
    public GameObject ControlPanel;



    // Update is called once per frame
    void Update () {
		if (ControlFreak2.CF2Input.GetButtonDown ("Pause")) {

            ControlPanel.SetActive(false);
            PausePanel.SetActive (true);
			Time.timeScale = 0;
		}

		if (ControlFreak2.CF2Input.GetKeyDown (KeyCode.Escape)) {

            ControlPanel.SetActive(true);
            PausePanel.SetActive (false);
			Time.timeScale = 1;
		}
		if (ControlFreak2.CF2Input.GetKeyDown (KeyCode.R)) {

            // Time scale carries over into the loaded scene, so it is set back to 1 to keep that
            // scene from starting frozen.
            SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
			Time.timeScale = 1;
		}
		if (ControlFreak2.CF2Input.GetKeyDown (KeyCode.Backspace)) {

            SceneManager.LoadScene ("Select_Team");
			Time.timeScale = 1;
		}

    }
}
