/*
 * Waits until the end of the first frame, then shows a watermark of build name and bundle version,
 * plus the code version when it is nonzero. Once OIxnelix.Session exists the text gets a session
 * identifier prefix. Without GameCore, or in debug mode, the object destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePanelWatermark : MonoBehaviour
{
    public UILabel label;

    void Awake()
    {
        if (label != null)
            label.enabled = false;
    }

    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();

        // Debug模式不显示版本水印 
        if (GameCore.Instance == null || GameCore.Instance.IsDebugMode)
        {
            Destroy(gameObject);
            yield break;
        }

        var config = GameCore.Configuration;
        // Example: BuildName "demo", bundle version 1.2 and CodeVersion 7 give "demo_1.2_7".
        var text = string.Format("{0}_{1}", config.Get("BuildName", string.Empty), GameCore.BundleVersion);

        var codeVersion = config.GetInt("CodeVersion", 0);
        if (codeVersion != 0) text += "_" + codeVersion;

        if (label != null)
        {
            label.enabled = true;
            label.text = text;
        }

        // Polls once per frame until a session exists.
        while (OIxnelix.Session == null)
            yield return new WaitForEndOfFrame();

        if (label != null)
        {
            label.text = string.Format("{0}@{1}", OIxnelix.Session.GetFpid(), text);
        }
    }
}
