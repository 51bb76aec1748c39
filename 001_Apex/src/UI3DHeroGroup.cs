/*
 * Shows a group of heroes rendered by the shared HeroGroupViewer in a preview texture and forwards
 * selection events to a caller's callback. OnEnable adds a viewer reference and subscribes to
 * onReady and onSelect. OnDisable releases both unless the game is quitting. Init stores the
 * texture, player flag and callback, and puts a touch pad on the texture to pass presses to the
 * viewer. SetModel hands the heroes to the viewer. If they are not shown at once, the texture is
 * hidden at alpha 0 until onReady fades it in.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI3DHeroGroup : MonoBehaviour
{
    #region constants

    private const float CROSSFADE_TIME = 0.5f;
    private const string CROSSFADE_TWEENER_NAME = "Crossfade";

    #endregion

    #region Inspector settings

    public UITexture uiPreviewTexture;
    public bool isPlayer;

    #endregion

    /// <summary>
    /// Caller's selection handler from Init. When it is null, HandleOnSelect drops viewer selection
    /// events.
    /// </summary>
    HeroGroupViewer.SelectDelegate m_selectCallback;

    #region Unity events

    void OnEnable()
    {
        HeroGroupViewer.Instance.AddReference();

        RegisterEvents();
    }

    void OnDisable()
    {
        if (GameCore.IsQuiting)
        {
            return;
        }
        HeroGroupViewer.Instance.DelReference();

        UnregisterEvents();
    }

    #endregion

    #region Event handling

    void UnregisterEvents()
    {
        HeroGroupViewer.Instance.onReady -= HandleOnReady;
        HeroGroupViewer.Instance.onSelect -= HandleOnSelect;
    }

    void RegisterEvents()
    {
        // Removes the handlers first, so repeated calls leave one subscription per event instead
        // of stacking duplicates. Removing a handler that was never added does nothing for C#
        // events.
        UnregisterEvents();

        HeroGroupViewer.Instance.onReady += HandleOnReady;
        HeroGroupViewer.Instance.onSelect += HandleOnSelect;
    }

    #endregion

    #region Public interface

    /// <summary>
    /// Adds the touch pad only when the texture lacks one, so calling this again does not stack
    /// components. The isPlayer default of false overwrites the inspector value on every call that
    /// omits it.
    /// </summary>
    public void Init(UITexture previewTexture, HeroGroupViewer.SelectDelegate selectCallback = null, bool isPlayer = false)
    {
        this.uiPreviewTexture = previewTexture;
        this.isPlayer = isPlayer;
        m_selectCallback = selectCallback;
        if (uiPreviewTexture != null)
        {
            var touchPad = uiPreviewTexture.GetComponent<UI3DHeroGroupTouchPad>();
            if (touchPad == null)
                touchPad = uiPreviewTexture.gameObject.AddComponent<UI3DHeroGroupTouchPad>();
        }
    }


    /// <summary>
    /// Sets the models. To show the result, component should be enabled already.
    /// </summary>
    /// <param name="models">Heroes.</param>
    public void SetModel(IList<HeroGroupViewer.HeroInfo> models)
    {
        SetupViewer(models);
    }

    /// <summary>
    /// call this after all preparations finished
    /// </summary>
    public void FadeinPreview()
    {
        Crossfade(0, 1, "OnCompleteFadeinPreview");
    }

    #endregion

    #region Utils methods

    void SetupViewer(IList<HeroGroupViewer.HeroInfo> models)
    {
        bool show = false;
        HeroGroupViewer.Instance.SetHeroes(models, isPlayer, out show);
        // When the viewer is not ready yet, the events are bound again so that its later onReady
        // starts the fade-in.
        if (!show)
        {
            // bind one time after setting new hero group
            RegisterEvents();
        }
        if (uiPreviewTexture != null)
        {
            uiPreviewTexture.mainTexture = HeroGroupViewer.Instance.texture;
            NGUITools.SetActive(uiPreviewTexture.gameObject, show);
        }
        OnUpdateCrossfade(show ? 1 : 0);
    }

    void HandleOnReady()
    {
        FadeinPreview();
    }

    void HandleOnSelect(bool isSelected, HeroGroupViewerStage stage)
    {
        if (m_selectCallback != null)
            m_selectCallback(isSelected, stage);
    }
    /// <summary>
    /// Starts from the texture's current alpha whenever the texture exists and scales the duration
    /// by distance. For example, alpha 0 to 1 takes 0.5 s and 0.5 to 1 takes 0.25 s. Equal values
    /// return early, and the previous named tween is stopped before a new one starts.
    /// </summary>
    void Crossfade(float from, float to, string completeCallback)
    {
        if (uiPreviewTexture != null)
        {
            from = uiPreviewTexture.alpha;
        }
        if (from == to)
        {
            return;
        }
        if (uiPreviewTexture != null)
        {
            NGUITools.SetActive(uiPreviewTexture.gameObject, true);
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
        if (uiPreviewTexture != null)
        {
            uiPreviewTexture.alpha = val;
        }
    }

    void OnCompleteFadeinPreview()
    {
    }

    #endregion
}
