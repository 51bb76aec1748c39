/*
 * Shows a row of ability effect icons, using the child transforms of this object as fixed slots.
 * Awake caches the slots and the UIGrid and hides all slots. SetInfo then fills slots in order and
 * re-lays out the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDeployAbilityEffectBar : MonoBehaviour
{
    private Transform[] m_effects;
    private UIGrid m_grid;

    private void Awake()
    {
        if (m_effects == null || m_effects.Length == 0)
        {
            m_effects = new Transform[transform.childCount];
            for (int i = 0; i < transform.childCount; i++)
            {
                m_effects[i] = transform.GetChild(i);
            }
        }

        if (m_grid == null)
        {
            m_grid = GetComponent<UIGrid>();
        }

        SetInfo(null);
    }

    public void SetInfo(IList<string> icons)
    {
        for (int i = 0; i < m_effects.Length; i++)
        {
            Transform effect = m_effects[i];
            // Slot i shows icons[i] while icons lasts. With 5 slots and 2 icons, slots 0 and 1
            // show and 2 to 4 hide. Icons beyond the slot count are ignored.
            if (icons != null && i < icons.Count)
            {
                UIUtility.SetImage(effect, icons[i], "missing_texture");
                effect.gameObject.SetActive(true);
            }
            else
            {
                effect.gameObject.SetActive(false);
            }
        }

        // Repositioning closes the gaps left by the hidden slots.
        if (m_grid != null)
        {
            m_grid.Reposition();
        }
    }


}
