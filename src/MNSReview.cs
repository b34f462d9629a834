using UnityEngine;

public class MNSReview : MNFeaturePreview {
	
	public string appleId;
	public string androidAppUrl;



	void Start () {
		int res = 0;
		
		if(Time.realtimeSinceStartup < 3f) {
			res = 0;
		} else {
			res = 1;
		}

		if(res == 0) {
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
