using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Remove our banner ads if they are active
		StartApp.StartAppWrapper.removeBanner
		(
			StartApp.StartAppWrapper.BannerPosition.TOP
		);

		// Both positions are removed, so no banner stays at either edge.
		StartApp.StartAppWrapper.removeBanner
		(
			StartApp.StartAppWrapper.BannerPosition.BOTTOM
		);
	}
}
