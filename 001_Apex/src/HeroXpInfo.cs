/*
 * Builds XP tables from one spreadsheet tab, one row per level in order from 1.
 * xpToNextLevelList[L-1] is the XP needed to go from level L to L+1. totalXpList starts with 0 and
 * adds each row, so totalXpList[L-1] is the XP needed to reach L. Rows of 100 and 150 give
 * [100,150] and [0,100,250].
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroXpInfo
{
    public string xpProfileName;
    public List<int> xpToNextLevelList = new List<int>();
    public List<int> totalXpList = new List<int>();

    public void LoadFrom(Spreadsheet ss, string tabName)
    {
        xpProfileName = tabName.ToUpper();

        int rowCount = ss.GetNumRows(tabName);

        int verifyLevel = 1;

        int runningXp = 0;
        totalXpList.Add(runningXp);

        for (int row = 0; row < rowCount; row++)
        {
            int level = ss.GetInt(tabName, "level", row);
            // An out-of-order level is only logged, and the row is still used in sequence.
            if (level != verifyLevel)
            {
                Debug.LogError("Out of order level, expected level:" + verifyLevel);
            }

            int xp = ss.GetInt(tabName, "ship_exp", row);
            xpToNextLevelList.Add(xp);

            runningXp += xp;
            totalXpList.Add(runningXp);

            verifyLevel++;
        }
    }

    public bool IsXpToNextExist(int level)
    {
        int levelIndex = level - 1;
        if (levelIndex >= 0 &&
            levelIndex < xpToNextLevelList.Count)
        {
            return true;
        }

        return false;
    }

    public int GetTotalXpFromLevel(int level)
    {
        int levelIndex = level - 1;
        if (levelIndex < 0 ||
            levelIndex >= totalXpList.Count)
        {
            // Levels outside the table report 0 total XP.
            return 0;
        }

        return totalXpList[levelIndex];
    }

    public int GetXpToNext(int level)
    {
        if (level == 0)
        {
            return 0;
        }

        int levelIndex = level - 1;
        if (levelIndex >= 0 &&
            levelIndex < xpToNextLevelList.Count)
        {
            return xpToNextLevelList[levelIndex];
        }

        Debug.LogError("Requested Invalid Xp To Next for Level:" + level);
        // Invalid levels other than 0 are logged and give 1, while level 0 gives 0 above.
        return 1;
    }
}
