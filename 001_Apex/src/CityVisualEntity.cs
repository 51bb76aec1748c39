/*
 * Drives one spawned troop model: StartProgress enables the behaviour tree that CityTroopVisual
 * added and writes this transform, this object (under two variable names), the target point tag
 * and the move speed into it.
 */
using UnityEngine;
using j;

public class CityVisualEntity : MonoBehaviour 
{
    public class InitParam
    {
        public string target_tag = string.Empty;
        public float move_speed = 0.5f;
    }
    public InitParam init_param;

    Transform m_anchor;

    BehaviorDesigner.Runtime.BehaviorTree m_ctrl;

    void Awake()
    {
        m_anchor = transform;
    }

    public void StartProgress()
    {
        // Needs a BehaviorTree on this object and init_param to be set; CityTroopVisual provides
        // both before it calls this.
        m_ctrl = GetComponent<BehaviorDesigner.Runtime.BehaviorTree>();
        m_ctrl.EnableBehavior();
        m_ctrl.SetVariableValue(StringTable.Get(52222), m_anchor);
        m_ctrl.SetVariableValue(StringTable.Get(77558), gameObject);
        m_ctrl.SetVariableValue(StringTable.Get(77573), gameObject);
        m_ctrl.SetVariableValue(StringTable.Get(77588), init_param.target_tag);
        m_ctrl.SetVariableValue(StringTable.Get(77607), init_param.move_speed);
    }
    void OnEnable()
    {
        // After the model is reactivated, the tree is enabled again, but only once StartProgress
        // has stored it.
        if(m_ctrl != null)
        {
            m_ctrl.EnableBehavior();
        }
    }
}
