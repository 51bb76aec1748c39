/*
 * Bootstraps the game from any scene: the first loader to wake copies its inspector settings into
 * ClientControl, keeps or removes the scene camera, additively loads the missing launcher and core
 * scenes, then removes itself; any later loader, or one woken while GameCore exists, only removes
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using net.velmevel.proto;

public class GameCoreLoader : MonoBehaviour
{
	public bool keepMainCamera;
	public bool skipLogin;
	public string customTag;
	public GameMode forceGameMode;

	private static bool s_hasLoader = false;

	private void Awake()
	{
		if (s_hasLoader)
		{
			// Destroy duplicated GameCoreLoader scripts.
			DestroySelf();
			return;
		}

		s_hasLoader = true;

		if (GameCore.Instance != null)
		{
			DestroySelf();
			return;
		}

		ClientControl.SkipLogin = skipLogin;
		ClientControl.ForceGameMode = forceGameMode;
		ClientControl.CustomTag = customTag;

		HandleMainCamera();

		LoadRequiredScenes();

        // Destroy duplicated GameCoreLoader scripts.
        DestroySelf();
	}

	private void DestroySelf()
	{
		var components = gameObject.GetComponents<Component>();
		// Two components means the Transform plus this script; with no children as well, the
		// GameObject exists only for the loader and is destroyed whole, otherwise only this
		// component is removed.
		if (components.Length == 2 && transform.childCount == 0)
		{
			Destroy(gameObject);
		}
		else
		{
			Destroy(this);
		}
	}

	/// <summary>
	/// Keeps or destroys an existing GameObject with "MainCamera" tag.
	/// </summary>
	private void HandleMainCamera()
	{
		var obj = GameObject.FindGameObjectWithTag("MainCamera");
		if (obj != null)
		{
			if (keepMainCamera)
			{
				DontDestroyOnLoad(obj);
			}
			else
			{
				DestroyImmediate(obj);
			}
		}
	}

	private void LoadRequiredScenes()
	{
		if (!GameUI.IsReady)
		{
			SceneManager.LoadScene(SceneUtility.Launcher, LoadSceneMode.Additive);
		}

		if (GameCore.Instance == null)
		{
			SceneManager.LoadScene(SceneUtility.Core, LoadSceneMode.Additive);
		}
	}
}
