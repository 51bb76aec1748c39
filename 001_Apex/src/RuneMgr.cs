/*
 * Holds every rune lookup table in static fields. Init fills them from named spreadsheets, and
 * static getters read them afterwards. Each loader walks every tab and row, turns a 1-based rank,
 * star or serial into a 0-based index, and skips rows whose number is below 1. Getters range-check
 * and return 0, 1, null or a blank definition instead of throwing, except the stats lookups.
 * Nothing loads lazily, so Init must run before any getter.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;
using System.Text;
using System.Collections;

public class RuneMgr {
    /// <summary>
    /// These are the upper bounds for attach levels, stars and color ranks. The getters repeat 3, 5
    /// and 13 as literals, so changing one of these bounds means changing those checks too.
    /// </summary>
    public const int RUNE_MAX_ATTACH = 3,
        RUNE_MAX_STAR = 5,
        RUNE_MAX_COLORRANK = 13;
    #region 符文副属性表
    /// <summary>
    /// Generation templates keyed by id; a later row with the same id replaces an earlier one.
    /// </summary>
    private static Dictionary<string, RuneGenTemplate> templates = new Dictionary<string, RuneGenTemplate>();

    #endregion
    #region 副属性表
    /// <summary>
    /// Holds one dictionary per star at index star - 1. An entry stays null until LoadStatsDefs
    /// finds a tab for that star.
    /// </summary>
    private static Dictionary<string, RuneStatsDef>[] statsMap = new Dictionary<string, RuneStatsDef>[RUNE_MAX_STAR];

    #endregion
    #region 符文套属性表

    /// <summary>
    /// The same set definitions are indexed twice, by set name and by serial number. When names or
    /// serials repeat, the last row wins.
    /// </summary>
    private static Dictionary<string, RuneSetDef> setMaps = new Dictionary<string, RuneSetDef>();
    private static Dictionary<int, RuneSetDef> serialSetMaps = new Dictionary<int, RuneSetDef>();

    #endregion
    #region 星级-最大颜色/等级

    /// <summary>
    /// Indexed by star - 1; stays 0 for any star the sheet has no row for.
    /// </summary>
    private static int[] maxColorRanks = new int[RUNE_MAX_STAR];

    #endregion
    #region attach-最低颜色/等级
    /// <summary>
    /// attach-最低颜色/等级
    /// </summary>
    private static int[] attachColorRanks = new int[3];
    #endregion
    #region 升级成本,星级-颜色/等级

    /// <summary>
    /// Indexed [colorRank - 1, star - 1]; cells without data stay 0.
    /// </summary>
    private static int[,] upgradeCost = new int[RUNE_MAX_COLORRANK, RUNE_MAX_STAR];

    #endregion
    #region 颜色/等级-位置信息
    /// <summary>
    /// Indexed by colorRank - 1. Ranks with no row stay null, so GetLoc can return null even inside
    /// 1..13.
    /// </summary>
    private static RuneLoc[] locArray = new RuneLoc[RUNE_MAX_COLORRANK];

    #endregion
    // <summary>
    /// 生成副属性模板初始化
    /// </summary>
    private static void LoadTemplates() {
        Spreadsheet spreadsheet = new Spreadsheet("rune_template");
        foreach (string category in spreadsheet.Categories) {
            int numRows = spreadsheet.GetNumRows(category);

            for (int i = 0; i < numRows; i++) {
                RuneGenTemplate template = new RuneGenTemplate();
                template.Load(spreadsheet, category, i);
                RuneMgr.templates[template.id] = template;
            }
        }
    }
    // <summary>
    /// 星级对应最大颜色/等级
    /// </summary>
    private static void LoadMaxColorRanks() {
        Spreadsheet ss = new Spreadsheet("rune_remove_cost");
        foreach (string key in ss.Categories) {
            int numRows = ss.GetNumRows(key);
            for (int i = 0; i < numRows; i++) {
                int serialId = ss.GetInt(key, "serial_no", i, 0);
                // serial_no is a 1-based star. Rows with a missing or zero number are skipped, and
                // a value above 5 would fall outside the array.
                if (serialId < 1) {
                    continue;
                }
                // A row with no cost cell stores 1.
                RuneMgr.maxColorRanks[serialId - 1] = ss.GetInt(key, "cost", i, 1);
            }
        }
    }
    // <summary>
    /// 颜色对应位置
    /// </summary>
    private static void LoadLocs() {
        Spreadsheet ss = new Spreadsheet("rune_loc");
        foreach (string key in ss.Categories) {
            int numRows = ss.GetNumRows(key);
            for (int i = 0; i < numRows; i++) {
                RuneLoc loc = new RuneLoc();
                loc.Load(ss, key, i);
                if (loc.colorRank < 1) {
                    continue;
                }
                RuneMgr.locArray[loc.colorRank - 1] = loc;
            }
        }
    }
    // <summary>
    /// 生成属性满级限制
    /// </summary>
    private static void LoadAttachColorRanks() {

        Spreadsheet ss = new Spreadsheet("rune_color_rank_limit");
        foreach (string category in ss.Categories) {
            int tmpCount = ss.GetNumRows(category);

            for (int index = 0; index < tmpCount; ++index) {
                int serialNumber = ss.GetInt(category, "serial_no", index, 0);

                if (serialNumber < 1) {
                    continue;
                }

                // A missing color_rank cell stores 13, the highest rank.
                RuneMgr.attachColorRanks[serialNumber - 1] = ss.GetInt(category, "color_rank", index, 13);
            }
        }
    }
    // <summary>
    /// 颜色对应升级成本表
    /// </summary>
    private static void LoadUpgradeCosts() {
        Spreadsheet ss = new Spreadsheet("rune_upgrade_cost");
        foreach (string key in ss.Categories) {
            int numRows = ss.GetNumRows(key);
            for (int i = 0; i < numRows; i++) {
                int colorRank = ss.GetInt(key, "color_rank", i, 0);
                if (colorRank < 1) {
                    continue;
                }
                // Copies columns 1_star through 5_star of this color rank's row into one row of
                // the cost grid.
                for (int j = 1; j <= RUNE_MAX_STAR; j++) {
                    RuneMgr.upgradeCost[colorRank - 1, j - 1] = ss.GetInt(key, j + "_star", i, 0);
                }
            }
        }

        Debug.Log("RuneMgr upgrade cost loaded.");
    }
    // <summary>
    /// 副属性表
    /// </summary>
    private static void LoadStatsDefs() {

        Spreadsheet ss = new Spreadsheet("stat_table");
        foreach (string category in ss.Categories) {
            int row = ss.GetNumRows(category);
            // The tab name carries the star. "P3" lower-cases to "p3", loses every p, parses as 3
            // and fills statsMap[2]. A tab name that does not reduce to an integer from 1 to 5
            // throws.
            int star = int.Parse(category.ToLower().Replace("p", string.Empty));

            RuneMgr.statsMap[star - 1] = new Dictionary<string, RuneStatsDef>();

            for (int col = 0; col < row; col++) {
                RuneStatsDef def = new RuneStatsDef();
                // A row that fails to load is dropped without logging, so a bad row removes only
                // that one stat.
                try {
                    def.Load(ss, category, col);
                } catch (System.Exception) {
                    continue;
                }
                RuneMgr.statsMap[star - 1][def.id] = def;
            }
        }
    }
    // <summary>
    /// 符文套属性表
    /// </summary>
    private static void LoadSetDefs() {
        Spreadsheet ss = new Spreadsheet("rune_set_def");
        foreach (string category in ss.Categories) {
            int row = ss.GetNumRows(category);

            for (int col = 0; col < row; col++) {
                var t = new RuneSetDef();
                t.LoadFrom(ss, category, col);

                setMaps[t.set] = t;
                serialSetMaps[t.setSerialNo] = t;
            }
        }
    }

    // <summary>
    /// 升级到星级rank级获取金币
    /// </summary>
    public static int GetSellPrice(int star, int rank)
    {
        // An out-of-range rank or star yields 0 rather than an exception. The table comes from the
        // rune_gain_exp sheet.
        if (rank <= 0 || rank > 13)
        {
            return 0;
        }
        if (star < 1 || star > 5) {
            return 0;
        }
        return RuneMgr.sellPrices[rank - 1, star - 1];
    }

    /// <summary>
    /// 颜色/等级对应位置
    /// </summary>
    public static RuneLoc GetLoc(int rank) {
        if (rank <= 0 || rank > 13) {
            return null;
        }
        return RuneMgr.locArray[rank - 1];
    }
    /// <summary>
    /// 获取某星级最大等级
    /// </summary>
    public static int GetRuneMaxColorRank(int star)
    {
        if (star < 1 || star > 5) {
            return 1;
        }
        return RuneMgr.maxColorRanks[star - 1];
    }
    // <summary>
    /// 颜色rank的符文升级到star星所需经验
    /// </summary>
    public static int GetRuneUpgradeCostTo(int rank, int star)
    {
        // Returns 0 for any rank or star outside the table, the same as a cell with no data.
        if (rank <= 0 || rank > 13)
        {
            return 0;
        }
        if (star < 1 || star > 5) {
            return 0;
        }
        return RuneMgr.upgradeCost[rank - 1, star - 1];
    }
    /// <summary>
    /// 找出attach等级下的颜色/等级
    /// </summary>
    public static int GetRuneMinRankByAttach(int attach) {
        // Scans from the highest attach level down and returns the first slot at or below attach,
        // so values above 3 clamp to slot 2. Attach 5 gives attachColorRanks[2], attach 2 gives
        // attachColorRanks[1], and attach 0 or less falls through to 1.
        for (int index = RuneMgr.attachColorRanks.Length - 1; index >= 0; index--)
        {
            if (attach >= index + 1)
            {
                return RuneMgr.attachColorRanks[index];
            }
        }
        return 1;
    }
    // <summary>
    /// 找出attach等级下的颜色/等级
    /// </summary>
    public static int GetColorRankFromAttach(int attach) {
        // Unlike GetRuneMinRankByAttach, values above 3 do not clamp; anything outside 1..3
        // returns 1.
        if (attach < 1 || attach > 3) {
            return 1;
        }
        return RuneMgr.attachColorRanks[attach - 1];
    }
    // <summary>
    /// 属性表 star=rune.star! use#GetStatsDef(int star, int serial, bool isPercent)
    /// as a replacement.
    /// </summary>
    public static RuneStatsDef GetStatsDef(int star, string id)
    {
        // There is no range or null check: star must be 1..5 and its tab must be loaded, or
        // indexing throws. A missing id logs an error and returns a blank definition, never null.
        if (!RuneMgr.statsMap[star - 1].ContainsKey(id))
        {
            Debug.LogError("Stats not found : id=" + id);
            return new RuneStatsDef();
        }
        return RuneMgr.statsMap[star - 1][id];
    }
    // <summary>
    /// [args.star]属性表
    /// </summary>
    public static RuneStatsDef GetStatsDef(int star, int serial, bool isPercent) {

        // The key is the stat's Key() text with _P appended for the percent variant, the suffix
        // RuneSetDef.IsPercent looks for. Star has the same precondition as the string overload.
        string key = HeroStatsEnum.GetFlagSerial(serial).Key() + (isPercent ? "_P" : string.Empty);

        if (!RuneMgr.statsMap[star - 1].ContainsKey(key)) {
            Debug.LogWarning("Stats not found : id=" + key);
            return new RuneStatsDef();
        }
        return RuneMgr.statsMap[star - 1][key];
    }
    // <summary>
    /// 套属性表
    /// </summary>
    public static RuneSetDef GetSetDef(string id)
    {
        // A missing set returns a fresh blank RuneSetDef, so callers never get null but may see
        // empty fields.
        if (!RuneMgr.setMaps.ContainsKey(id))
        {
            Debug.LogError("Rune Set not found : set=" + id);
            return new RuneSetDef();
        }
        return RuneMgr.setMaps[id];
    }
    // <summary>
    /// 序号对应套属性表
    /// </summary>
    public static RuneSetDef GetSetDef(int serialId)
    {
        if (!RuneMgr.serialSetMaps.ContainsKey(serialId))
        {
            Debug.LogError("Rune Set not found: serial_no=" + serialId);
            return new RuneSetDef();
        }
        return RuneMgr.serialSetMaps[serialId];
    }
    // <summary>
    /// 取符文所需金币
    /// </summary>
    public static int GetRemoveCost(int star) {
        if (star <= 0 || star > 5) {
            return 0;
        }
        // The values come from the slot_num column of the rune_slot sheet.
        return RuneMgr.removeCost[star - 1];
    }
    // <summary>
    /// 根据id返回符文属性实体
    /// </summary>
    public static RuneGenTemplate GetRuneGenTemplate(string id)
    {
        // Unlike the other definition getters, a missing template returns null.
        if (!RuneMgr.templates.ContainsKey(id))
        {
            return null;
        }
        return RuneMgr.templates[id];
    }
    // <summary>
    /// 获取所有套
    /// </summary>
    public static ICollection<RuneSetDef> AllRuneSets
    {
        // Returns the dictionary's live value collection, with one entry per distinct set name.
        get { return setMaps.Values; }
    }
    // <summary>
    /// 获取相应颜色
    /// </summary>
    public static int GetRuneColor(int colorLv) {
        // Groups color levels in threes: 1-3 give 1, 4-6 give 2, and 13 gives 5. 0 also gives 1,
        // because integer division truncates toward zero.
        return (colorLv - 1) / 3 + 1;
    }
    // <summary>
    /// 初始化
    /// </summary>
    public static void Init() {
        // No loader reads another's table, but LoadSellPrices runs last because it logs that
        // initialization finished. Running Init again overwrites entries but leaves template and
        // set keys from the earlier run in place.
        LoadMaxColorRanks();
        LoadUpgradeCosts();        
        
        LoadAttachColorRanks();
        LoadSetDefs();
        
        LoadStatsDefs();
        LoadTemplates();
        
        LoadLocs();
        LoadRemoveCosts();
        LoadSellPrices();
    }

    private static void LoadRemoveCosts() {
        var ss = new Spreadsheet("rune_slot");
        foreach (string key in ss.Categories) {

            int numRows = ss.GetNumRows(key);
            for (int i = 0; i < numRows; ++i) {

                int serialId = ss.GetInt(key, "serial_no", i, 0);
                if (serialId < 1) {
                    continue;
                }

                // serial_no must be 1..5 to fit the five-slot array.
                removeCost[serialId - 1] = ss.GetInt(key, "slot_num", i, 0);
            }
        }
    }

    private static int[] removeCost = new int[5];

    private static void LoadSellPrices() {
        var ss = new Spreadsheet("rune_gain_exp");
        foreach (string key in ss.Categories) {

            int numRows = ss.GetNumRows(key);
            for (int i = 0; i < numRows; ++i) {

                // The color_rank column picks the row of sellPrices, and ranks below 1 are
                // skipped.
                int serialId = ss.GetInt(key, "color_rank", i, 0);
                if (serialId < 1) {
                    continue;
                }

                for (int j = 1; j <= RUNE_MAX_STAR; j++) {
                    sellPrices[serialId - 1, j - 1] = ss.GetInt(key, j + "_star", i, 0);
                }
            }
        }

        Debug.Log("RuneMgr initialization finished.");
    }
    /// <summary>
    /// Indexed [colorRank - 1, star - 1] and read by GetSellPrice.
    /// </summary>
    private static int[,] sellPrices = new int[RUNE_MAX_COLORRANK, RUNE_MAX_STAR];
}
