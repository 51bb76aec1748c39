/*
 * Sets the hero-list focus in PlayerSnapshot and completes within Execute. With "Is Pre" set it
 * pre-focuses the given hero, passing null when no id is given; otherwise it focuses the hero only
 * if an id is present.
 */
using UnityEngine;

public class TActionHeroListFocus : TutorialAction
{
    string m_heroId;
    bool m_isPre;

    public TActionHeroListFocus()
    {
    }

    public override void Execute()
    {
        if (m_isPre)
        {
            if (string.IsNullOrEmpty(m_heroId))
                PlayerSnapshot.PreFocusHero(null);
            else
                PlayerSnapshot.PreFocusHero(m_heroId);
        }
        else
        {
            if (!string.IsNullOrEmpty(m_heroId))
                PlayerSnapshot.FocusHero(m_heroId);
        }
        ActionComplete();
    }
    
    public override TutorialAction MakeCopy()
    {
        return new TActionHeroListFocus { m_heroId = m_heroId, m_isPre = m_isPre};
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_heroId = ss.GetValue(tabName, "Hero Id", row);
        // Any value containing "y" in any case counts as yes, such as "Yes" or "y"; a missing
        // value defaults to "No".
        m_isPre = ss.GetValue(tabName, "Is Pre", row, "No").ToLower().Contains("y");
    }

    public override void UpdateAction()
    {
        
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {

    }
}
