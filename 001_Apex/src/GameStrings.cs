/*
 * Column names of the realm gather sheet that RealmGatherInfo reads. The target locations are
 * read from ExcelRowPart/ExcelColumnPart followed by their index (1, 2) and the end from
 * ExcelRow4/ExcelColumn4, so those are the part names followed by "4". The sheet is not in the
 * repo and the other names are not found in the code, so each is the member's own name, without
 * the "Excel" that marks a sheet column.
 */
public class GameStrings
{
    public class Community
    {
        public const string RealmName = "RealmName";
        public const string ExcelSceneName = "SceneName";
        public const string EncouterId = "EncouterId";
        public const string ExcelInitialDuration = "InitialDuration";
        public const string ExcelDuration = "Duration";
        public const string ExcelHitFxAsset = "HitFxAsset";
        public const string ExcelHitSoundAsset = "HitSoundAsset";
        public const string ExcelDeathFxAsset = "DeathFxAsset";
        public const string ExcelDropSoundAsset = "DropSoundAsset";
        public const string ExcelRowPart = "Row";
        public const string ExcelColumnPart = "Column";
        public const string ExcelRow4 = ExcelRowPart + "4";
        public const string ExcelColumn4 = ExcelColumnPart + "4";
    }
}
