/*
 * Fades the logo in with the first tween, then starts the looping tween, shows the label and polls
 * every 0.1 seconds until the main scene can be loaded. Once it can, the scene loads after a short
 * delay.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour, IDisableObfuscation {
	public UITexture logo;
	public UITweener initTweener;
	public UITweener loopTweener;
	public UILabel infoLabel;

	public string mainLevel = "Main";
	public float loadMainLevelDelay = 0.25f;

	private void Awake () {
		logo.alpha = 0f;
		initTweener.enabled = false;
		loopTweener.enabled = false;
		NGUITools.SetActive(infoLabel.gameObject, false);
		initTweener.AddOnFinished(OnInitTweenerFinished);
	}

	private void Start () {
		initTweener.enabled = true;
	}

	private void OnInitTweenerFinished () {
		loopTweener.enabled = true;
		NGUITools.SetActive(infoLabel.gameObject, true);
		InvokeRepeating("CheckForLoaded", 0f, 0.1f);
	}

	private void CheckForLoaded () {
		UpdateProgress();
		if (Application.CanStreamedLevelBeLoaded(mainLevel)) {
			Invoke("LoadMainLevel", loadMainLevelDelay);
			// Cancelling here means the scene load is scheduled only once.
			CancelInvoke("CheckForLoaded");
		}
	}

	private void UpdateProgress () {
		var progress = Application.GetStreamProgressForLevel(mainLevel);
		// A progress of 0.052 shows as "Loading... 05.2%".
		infoLabel.text = string.Format("Loading... {0:00.0}%", progress * 100f);
	}

	private void LoadMainLevel () {
		UnityEngine.SceneManagement.SceneManager.LoadScene(mainLevel);
	}
}
