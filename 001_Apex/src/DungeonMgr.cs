using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The dungeons: their static definitions, tiers and stages (the DungeonDef, DungeonTier and
/// DungeonStage sheets, read by Init, with the reset costs) and the player's progress in each, as
/// the server last sent it, indexed by the dungeon's id.
/// </summary>
public class DungeonMgr
{
    private static DungeonMgr s_instance = new DungeonMgr();
    private static Dictionary<string, ResDungeonDef> s_defs = new Dictionary<string, ResDungeonDef>();
    private static Dictionary<string, ResDungeonTier> s_tiers = new Dictionary<string, ResDungeonTier>();
    private static Dictionary<string, ResDungeonStage> s_stages = new Dictionary<string, ResDungeonStage>();

    public static DungeonMgr Instance
    {
        get { return s_instance; }
    }

    private Dictionary<string, Dungeon> m_dungeons = new Dictionary<string, Dungeon>();

    public static void Init()
    {
        s_defs.Clear();
        Spreadsheet sheet = new Spreadsheet("DungeonDef");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResDungeonDef def = new ResDungeonDef();
                def.Load(sheet, tab, row);
                s_defs[def.defId] = def;
            }
        }
        s_tiers.Clear();
        sheet = new Spreadsheet("DungeonTier");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResDungeonTier tier = new ResDungeonTier();
                tier.Load(sheet, tab, row);
                s_tiers[tier.UniqueId] = tier;
            }
        }
        s_stages.Clear();
        sheet = new Spreadsheet("DungeonStage");
        foreach (string tab in sheet.Categories)
        {
            for (int row = 0; row < sheet.GetNumRows(tab); row++)
            {
                ResDungeonStage stage = new ResDungeonStage();
                stage.Load(sheet, tab, row);
                s_stages[stage.UniqueId] = stage;
            }
        }
        ResDungeonResetInfo.Init();
    }

    public static ICollection<ResDungeonDef> AllDungeonDefs
    {
        get { return s_defs.Values; }
    }

    /// <summary>The player's progress in a dungeon; null before the server sent any.</summary>
    public Dungeon this[string defId]
    {
        get
        {
            Dungeon dungeon;
            return defId != null && m_dungeons.TryGetValue(defId, out dungeon) ? dungeon : null;
        }
    }

    public ICollection<Dungeon> Dungeons
    {
        get { return m_dungeons.Values; }
    }

    /// <summary>Each dungeon sent replaces the one of its id; the others stay.</summary>
    public void UpdateDungeons(List<Dungeon> dungeons)
    {
        foreach (Dungeon dungeon in dungeons)
        {
            if (dungeon != null && !string.IsNullOrEmpty(dungeon.defId))
            {
                m_dungeons[dungeon.defId] = dungeon;
            }
        }
    }

    public ResDungeonDef GetDungeonDef(string defId)
    {
        ResDungeonDef def;
        return defId != null && s_defs.TryGetValue(defId, out def) ? def : null;
    }

    public ResDungeonTier GetDungeonTier(string defId, int tier)
    {
        ResDungeonTier res;
        return s_tiers.TryGetValue(ResDungeonTier.GetUniqueId(defId, tier), out res) ? res : null;
    }

    public ResDungeonStage GetDungeonStage(string defId, int tier, int stage)
    {
        ResDungeonStage res;
        return s_stages.TryGetValue(ResDungeonStage.GetUniqueId(defId, tier, stage), out res) ? res : null;
    }

    /// <summary>The dungeon list opens with the campaign's dungeon node.</summary>
    public bool IsDungeonListEnable()
    {
        return CampaignMgr.Instance.CanDoCampaign(CampaignMgr.GetUniqueSpecialNodeName("dungeon"));
    }
}
