/*
 * Switches an object's direct children on or off by direction index, using the DirectionIndicator
 * on each child.
 */
using UnityEngine;

// 朝向选择
public class DirectionSelector : MonoBehaviour
{
    /// <summary>
    /// Starts at -1, so the first assignment of any other value runs the loop, while assigning -1
    /// at first does nothing.
    /// </summary>
    private int m_currentDirection = -1;
    public int CurrentDirection
    {
        get
        {
            return m_currentDirection;
        }
        set
        {
            if (m_currentDirection == value)
            {
                return;
            }

            int childCount = transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform childT = transform.GetChild(i);
                DirectionIndicator indicator = childT.GetComponent<DirectionIndicator>();
                if (indicator == null)
                {
                    continue;
                }

                // The indicator whose direction equals the new value is hidden and every other one
                // is shown; for example, value 2 hides the child with direction 2. Children
                // without a DirectionIndicator are left as they are.
                indicator.gameObject.SetActive(!(indicator.direction == value));
            }

            m_currentDirection = value;
        }
    }
}
