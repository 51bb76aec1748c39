/*
 * Shows one of several slot shapes and lights up to statsMax children named "prong_N" under the
 * visible shape. slot is 1-based: setting 2 hides the current shape and shows slots[1]. stats 2
 * activates prong_1 and prong_2 and hides prong_3. Both properties lazily run Init, which shows
 * only slots[0].
 */
using UnityEngine;

public class UIRuneSlot : MonoBehaviour
{
    public Transform[] slots;

    bool m_isInit;
    int m_slotIndx;

    /// <summary>
    /// Shared upper bound for prong counts, also used by UISlotRuneItem.
    /// </summary>
    public static int statsMax = 3;

    void Init()
    {
        // m_isInit stays false when slots is null, so Init is retried on every later access.
        m_isInit = false;

        if (slots == null) {
            return;
        }

        m_slotIndx = 0;

        for (int i = 0; i < slots.Length; ++i) {
            if (slots[i] != null) {
                NGUITools.SetActive(slots[i].gameObject, m_slotIndx == i);
            }
        }

        m_isInit = true;
    }

    public int stats
    {
        set {
            if (value < 0 || value > statsMax) {
                Debug.LogError("UIRuneSlot stats over range!");
                return;
            }

            if (!m_isInit) {
                Init();
            }

            // Prongs are looked up by name under the shown slot only, so other slot shapes keep
            // their own prong states.
            for (int i = 1; i <= statsMax; ++i) {
                Transform stat = slots[m_slotIndx].FindChild("prong_" + i);
                if (stat != null) {
                    NGUITools.SetActive(stat.gameObject, i <= value);
                }
            }
        }
    }

    public int slot
    {
        get {
            if (!m_isInit) {
                Init();
            }

            return m_slotIndx + 1;
        }
        set {
            if (value < 1 || slots == null || slots.Length < value) {
                Debug.LogError("UIRuneSlot slot over range!");
                return;
            }

            if (!m_isInit) {
                Init();
            }

            NGUITools.SetActive(slots[m_slotIndx].gameObject, false);
            // Stored 0-based; the getter adds 1 back.
            m_slotIndx = value - 1;
            NGUITools.SetActive(slots[m_slotIndx].gameObject, true);
        }
    }
}
