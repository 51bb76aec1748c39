/*
 * Shows a hero model rendered by the shared HeroTutorialViewer in a UITexture and fades it in.
 * Enabling adds a viewer reference, subscribes to onLoaded and sizes the viewer's render from the
 * texture's on-screen size. Disabling undoes the reference and the subscription, except while the
 * game is quitting. SetModel shows the texture at full alpha when the viewer reports the hero
 * ready. Otherwise it hides the texture at alpha 0 until onLoaded triggers Fadein.
 */
using UnityEngine;

public class UI3DCharacter : MonoBehaviour
{
    private const float CROSSFADE_TIME = 0.5f;
    private const string CROSSFADE_TWEENER_NAME = "Crossfade";

    public UITexture uiTexture;

    /// <summary>
    /// Caches the configured quality factor, with 0 meaning not yet read. A configured value of 0
    /// is therefore read again on every access.
    /// </summary>
    private static float s_pixelSizeMultiplier = 0f;
    private static float PixelSizeMultiplier
    {
        get
        {
            if (s_pixelSizeMultiplier == 0)
                s_pixelSizeMultiplier = GameCore.Configuration.GetFloat("3DCharacterQualityFactor", 1);
            return s_pixelSizeMultiplier;
        }
    }

    void OnEnable()
    {
        HeroTutorialViewer.Instance.AddReference();
        HeroTutorialViewer.Instance.onLoaded += HandleOnReady;
        if (uiTexture != null)
        {
            // The screen size is scaled by the factor and rounded. For example, 400x600 screen
            // pixels with a factor of 0.5 asks the viewer for 200x300.
            var texPixelSize = UIUtility.CalculateScreenPixelSize(uiTexture.transform, true) * PixelSizeMultiplier;
            HeroTutorialViewer.Instance.SetPixelSize(Mathf.RoundToInt(texPixelSize.x), Mathf.RoundToInt(texPixelSize.y));
        }
    }

    void OnDisable()
    {
        if (GameCore.IsQuiting)
        {
            return;
        }
        HeroTutorialViewer.Instance.DelReference();
        HeroTutorialViewer.Instance.onLoaded -= HandleOnReady;

    }

    void Fadein()
    {
        Crossfade(0, 1, "OnCompleteFadein");
    }

    public void SetModel(string model, float rotateAngle)
    {
        bool show = false;
        HeroTutorialViewer.Instance.SetHero(model, out show);
        HeroTutorialViewer.Instance.ResetRotation();
        HeroTutorialViewer.Instance.Rotate(rotateAngle);
        if (uiTexture != null)
        {
            uiTexture.mainTexture = HeroTutorialViewer.Instance.texture;
            NGUITools.SetActive(uiTexture.gameObject, show);
        }

        OnUpdateCrossfade(show ? 1 : 0);
    }

    void HandleOnReady()
    {
        Fadein();
    }
    /// <summary>
    /// Ignores the passed start value whenever the texture exists and starts from its current
    /// alpha, so an interrupted fade resumes from where it stopped. Duration scales with distance:
    /// 0.4 to 1 takes 0.6 × 0.5 = 0.3 s. Equal values start nothing. Any earlier named tween is
    /// stopped first, and iTween calls the update and complete callbacks by method name.
    /// </summary>
    void Crossfade(float from, float to, string completeCallback)
    {
        if (uiTexture != null)
        {
            from = uiTexture.alpha;
        }
        if (from == to)
        {
            return;
        }
        if (uiTexture != null)
        {
            NGUITools.SetActive(uiTexture.gameObject, true);
        }
        iTween.StopByName(gameObject, CROSSFADE_TWEENER_NAME);
        OnUpdateCrossfade(from);
        float time = Mathf.Abs(from - to) * CROSSFADE_TIME;
        iTween.ValueTo(gameObject, iTween.Hash(
                        "name", CROSSFADE_TWEENER_NAME,
                        "from", from,
                        "to", to,
                        "time", time,
                        "easetype", iTween.EaseType.easeInOutSine,
                        "onupdate", "OnUpdateCrossfade",
                        "oncomplete", completeCallback));

    }

    void OnUpdateCrossfade(float val)
    {
        if (uiTexture != null)
        {
            uiTexture.alpha = val;
        }
    }

    void OnCompleteFadein()
    {
    }
}
