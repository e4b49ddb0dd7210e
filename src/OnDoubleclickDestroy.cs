/*
 * Lets the owning client destroy this networked object for everyone by clicking it twice within
 * 0.2 seconds.
 */
using UnityEngine;

public class OnDoubleclickDestroy : Photon.MonoBehaviour {

	float CLICK_TIME_LAST = 0;
	const float DOUBLECLICK_TIME_MAX = .2f;

	private void OnClick() {
		if (!photonView.isMine) return;

		if (UnityEngine.Time.time - CLICK_TIME_LAST < DOUBLECLICK_TIME_MAX) {
			PhotonNetwork.Destroy(this.gameObject);
			return;
		}

		// A slower click only restarts the timing.
		CLICK_TIME_LAST = UnityEngine.Time.time;
	}
}
