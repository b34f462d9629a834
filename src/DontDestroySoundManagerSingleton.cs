/*
 * Keeps the first instance as the shared Instance across scene loads; any later duplicate destroys
 * its own object.
 */
using UnityEngine;

public class DontDestroySoundManagerSingleton : MonoBehaviour {

	public static DontDestroySoundManagerSingleton Instance;



	private void Awake(){

		if (Instance == null) {

			Instance = this;

		} else {

			DestroyObject (gameObject);

		}

		DontDestroyOnLoad (gameObject);

	}


}
