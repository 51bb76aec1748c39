/*
 * Picks a hero to point the player at, then uses the inherited button step to require a tap on
 * that hero's temple select button. It scans all hero definitions in order and takes the first
 * hero that is either summoned and ready, or not yet summoned but with enough hero stones to
 * unlock at its default star rating. If no hero qualifies, the step completes at once.
 */
using UnityEngine;

public class TActionUnlockAccessHero : TActionRequireButton
{
    public TActionUnlockAccessHero()
    {
    }

    public override void Execute()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        HeroMgr mgr = player.HeroMgr;

        string targetHero = string.Empty;

        foreach (HeroDef hero in HeroMgr.AllHeroDef)
        {
            if (mgr.IsHeroSummoned(hero.id))
            {
                if (mgr.GetHero(hero.id).info.state == net.velmevel.proto.HeroState.HERO_STATE_READY)
                {
                    targetHero = hero.id;
                    break;
                }
            }
            else
            {
                // A missing stone item counts as zero stones.
                int stoneCount = 0;
                net.velmevel.proto.PropertyItem item = player.GetItem(ItemMgr.GetHeroStoneId(hero.id));
                if (null != item)
                {
                    stoneCount = item.number;
                }

                if (stoneCount >= HeroMgr.GetStarUnlockNeed(hero.defaultStarRating))
                {
                    targetHero = hero.id;
                    break;
                }
            }
        }

        if (string.IsNullOrEmpty(targetHero))
        {
            ActionComplete();
            return;
        }

        m_message = string.Empty;
        m_style = UITutorialText.Style.Text;
        // The button name is built from the hero ID before base.Execute, which rebuilds it and
        // starts the button flow with an empty message.
        m_button = "HeroTempleSelect_" + targetHero;
        base.Execute();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }

    public override TutorialAction MakeCopy()
    {
        return new TActionUnlockAccessHero();
    }
}
