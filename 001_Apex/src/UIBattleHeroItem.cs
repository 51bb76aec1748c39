/*
 * Shows a hero slot in battle, either as a flat texture or, when enabled, as a 3D model.
 * CheckForInit finds missing child references by fixed paths once, before the first use from
 * SetInfo or Set3DIconShader. SetInfo hides the unit icon, shows or hides the info root depending
 * on whether a hero is given, sets the hero and role images and sets the rank frame. When iconIs3D
 * is set, the hero has a model and UI3DIcon.Use3DIcon is on, a UI3DIcon component is added once
 * and given the hero's torso model.
 */
using UnityEngine;


public class UIBattleHeroItem : MonoBehaviour
{
	public bool playAnimation = true;
    public bool autoChangeTo3D = true;
	
	public UISprite iconUnit;
	public Transform info;
	public UITexture heroIcon;
	public UITexture heroIcon3D;
	public Transform frame3D;
	public bool iconIs3D;
	public bool play3DAnimation = true;

    public Transform roleIcon;
	
	private bool m_isInitialized = false;
	public UI3DIcon ui3DIcon;
	
	private void CheckForInit()
	{
		// The lookup runs only once. A reference that is still null afterwards is not searched for
		// again.
		if (m_isInitialized)
		{
			return;
		}
		
		if (heroIcon == null)
		{
			var iconTrans = transform.Find("info/icon_hero");
			if (iconTrans != null)
			{
				heroIcon = iconTrans.GetComponent<UITexture>();
			}
		}
		
		if (heroIcon3D == null)
		{
			var iconTrans = transform.Find("info/icon_hero_3d");
			if (iconTrans != null)
			{
				heroIcon3D = iconTrans.GetComponent<UITexture>();
                if (heroIcon3D != null)
                {
                    // The 3D texture starts hidden. UI3DIcon receives it in SetInfo.
                    NGUITools.SetActive(heroIcon3D.gameObject, false);
                }
			}
		}

        if (frame3D == null)
        {
            frame3D = transform.Find("info/icon_hero_3d/frame_top");
        }

        if (roleIcon == null)
        {
            roleIcon = transform.Find("info/icon_role");
        }
		
		m_isInitialized = true;
	}

    public void Set3DIconShader(Shader shader)
    {
        this.CheckForInit();

        if (heroIcon3D == null)
        {
            return;
        }

        if (heroIcon3D.material != null)
        {
            if (heroIcon3D.material.shader != shader)
            {
                // The current material is copied before the shader is changed, so the original
                // Material asset keeps its shader.
                Material mat = new Material(heroIcon3D.material);

                mat.shader = shader;

                heroIcon3D.material = mat;
            }
        }
        else
        {
            // Without a material the shader is set on the texture widget directly.
            heroIcon3D.shader = shader;
        }        
    }
	
	public virtual void SetInfo(UIBattleHeroInfo hero)
	{
		this.CheckForInit();
		
		if (iconUnit != null)
		{
			NGUITools.SetActive(iconUnit.gameObject, false);
		}


		if (info != null)
		{
			NGUITools.SetActive(info.gameObject, hero != null);
		}

		// A null hero leaves the slot with its info hidden and nothing else changed.
		if (hero == null)
		{
			return;
		}
		
		if (heroIcon != null)
		{
			// The second argument is the fallback image used when the hero's icon is missing.
			UIUtility.SetTexture(heroIcon, hero.heroIcon, "icon_infantry");
		}

        if (roleIcon != null)
        {
            UIUtility.SetImage(roleIcon, hero.roleIcon, "missing_texture");
        }

        if (info != null)
        {
            NGUITools.SetActive(info.gameObject, true);
        }

        // A hero with no model name always uses the flat icon, even when iconIs3D is set.
        bool use3D = this.iconIs3D && !string.IsNullOrEmpty(hero.heroModel);

        string frameIcon = UIUtility.GetHeroFrameIcon(hero.colorRank);

        if (use3D && UI3DIcon.Use3DIcon)
        {
            if (frame3D != null)
            {
                UIUtility.SetImage(frame3D, frameIcon);
            }
            else
            {
                UIUtility.SetImage(transform, frameIcon);
            }

            // The component is added only once per item. Later calls reuse it and only change the
            // model.
            if (ui3DIcon == null && heroIcon3D != null)
            {
                ui3DIcon = gameObject.AddComponent<UI3DIcon>();

                ui3DIcon.Init(heroIcon, heroIcon3D, autoChangeTo3D);
            }

            if (ui3DIcon != null)
            {
                ui3DIcon.SetModel(hero.torsoModel, play3DAnimation);
            }        
        }

        // The rank frame is applied to the root on every path.
        UIUtility.SetImage(transform, frameIcon);
	}
}
