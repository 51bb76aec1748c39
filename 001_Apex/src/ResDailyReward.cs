/// <summary>
/// ResDailyReward.
/// 
/// Daily Rewards 
/// 
/// Class will have row data 
/// </summary>
using net.velmevel.proto;
using System.Collections.Generic;

public class ResDailyReward {
    public int dayOfMonth;

    /// <summary>
    /// Only checked for emptiness, in GetDefault.
    /// </summary>
    private string log;
    private List<GameThingInfo> m_reward;

    public ResDailyReward (Spreadsheet ss, string tab, int row) {
        // A missing parsedDay reads as 0, which BuildRewardTable then skips.
        dayOfMonth = ss.GetInt (tab, "parsedDay", row, 0);
        log = ss.GetValue (tab, "portrait", row, string.Empty);
        m_reward = new List<GameThingInfo> ();
        
        // Reads up to three reward slots from gtType1..3 and gtAmount1..3. A slot with an empty
        // type, an amount below 1 or no generated info is dropped.
        for (int i = 1; i <= 3; ++i) {
            string type = ss.GetValue (tab, "gtType" + i, row, string.Empty);
            int amount = ss.GetInt (tab, "gtAmount" + i, row, 0);
            if (string.IsNullOrEmpty (type) || amount < 1)
                continue;
            
            // Generate Game Thing Info
            GameThingInfo GTinfo = SnapshotUtility.GameThingGen (amount, type);
            if (GTinfo != null) 
                m_reward.Add (GTinfo);
        }
    }

    /// <summary>
    /// Gets the default reward.
    /// </summary>
    /// <returns>The default reward.</returns>
    public UIGameThingInfo GetDefault () {
        // Only the first reward is shown. With no reward, a non-empty portrait value yields a
        // placeholder portrait icon, and otherwise null is returned.
        if (m_reward.Count > 0) {
            UIGameThingInfo tmpGT = new UIGameThingInfo (); 
            SnapshotUtility.GtToCombatReward (m_reward [0], tmpGT, null, false);
            
            return tmpGT;
        } else if (!string.IsNullOrEmpty (log)) {
            return new UIGameThingInfo () {
                icon = "img_hero_portrait_a"
            };
        }
        
        return null;
    }
}
