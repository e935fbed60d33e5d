using UnityEngine;

public class GameManager : MonoBehaviour {

	public player thePlayer;
	private Vector3 playerStartPoint;

	// Use this for initialization
	void Start () {

		// Keep where the run begins
		playerStartPoint = thePlayer.transform.position;
	}

	// Puts the player back at the start of the map so the run begins again
	public void RestartGame () {
		thePlayer.transform.position = playerStartPoint;
	}
}
