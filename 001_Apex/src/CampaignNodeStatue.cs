/*
 * Statue with one fixed tag, whose hero comes from the hero_id field; the component removes itself
 * when no hero definition matches.
 */
using UnityEngine;

/// <summary>
/// 战役雕像显示
/// 通过修改prefab来配置hero id
/// </summary>
public class CampaignNodeStatue : CampaignNodeBasicStatue
{
    private const int DEFAULT_TAG = 0;

    public string hero_id;
    public int hero_star;

    protected override void OnAwake()
    {
        HeroDef def = HeroMgr.GetDef(hero_id);

        if (null == def)
        {
            DestorySelf();
            return;
        }

        // Loads the hero's bust model under tag 0, which CurrentStatue always returns.
        AddStatue(DEFAULT_TAG, def.bustModel);

        base.OnAwake();
    }

    protected override int CurrentStatue
    {
        get
        {
            return DEFAULT_TAG;
        }
    }
}
