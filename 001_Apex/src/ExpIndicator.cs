/// <summary>
/// Shows the local player's exp, prefixed with "L", and sets an optional fill sprite from a level
/// table. Start reads every row of the Config/LevelInfo spreadsheet into a static array indexed by
/// level, then subscribes UpdateSpriteScale to PlayerMessage.PlayerDataChanged, which OnDestroy
/// removes. The sprite therefore changes only when that event fires, while the text follows
/// DataIndicator's per-frame polling.
/// </summary>
public class ExpIndicator : DataIndicator {
    public class LevelStaticInfo
    {
        public int exp = 0;
    }
    
    /// <summary>
    /// 51 slots, so a level value can be used directly as the index, 0 through 50.
    /// </summary>
    private static LevelStaticInfo[] s_levelStaticInfos = new LevelStaticInfo[51];         // 从level 1起始，最高50
    
    public override int GetData()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        return player != null ? player.exp : 0;
    }
    
    public override string GetString()
    {
        return "L" + CurrentVal.ToString();
    }
    
    public UISprite m_sprite;
        
    private void LoadLevelInfos()
    {
        Spreadsheet levelCsv= new Spreadsheet("Config/LevelInfo");
        // Rows from all categories go into the one array, so a level listed twice keeps the last
        // row read.
        foreach(string category in levelCsv.Categories)
        {
            int rows = levelCsv.GetNumRows(category);
            for (int i=0;i<rows;i++)
            {
                LevelStaticInfo li = new LevelStaticInfo();
                int l = levelCsv.GetInt(category, "Level", i, 0);
                if (l <= 50)
                {
                    li.exp = levelCsv.GetInt(category, "Exp", i, 0);
                    s_levelStaticInfos[l] = li;
                }
            }
        }
    }
    
    private void UpdateSpriteScale(Player player)
    {
        if (player != null && m_sprite!= null)
        {     
            // Fill is current exp over the next level's threshold; exp 150 against 300 gives 0.5.
            // With no table entry for level + 1 the bar shows full.
            if (player.level + 1 < s_levelStaticInfos.Length)
                m_sprite.fillAmount = ((float)player.exp) / ((float)s_levelStaticInfos[player.level+1].exp);
            else
                m_sprite.fillAmount = 1f;

        }

    }
    
    private void Start()
    {
        LoadLevelInfos();
        
        PlayerMessage.PlayerDataChanged += UpdateSpriteScale;
    }
    
    private void OnDestroy()
    {
        PlayerMessage.PlayerDataChanged -= UpdateSpriteScale;
    }
}
