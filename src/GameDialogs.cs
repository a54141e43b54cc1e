using UnityEngine;

/// <summary>
/// On the main camera: each method shows its dialog.
/// </summary>
public class GameDialogs : MonoBehaviour {

	public GameObject success;
	public GameObject failed;
	public GameObject gameOver;

	public void Dia_Success () {
		success.SetActive (true);
	}

	public void Dia_Failed () {
		failed.SetActive (true);
	}

	public void Dia_GameOver () {
		gameOver.SetActive (true);
	}
}
