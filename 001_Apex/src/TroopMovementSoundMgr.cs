/*
 * Runs one manager object under CombatMgr.Root, created on first access to Instance when none
 * exists, that mixes marching sounds from every registered army. Every 0.25 seconds while enabled,
 * Update adds up each army's moving troops per unit type to drive the Movement layers. It then
 * adds up the full troop counts of armies that report moving to drive the ArmyMovement layers.
 * Fades advance in FixedUpdate, apart from the counting in Update. Disable fades all four layers
 * out and halts counting until Enable is called again.
 */
using System.Collections.Generic;
using UnityEngine;

public class TroopMovementSoundMgr : MonoBehaviour
{
    readonly float k_updateTime = 0.25f;

    List<IArmySoundEvents> m_armies;
    /// <summary>
    /// Starts at zero, so the first enabled Update recounts at once.
    /// </summary>
    float m_updateTimer;

    TroopMovementSound m_infantrySound;
    TroopMovementSound m_archerSound;
    TroopMovementSound m_infantryArmySound;
    TroopMovementSound m_archerArmySound;

    /// <summary>
    /// Starts false, so no counting happens until Enable is called.
    /// </summary>
    bool m_enabled;

    // ----------------------------------------
    // Singleton-ish
    // ----------------------------------------
    static TroopMovementSoundMgr s_instance = null;

    public static bool InstanceValid
    {
        get { return s_instance != null; }
    }
    public static TroopMovementSoundMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject obj = new GameObject("TroopMovementSoundMgr");
                s_instance = obj.AddComponent<TroopMovementSoundMgr>();
            }
            return s_instance;
        }
    }

    // ----------------------------------------
    // Methods
    // ----------------------------------------
    void Awake()
    {
        // Places the manager under the combat root object.
        transform.parent = CombatMgr.Root;

        m_armies = new List<IArmySoundEvents>();
        m_infantrySound =       new TroopMovementSound(gameObject, net.velmevel.proto.UnitType.INFANTRY, "Movement");
        m_archerSound =         new TroopMovementSound(gameObject, net.velmevel.proto.UnitType.ARCHER,   "Movement");
        m_infantryArmySound =   new TroopMovementSound(gameObject, net.velmevel.proto.UnitType.INFANTRY, "ArmyMovement");
        m_archerArmySound =     new TroopMovementSound(gameObject, net.velmevel.proto.UnitType.ARCHER,   "ArmyMovement");
    }

    void FixedUpdate()
    {
        // Fades step using Time.deltaTime, which inside FixedUpdate returns the fixed time step.
        m_infantrySound.Update();
        m_archerSound.Update();
        m_infantryArmySound.Update();
        m_archerArmySound.Update();
    }

    void Update()
    {
        if (!m_enabled)
        {
            return;
        }

        // amortize cost of troop checks
        m_updateTimer -= Time.deltaTime;
        if (m_updateTimer > 0)
        {
            return;
        }

        // Example: with frames of 0.1 s the timer runs 0.25, 0.15, 0.05, -0.05, so counts happen
        // about every third frame.
        m_updateTimer = k_updateTime;
        int numInfantry = 0, numArchers = 0, numGuards = 0;
        foreach(IArmySoundEvents army in m_armies)
        {
            int numTroops = army.GetNumMovingTroops();
            net.velmevel.proto.UnitType type = army.ArmyType;

            if (type == net.velmevel.proto.UnitType.INFANTRY)
            {
                numInfantry += numTroops;
            }
            else if (type == net.velmevel.proto.UnitType.ARCHER)
            {
                numArchers += numTroops;
            }
            else if (type == net.velmevel.proto.UnitType.CAVALRY)
            {
                numGuards += numTroops;
            }
        }

        // Per-troop moving counts drive the Movement layers.
        m_infantrySound.SetTroopCount(numInfantry);
        m_archerSound.SetTroopCount(numArchers);

        numInfantry = 0; numArchers = 0; numGuards = 0;
        foreach (IArmySoundEvents army in m_armies)
        {
            // An army that does not report moving adds nothing here, even if some of its troops
            // move; an army of 40 that does report moving adds all 40.
            if (!army.IsArmyMoving())
            {
                continue;
            }

            int numTroops = army.GetNumTroops();
            net.velmevel.proto.UnitType type = army.ArmyType;

            if (type == net.velmevel.proto.UnitType.INFANTRY)
            {
                numInfantry += numTroops;
            }
            else if (type == net.velmevel.proto.UnitType.ARCHER)
            {
                numArchers += numTroops;
            }
            else if (type == net.velmevel.proto.UnitType.CAVALRY)
            {
                numGuards += numTroops;
            }
        }

        // Whole-army counts drive the ArmyMovement layers created in Awake.
        m_infantryArmySound.SetTroopCount(numInfantry);
        m_archerArmySound.SetTroopCount(numArchers);
    }

    public void Enable()
    {
        m_enabled = true;
    }

    public void Disable()
    {
        m_enabled = false;
        // These only begin fade-outs, which finish as FixedUpdate keeps stepping them.
        m_infantrySound.Stop();
        m_archerSound.Stop();
        m_infantryArmySound.Stop();
        m_archerArmySound.Stop();
    }

    public void Register(IArmySoundEvents inASE)
    {
        // Registering the same army twice makes its troops count twice.
        m_armies.Add(inASE);
    }

    public void UnRegister(IArmySoundEvents inASE)
    {
        // Unregistering an army that was never registered does nothing.
        if (m_armies.Contains(inASE))
        {
            m_armies.Remove(inASE);
        }
    }
}
