/*
 * Test screen that plays a named effect on the FX button and reorders renderers so the particles
 * draw over the panel but under the button's sprite. Each click stops the previous instance before
 * playing a new one, so m_levelUpFx holds at most one instance.
 */
using UnityEngine;

public class GameDialogFXTest : MonoBehaviour, IGameDialog
{
    public UIButton buttonClose;
    public UIButton buttonFX;
    /// <summary>
    /// The effect played on each click; it can be changed in the inspector.
    /// </summary>
    public string effectName = "fx_ui_report_hero_levelup";
    
    private IFXInstance m_levelUpFx;

    void Start()
    {
        if (buttonFX != null)
        {
            EventDelegate.Add(buttonFX.onClick, HandleOnButtonFXClick);
        }
        if (buttonClose != null)
        {
            EventDelegate.Add(buttonClose.onClick, HandleOnButtonCloseClick);
        }
    }

    void OnEnable()
    {        
    }

    void CreateFX()
    {
        if (buttonFX == null)
        {
            return;
        }

        // Stopping the old instance first keeps repeated clicks from stacking instances.
        if (m_levelUpFx != null)
        {
            FXMgr.StopFX(m_levelUpFx);
            m_levelUpFx = null;
        }

        IFXInstance fx = FXMgr.PlayFX(effectName, buttonFX.transform, Vector3.zero, default(Quaternion));

        /** set up sorting layers
		 * for the heroStarUpgrade FX:
		 * panel = explicit,	sorting order is based off base panel's render queue = 3002, elements drawn behind UI
		 */
        if (fx != null)
        {
            // Puts the effect on the dialog's own layer so it renders with the rest of the dialog.
            NGUITools.SetLayer(fx.GameObject, base.gameObject.layer);

            int minPanelRenderQueue = int.MaxValue;

            UIPanel panel = GetComponent<UIPanel>();
            foreach (UIDrawCall drawCall in panel.drawCalls)
            {
                // Panel draw calls get order 0, the particles 5 and the button sprite's draw call
                // 10, so the draw order is panel, then particles, then button.
                drawCall.sortingOrder = 0;
                Debug.LogFormat("{0}:{1}", drawCall.name, drawCall.renderQueue);

                minPanelRenderQueue = Mathf.Min(minPanelRenderQueue, drawCall.renderQueue);
            }

            UIWidget starSprite = buttonFX.GetComponent<UIWidget>();
            starSprite.drawCall.sortingOrder = 10;

            int offsetZ = 2000;
            ParticleSystem[] particleSystems = fx.GameObject.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem ps in particleSystems)
            {
                Renderer render = ps.GetComponent<Renderer>();
                render.sortingOrder = 5;
                render.sortingLayerName = "Default";
            }

            FXAnimCtrl animCtrl = fx.GameObject.GetComponent<FXAnimCtrl>();
            // Without an FXAnimCtrl the instance is stopped and not stored, which leaves
            // m_levelUpFx null.
            if (animCtrl == null)
            {
                Debug.LogWarning("No anim ctrl component found on " + fx.Config.name + ".  Stopping FX.");
                FXMgr.StopFX(fx);
                return;
            }

            m_levelUpFx = fx;
        }
    }

    void HandleOnButtonFXClick()
    {
        CreateFX();
    }

    void HandleOnButtonCloseClick()
    {
        GameUI.CloseDialog("FXTest");
    }

    public virtual bool OnOpen(object passby)
    {
        return false;
    }
    
    public virtual bool OnClose()
    {
        return false;
    }
}
