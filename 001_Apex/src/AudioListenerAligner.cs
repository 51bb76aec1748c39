/*
 * Keeps a single AudioListener on an object that survives scene loads and follows whatever camera
 * is Camera.main. Create builds that object. Update copies the camera's position and rotation
 * every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioListenerAligner : MonoBehaviour
{
	private Camera myCamera;

	public static void Create()
	{
		GameObject gameObject = new GameObject("AudioListenerAligner");
		AudioListener audioListener = gameObject.AddComponent<AudioListener>();
		AudioListenerAligner audioListenerAligner = gameObject.AddComponent<AudioListenerAligner>();
		Object.DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
		Camera main = Camera.main;
		if (!(main != null))
		{
			return;
		}
		// This is checked only when the main camera changes, so a new camera's own listener is
		// removed once and this object's listener stays in use.
		if (main != myCamera)
		{
			myCamera = main;
			AudioListener component = main.GetComponent<AudioListener>();
			if (component != null)
			{
				Debug.LogWarning("we destroyed a preserved audio listener (" + component.name + ") because one was found in new level " + SceneManager.GetActiveScene().name);
				Object.Destroy(component);
			}
		}
		base.transform.position = main.transform.position;
		base.transform.rotation = main.transform.rotation;
	}
}
