/*
 * Loads display data for each unit type from one spreadsheet tab into a static dictionary and
 * serves it by type. Init has to run before any lookup: it calls LoadDisplayInfo, which turns each
 * row's type cell into a UnitType, copies the name tag, description tag, image and icon cells, and
 * keeps the first row found for each type. GetDisplayInfo only reads that dictionary and never
 * returns null.
 */
#region Using Directives

using System.Collections.Generic;

using UnityEngine;

using net.velmevel.proto;

#endregion

/// <summary>
/// 统一部队单例
/// </summary>
public class ManorUnitMgr : MonoBehaviour
{
    /// <summary>
    /// 统一部队显示信息
    /// </summary>
    public class UnitDisplayInfo
    {
        /// <summary>
        /// 统一部队类型
        /// </summary>
        public UnitType type;

        /// <summary>
        /// 显示名称文本标志
        /// </summary>
        public string displayNameTag = string.Empty;

        /// <summary>
        /// 显示描述文本标志
        /// </summary>
        public string displayDescTag = string.Empty;

        /// <summary>
        /// 图片名称
        /// </summary>
        public string imageName = string.Empty;

        /// <summary>
        /// 图标名称
        /// </summary>
        public string iconName = string.Empty;
    }

    /// <summary>
    /// 统一部队显示信息 key 统一部队类型
    /// </summary>
    private static Dictionary<UnitType, UnitDisplayInfo> m_unitDisplayInfo =
        new Dictionary<UnitType, UnitDisplayInfo>();

    /// <summary>
    /// 初始化
    /// </summary>
    public static void Init()
    {
        LoadDisplayInfo();
    }

    /// <summary>
    /// 根据统一部队类型获取显示信息
    /// </summary>
    /// <param name="unitType">统一部队类型</param>
    public static UnitDisplayInfo GetDisplayInfo(UnitType unitType)
    {
        if (m_unitDisplayInfo.ContainsKey(unitType))
        {
            return m_unitDisplayInfo[unitType];
        }
 
        // A type with no loaded row is logged as an error and answered with a new UnitDisplayInfo
        // whose strings are empty and whose type is the default UnitType value, so callers can
        // read it without a null check.
        Debug.LogError(j.StringTable.Get(76106) + unitType.ToString() + j.StringTable.Get(10117));
        return new UnitDisplayInfo();
    }

    /// <summary>
    /// 读取统一部队显示配置
    /// </summary>
    private static void LoadDisplayInfo()
    {
        string tab = j.StringTable.Get(76246);
        Spreadsheet spreadSheet = new Spreadsheet(j.StringTable.Get(76269));
        int row = spreadSheet.GetNumRows(tab);
        // Rows are read from index 0 upward, so when two rows share a type the one higher in the
        // sheet wins.
        for (int rowIndex = 0; rowIndex < row; rowIndex++)
        {
            UnitDisplayInfo displayInfo = new UnitDisplayInfo();
            string type = spreadSheet.GetValue(tab, j.StringTable.Get(76300), rowIndex, string.Empty);
            // A missing type cell comes back as an empty string before
            // GlobalConfig.ParseContainEnum maps the text to a UnitType.
            UnitType realType = GlobalConfig.ParseContainEnum<UnitType>(type);
            displayInfo.type = realType;

            displayInfo.displayNameTag = spreadSheet.GetValue(tab, j.StringTable.Get(52288), rowIndex, string.Empty);
            displayInfo.displayDescTag = spreadSheet.GetValue(tab, j.StringTable.Get(76319), rowIndex, string.Empty);
            displayInfo.imageName = spreadSheet.GetValue(tab, j.StringTable.Get(76336), rowIndex, string.Empty);
            displayInfo.iconName = spreadSheet.GetValue(tab, j.StringTable.Get(52334), rowIndex, string.Empty);

            // Later duplicates are logged with their type text and row index and dropped; the
            // dictionary is never cleared here, so a second Init would report every row as a
            // duplicate.
            if (m_unitDisplayInfo.ContainsKey(realType))
            {
                Debug.LogError(j.StringTable.Get(76357) + type + j.StringTable.Get(76414) + rowIndex + j.StringTable.Get(10117));
            }
            else
            {
                m_unitDisplayInfo.Add(realType, displayInfo);
            }
        }
    }
}
