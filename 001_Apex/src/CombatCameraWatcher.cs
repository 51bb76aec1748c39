/*
 * Keeps per-team sums and counts of positions and derives a framing point from them.
 * ClearPositions resets the totals. AddPosition adds one position to the friend total, or to the
 * enemy total for any other team, and GetCenterPosition reads the result.
 */
using UnityEngine;
using net.velmevel.proto;

public class CombatCameraWatcher : MonoBehaviour
{
    public CombatCameraControl CameraCtrl
    {
        get;
        private set;
    }

    public Camera MyCamera
    {
        get;
        private set;
    }

    private void Awake()
    {
        CameraCtrl = GetComponent<CombatCameraControl>();
        MyCamera = GetComponent<Camera>();
    }

    private Vector3 m_friendLoc;
    private Vector3 m_enemyLoc;
    private int m_friendLocNum;
    private int m_enemyLocNum;

    private void ClearPositions()
    {
        m_friendLocNum = 0;
        m_enemyLocNum = 0;

        m_friendLoc = Vector3.zero;
        m_enemyLoc = Vector3.zero;
    }

    private void AddPosition(Vector3 pos, Team team)
    {
        if (team == Team.TEAM_FRIEND)
        {
            m_friendLoc += pos;
            m_friendLocNum++;
        }
        else
        {
            m_enemyLoc += pos;
            m_enemyLocNum++;
        }
    }

    private bool GetCenterPosition(out Vector3 pos)
    {
        pos = Vector3.zero;

        if (m_friendLocNum > 0)
        {
            if (m_enemyLocNum > 0)
            {
                Vector3 friendLoc = m_friendLoc / m_friendLocNum;
                Vector3 enemyLoc = m_enemyLoc / m_enemyLocNum;
                Vector3 relTarg = enemyLoc - friendLoc;

                // With both sides present, the point sits 30% of the way from the friendly average
                // to the enemy average. Friends at 0 and enemies at 10 on x give 3.
                pos = friendLoc + relTarg * 0.3f;
            }
            else
            {
                pos = m_friendLoc / m_friendLocNum;
            }
            return true;
        }
        else if (m_enemyLocNum > 0)
        {
            pos = m_enemyLoc / m_enemyLocNum;
            return true;
        }

        return false;
    }
}
