/*
 * Shows a rate-us popup for the configured Apple id and Android URL, with listeners that only log
 * the player's choice.
 */
using UnityEngine;

public class MNSReview : MNFeaturePreview {
	
	public string appleId;
	public string androidAppUrl;



	void Start () {
		// realtimeSinceStartup counts from app launch, so the popup appears only if this Start
		// runs within 3 seconds of launch, not when the scene loads later.
		if(Time.realtimeSinceStartup < 3f) {
			MNRateUsPopup ratePopup =  new MNRateUsPopup("Cool game?", "Take a moment to rate us, I'll add more new levels.", "Rate", "No, Thanks", "Later");

			ratePopup.SetAppleId(appleId);
			ratePopup.SetAndroidAppUrl(androidAppUrl);

			ratePopup.AddDeclineListener( delegate() {
				Debug.Log("rate us declined");
			});

			ratePopup.AddRemindListener( delegate() {
				Debug.Log("remind me later");
			});

			ratePopup.AddRateUsListener( delegate() {
				Debug.Log("rate us!!!");
			});

			ratePopup.AddDismissListener( delegate() {
				Debug.Log("rate us dialog dismissed :(");
			});

			ratePopup.Show();
		}

	}
	

}
